// Stand-in for the Infragistics chart controls, which no package registry serves here. It stands
// in for a renderer too, so it draws nothing: it holds the chart's axes, series and window.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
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
    }

    public class CategoryXAxis : Axis
    {
        public IEnumerable ItemsSource { get; set; }

        /// <summary>
        /// The member of each item that labels its category.
        /// </summary>
        public string Label { get; set; }
    }

    public class NumericYAxis : Axis
    {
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
