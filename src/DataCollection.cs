/*
 * An observable collection of DataPoint, filled once at construction with the series from
 * RandomHelper.Generate.
 */
using System.Collections.ObjectModel;
namespace xamDataChartSuperDemo
{
    public class DataCollection : ObservableCollection<DataPoint>
    {
        public DataCollection()
        {            
            foreach (DataPoint dp in RandomHelper.Generate())
            {
                // Adding through Items raises no change notifications.
                this.Items.Add(dp);
            }
        }
    }
}
