// Stand-in for the Infragistics controls, which no package registry serves here: the layout
// panel and tree helper that src/ calls, written from how it calls them.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls")]
[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Charts")]
[assembly: XmlnsDefinition("http://infragistics.com/DockManager", "Infragistics.Windows.DockManager")]

namespace Infragistics.Controls
{
    public enum XamDockEdge
    {
        None,
        OutsideBottom,
        OutsideLeft,
        InsideTop
    }

    /// <summary>
    /// Outside edges take a strip on their side, InsideTop lies over the top of what is left,
    /// and a child with no edge fills what is left.
    /// </summary>
    public class XamDock : Panel
    {
        public static readonly DependencyProperty EdgeProperty = DependencyProperty.RegisterAttached("Edge",
            typeof(XamDockEdge), typeof(XamDock), new FrameworkPropertyMetadata(XamDockEdge.None,
                FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public static XamDockEdge GetEdge(UIElement element) => (XamDockEdge)element.GetValue(EdgeProperty);

        public static void SetEdge(UIElement element, XamDockEdge value) => element.SetValue(EdgeProperty, value);

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
                child.Measure(availableSize);
            return new Size();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Rect rest = new Rect(finalSize);
            // Outside edges first, whatever their order, so that the rest is known to the others.
            foreach (UIElement child in InternalChildren)
            {
                Size size = child.DesiredSize;
                if (GetEdge(child) == XamDockEdge.OutsideBottom)
                {
                    rest.Height = System.Math.Max(0, rest.Height - size.Height);
                    child.Arrange(new Rect(rest.X, rest.Bottom, rest.Width, size.Height));
                }
                else if (GetEdge(child) == XamDockEdge.OutsideLeft)
                {
                    child.Arrange(new Rect(rest.X, rest.Y, size.Width, rest.Height));
                    rest.X += size.Width;
                    rest.Width = System.Math.Max(0, rest.Width - size.Width);
                }
            }
            foreach (UIElement child in InternalChildren)
            {
                if (GetEdge(child) == XamDockEdge.None)
                    child.Arrange(rest);
                else if (GetEdge(child) == XamDockEdge.InsideTop)
                    child.Arrange(new Rect(rest.X, rest.Y, rest.Width, child.DesiredSize.Height));
            }
            return finalSize;
        }
    }
}

namespace Infragistics.Windows
{
    public static class Utilities
    {
        /// <summary>
        /// The first element of that name below the given one in the visual tree, else null.
        /// </summary>
        public static DependencyObject GetDescendantFromName(DependencyObject parent, string name)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                DependencyObject found = (child as FrameworkElement)?.Name == name
                    ? child : GetDescendantFromName(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
