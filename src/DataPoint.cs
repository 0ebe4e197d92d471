/*
 * One sample for the chart: a timestamp, an index, a text label and five numeric values.
 */
using System;



namespace xamDataChartSuperDemo
{
    public class DataPoint
    {

        private DateTime _Date;
        public string Label { get; set; }
        public double Value { get; set; }   
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public double Value3 { get; set; }
        public double Value4 { get; set; }
        public int Index { get; set; }
        public DateTime Date
        {
            get  //getter
            {
                
    //returned property value
    return _Date;
            }
            set  //setter
            {
    _Date = value;
}
        }
        /// <summary>
        /// The stored timestamp with its time of day set to midnight, so all samples from one day
        /// share this value.
        /// </summary>
        public DateTime OnlyDate
        {
            get
            {
                return _Date.Date;
            }
        }
        
  
    }
    
}
