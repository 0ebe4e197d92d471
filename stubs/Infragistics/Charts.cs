// Stand-in for the Infragistics chart controls, which no package registry serves here. It stands
// in for a renderer too, so it draws nothing: it holds the chart's axes, series and window.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
    public enum MarkerType
    {
        None,
        Circle
    }

    public class SeriesViewer : Control
    {
        public static readonly DependencyProperty WindowRectProperty = DependencyProperty.Register("WindowRect",
            typeof(Rect), typeof(SeriesViewer), new PropertyMetadata(new Rect(0, 0, 1, 1)));

        /// <summary>
        /// The part of the chart in view, as a part of the unit rect.
        /// </summary>
        public Rect WindowRect
        {
            get => (Rect)GetValue(WindowRectProperty);
            set => SetValue(WindowRectProperty, value);
        }
    }

    public class XamDataChart : SeriesViewer
    {
        public ObservableCollection<Axis> Axes { get; } = new ObservableCollection<Axis>();

        public ObservableCollection<LineSeries> Series { get; } = new ObservableCollection<LineSeries>();
    }

    public abstract class Axis : FrameworkElement
    {
    }

    public class CategoryXAxis : Axis
    {
    }

    public class NumericYAxis : Axis
    {
    }

    public class LineSeries : FrameworkElement
    {
        public MarkerType MarkerType { get; set; }
    }

    public class Legend : ContentControl
    {
    }
}
