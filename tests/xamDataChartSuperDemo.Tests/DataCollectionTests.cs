/*
 * Checks that a new DataCollection holds 20000 points, half an hour apart, each indexed and
 * labelled by its position, and that each of its five value series moves by less than 1 from one
 * point to the next.
 */
using System;
using Xunit;

namespace xamDataChartSuperDemo.Tests
{
    public class DataCollectionTests
    {
        private static double[] Values(DataPoint point) =>
            new[] { point.Value, point.Value1, point.Value2, point.Value3, point.Value4 };

        [Fact]
        public void NewCollectionHoldsFiveHalfHourlyRandomWalks()
        {
            DataCollection data = new DataCollection();

            Assert.Equal(20000, data.Count);
            // The first point of each series must lie within 1 of these values, in the order Value
            // to Value4.
            double[] before = { 250, 350, 200, 300, 200 };
            for (int i = 0; i < data.Count; i++)
            {
                DataPoint point = data[i];
                Assert.Equal(new DateTime(2009, 1, 1, 12, 0, 0).AddMinutes(30 * i), point.Date);
                Assert.Equal(point.Date.Date, point.OnlyDate);
                Assert.Equal(i, point.Index);
                Assert.Equal(i.ToString(), point.Label);
                double[] values = Values(point);
                for (int v = 0; v < values.Length; v++)
                    Assert.True(Math.Abs(values[v] - before[v]) < 1, $"Value{v} of point {i} moved by 1 or more");
                before = values;
            }
        }
    }
}
