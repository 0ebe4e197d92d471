// Stand-in for the Infragistics chart controls, which no package registry serves here. It stands
// in for a renderer too, so it draws nothing: it holds the chart's axes, series and window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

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

        public static readonly DependencyProperty HorizontalZoomableProperty =
            DependencyProperty.Register("HorizontalZoomable", typeof(bool), typeof(SeriesViewer));

        public static readonly DependencyProperty VerticalZoomableProperty =
            DependencyProperty.Register("VerticalZoomable", typeof(bool), typeof(SeriesViewer));

        public static readonly DependencyProperty CrosshairVisibilityProperty =
            DependencyProperty.Register("CrosshairVisibility", typeof(Visibility), typeof(SeriesViewer));

        /// <summary>
        /// The part of the chart in view, as a part of the unit rect.
        /// </summary>
        public Rect WindowRect
        {
            get => (Rect)GetValue(WindowRectProperty);
            set => SetValue(WindowRectProperty, value);
        }

        public bool HorizontalZoomable
        {
            get => (bool)GetValue(HorizontalZoomableProperty);
            set => SetValue(HorizontalZoomableProperty, value);
        }

        public bool VerticalZoomable
        {
            get => (bool)GetValue(VerticalZoomableProperty);
            set => SetValue(VerticalZoomableProperty, value);
        }

        public Visibility CrosshairVisibility
        {
            get => (Visibility)GetValue(CrosshairVisibilityProperty);
            set => SetValue(CrosshairVisibilityProperty, value);
        }

        // Drawn clear, so that the chart takes the mouse over all its area.
        protected override void OnRender(DrawingContext drawingContext) =>
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));

        /// <summary>
        /// The wheel narrows (forward) or widens the window in each zoomable direction, about the
        /// pointer and kept inside the unit rect.
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            double scale = e.Delta > 0 ? 0.8 : 1.25;
            Point pointer = e.GetPosition(this);
            Rect window = WindowRect;
            double width = HorizontalZoomable ? Math.Min(1, window.Width * scale) : window.Width;
            double height = VerticalZoomable ? Math.Min(1, window.Height * scale) : window.Height;
            double x = window.X + (window.Width - width) * pointer.X / ActualWidth;
            double y = window.Y + (window.Height - height) * pointer.Y / ActualHeight;
            WindowRect = new Rect(Clamp(x, 1 - width), Clamp(y, 1 - height), width, height);
        }

        private static double Clamp(double value, double max) => Math.Max(0, Math.Min(max, value));
    }

    public class XamDataChart : SeriesViewer
    {
        public XamDataChart()
        {
            // The axes and series are the chart's logical children, so that their bindings by
            // ElementName find the names around the chart.
            Axes.CollectionChanged += Adopt;
            Series.CollectionChanged += Adopt;
        }

        public ObservableCollection<Axis> Axes { get; } = new ObservableCollection<Axis>();

        public ObservableCollection<LineSeries> Series { get; } = new ObservableCollection<LineSeries>();

        protected override IEnumerator LogicalChildren => Axes.Concat<object>(Series).GetEnumerator();

        private void Adopt(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (object child in e.NewItems ?? new object[0])
                AddLogicalChild(child);
        }
    }

    public abstract class Axis : FrameworkElement
    {
        protected XamDataChart Chart => (XamDataChart)Parent;
    }

    public class CategoryXAxis : Axis
    {
        public IEnumerable ItemsSource { get; set; }

        /// <summary>
        /// The member of each item that labels its category.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// The position under a pixel across the chart, from 0 to the last index of the items.
        /// </summary>
        public double UnscaleValue(double x)
        {
            Rect window = Chart.WindowRect;
            return (window.X + x / Chart.ActualWidth * window.Width) * (ItemsSource.Cast<object>().Count() - 1);
        }
    }

    public class NumericYAxis : Axis
    {
        /// <summary>
        /// The value under a pixel down the chart, from the greatest value of the series on this
        /// axis at the top to the least at the bottom.
        /// </summary>
        public double UnscaleValue(double y)
        {
            double[] values = Chart.Series.Where(series => series.YAxis == this).SelectMany(series => series.Values()).ToArray();
            Rect window = Chart.WindowRect;
            double max = values.Max();
            return max - (window.Y + y / Chart.ActualHeight * window.Height) * (max - values.Min());
        }
    }

    public class LineSeries : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = Register<IEnumerable>("ItemsSource");
        public static readonly DependencyProperty ValueMemberPathProperty = Register<string>("ValueMemberPath");
        public static readonly DependencyProperty TitleProperty = Register<object>("Title");
        public static readonly DependencyProperty XAxisProperty = Register<CategoryXAxis>("XAxis");
        public static readonly DependencyProperty YAxisProperty = Register<NumericYAxis>("YAxis");
        public static readonly DependencyProperty MarkerTypeProperty = Register<MarkerType>("MarkerType");
        // A series that names a legend is listed in it.
        public static readonly DependencyProperty LegendProperty = Register<Legend>("Legend",
            (d, e) => (e.NewValue as Legend)?.Add((LineSeries)d));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string ValueMemberPath
        {
            get => (string)GetValue(ValueMemberPathProperty);
            set => SetValue(ValueMemberPathProperty, value);
        }

        public object Title
        {
            get => GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public CategoryXAxis XAxis
        {
            get => (CategoryXAxis)GetValue(XAxisProperty);
            set => SetValue(XAxisProperty, value);
        }

        public NumericYAxis YAxis
        {
            get => (NumericYAxis)GetValue(YAxisProperty);
            set => SetValue(YAxisProperty, value);
        }

        public Legend Legend
        {
            get => (Legend)GetValue(LegendProperty);
            set => SetValue(LegendProperty, value);
        }

        public MarkerType MarkerType
        {
            get => (MarkerType)GetValue(MarkerTypeProperty);
            set => SetValue(MarkerTypeProperty, value);
        }

        internal IEnumerable<double> Values() => ItemsSource.Cast<object>().Select(item =>
            Convert.ToDouble(item.GetType().GetProperty(ValueMemberPath).GetValue(item)));

        private static DependencyProperty Register<T>(string name, PropertyChangedCallback changed = null) =>
            DependencyProperty.Register(name, typeof(T), typeof(LineSeries), new PropertyMetadata(changed));
    }

    public class Legend : ContentControl
    {
        private readonly StackPanel items = new StackPanel();

        public Legend()
        {
            // The items stand in a StackPanel, shown by a ContentPresenter named "ContentPresenter".
            Template = new ControlTemplate(typeof(Legend))
            {
                VisualTree = new FrameworkElementFactory(typeof(ContentPresenter), "ContentPresenter")
            };
            Content = items;
        }

        internal void Add(LineSeries series) => items.Children.Add(new ContentControl { Content = series.Title });
    }
}
