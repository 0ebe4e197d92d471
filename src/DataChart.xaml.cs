/*
 * Hosts a chart with a date category axis and a numeric Y axis, and wires its UI events. One
 * button resets zoom, a check box switches markers on every series, and pointer movement shows the
 * date and value under the cursor. On load, the legend's entries are moved from their vertical
 * stack into a horizontal wrapping panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Infragistics.Controls;
using Infragistics.Controls.Charts;

namespace xamDataChartSuperDemo
{
    public partial class DataChart : UserControl
    {
        public DataChart()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The unit rectangle (0,0,1,1) is the whole data range, so this undoes any zoom or
            // pan.
            xamDataChart1.WindowRect = new Rect(0,0,1,1);
        }
        /// <summary>
        /// The foreach casts each series to LineSeries, so any other series type would throw
        /// InvalidCastException here.
        /// </summary>
        private void chkMarkers_Click(object sender, RoutedEventArgs e)
        {
            // Every series shows circles while Markers is checked, and no markers while it is not.
            foreach (LineSeries series in xamDataChart1.Series)
                series.MarkerType = chkMarkers.IsChecked == true ? MarkerType.Circle : MarkerType.None;
        }
        private void xamDataChart1_MouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(xamDataChart1);
            // The category under the pointer is the axis' item at the nearest index.
            int index = (int)Math.Round(categoryDateAxis.UnscaleValue(position.X));
            // An unscaled value of 41.6 rounds to 42, so the item at index 42 is read; the axis'
            // items source must be a list of DataPoint.
            DataPoint point = (DataPoint)((IList)categoryDateAxis.ItemsSource)[index];
            CategoryXCoordinateTextBlock.Text = point.Date.ToString();
            // The Y position is turned back into a data value and shown with two decimals, so
            // 251.347 becomes "251.35".
            CategoryYCoordinateTextBlock.Text = numericYAxis.UnscaleValue(position.Y).ToString("0.00");
        }
        private void xamDataChart1_Loaded(object sender, RoutedEventArgs e)
        {                   
            // If the legend has no part by this name, or its content is not a StackPanel, the
            // legend is left as it is.
            ContentPresenter contentPresenter =
                Infragistics.Windows.Utilities.GetDescendantFromName(xmLegend,
                    "ContentPresenter") as ContentPresenter;

            if (contentPresenter != null)
            {


                StackPanel sp = contentPresenter.Content as StackPanel;
                if (sp != null)
                {
                    WrapPanel wp = new WrapPanel();
                    wp.Orientation = Orientation.Horizontal;

                    // The count is read once because each pass removes the first child, which
                    // shrinks the collection; that is why the loop always takes index 0.
                    int spChildrenCount = sp.Children.Count;

                    for (int i = 0; i < spChildrenCount; i++)
                    {
                        ContentControl cc = sp.Children[0] as ContentControl;

                        // An element can have only one parent, so it leaves the stack panel before
                        // it joins the wrap panel.
                        sp.Children.RemoveAt(0);

                        // Children that are not ContentControls are removed and not carried over.
                        if (cc != null)
                            wp.Children.Add(cc);
                    }

                    contentPresenter.Content = wp;
                }
                 
            
            }

        }
    }
}
