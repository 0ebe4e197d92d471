/*
 * Builds 20000 DataPoints as five separate random walks, with one sample every 30 minutes. At each
 * step, every value moves up or down by a random amount in [0,1). One draw chooses the direction
 * and a second draw sets the size. All calls share one static Random.
 */
using System;
using System.Collections.Generic;

namespace xamDataChartSuperDemo
{
    public static class RandomHelper
    {         
        public static List<DataPoint> Generate()
        {
            List<DataPoint> dataPoints= new List<DataPoint>();

            dataPoints.Clear();

            // Starting levels of the five walks; they are stored, in order, in Value and then
            // Value1 through Value4.
            double value = 250;
            double value2 = 350;
            double value3 = 200;
            double value4 = 300;
            double value5 = 200;            

            // Samples start at noon, and each one is 30 minutes after the one before, so 20000
            // samples cover 10000 hours.
            DateTime dt = new DateTime(2009,1,1,12,0,0); 
            for (int i = 0; i < 20000; i++)
            {
                // A draw above 0.5 means up. For example, draws of 0.7 and then 0.3 turn 250 into
                // 250.3; draws of 0.2 and then 0.3 turn it into 249.7.
                if (DataGenerator.NextDouble() > .5)
                {
                    value += DataGenerator.NextDouble();
                }
                else
                {
                    value -= DataGenerator.NextDouble();
                }

                if (DataGenerator.NextDouble() > .5)
                {
                    value2 += DataGenerator.NextDouble();
                }
                else
                {
                    value2 -= DataGenerator.NextDouble();
                }

                if (DataGenerator.NextDouble() > .5)
                {
                    value3 += DataGenerator.NextDouble();
                }
                else
                {
                    value3 -= DataGenerator.NextDouble();
                }

                if (DataGenerator.NextDouble() > .5)
                {
                    value4 += DataGenerator.NextDouble();
                }
                else
                {
                    value4 -= DataGenerator.NextDouble();
                }

                if (DataGenerator.NextDouble() > .5)
                {
                    value5 += DataGenerator.NextDouble();
                }
                else
                {
                    value5 -= DataGenerator.NextDouble();
                }

                // Each variable goes to the property whose number is one lower, so value2 goes to
                // Value1, value3 to Value2, and so on.
                dataPoints.Add(new DataPoint
                {

                    Date = dt,
                    Index = i,
                    Label = i.ToString(),
                    Value = value,
                    Value1 = value2,
                    Value2 = value3,
                    Value3 = value4,
                    Value4 = value5                   
                });
                dt = dt.AddMinutes(30);
            }
                return dataPoints;
        }               
        /// <summary>
        /// The same Random serves every call, so each call to Generate continues one sequence and
        /// produces a different series.
        /// </summary>
        static readonly Random DataGenerator = new Random();
    }
}
