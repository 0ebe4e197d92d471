// Stand-in for the Infragistics dock manager, which no package registry serves here: the panes,
// commands and events that src/ calls, written from how it calls them.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Windows.DockManager
{
    public enum PaneCloseAction
    {
        HidePane,
        RemovePane
    }

    public static class ContentPaneCommands
    {
        public static readonly RoutedCommand ChangeToFloatingOnly =
            new RoutedCommand("ChangeToFloatingOnly", typeof(ContentPaneCommands));
    }

    public class XamDockManager : ItemsControl
    {
        public static readonly ResourceKey MenuItemSeparatorStyleKey =
            new ComponentResourceKey(typeof(XamDockManager), "MenuItemSeparatorStyleKey");

        public static readonly DependencyProperty FloatingSizeProperty = DependencyProperty.RegisterAttached(
            "FloatingSize", typeof(Size), typeof(XamDockManager), new PropertyMetadata(Size.Empty));

        public static readonly DependencyProperty FloatingLocationProperty = DependencyProperty.RegisterAttached(
            "FloatingLocation", typeof(Point?), typeof(XamDockManager), new PropertyMetadata(null));

        public event EventHandler<Events.PaneToolWindowEventArgs> ToolWindowLoaded;

        public ItemCollection Panes => Items;

        public static Size GetFloatingSize(DependencyObject pane) => (Size)pane.GetValue(FloatingSizeProperty);

        public static void SetFloatingSize(DependencyObject pane, Size value) => pane.SetValue(FloatingSizeProperty, value);

        public static Point? GetFloatingLocation(DependencyObject pane) => (Point?)pane.GetValue(FloatingLocationProperty);

        public static void SetFloatingLocation(DependencyObject pane, Point? value) =>
            pane.SetValue(FloatingLocationProperty, value);
    }

    public class SplitPane : ItemsControl
    {
    }

    public class TabGroupPane : TabControl
    {
    }

    public class ContentPane : ContentControl
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(ContentPane));

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public DataTemplate TabHeaderTemplate { get; set; }

        public PaneCloseAction CloseAction { get; set; }

        public string NavigatorTitle { get; set; }

        public string NavigatorDescription { get; set; }

        public bool AllowDocking { get; set; } = true;

        public bool AllowDockingRight { get; set; } = true;

        public event EventHandler<Events.PaneOptionsMenuOpeningEventArgs> OptionsMenuOpening;

        public void ExecuteCommand(RoutedCommand command)
        {
        }
    }

    public class PaneToolWindow : Window
    {
        public ContentPane Pane { get; internal set; }
    }
}

namespace Infragistics.Windows.DockManager.Events
{
    public class PaneToolWindowEventArgs : EventArgs
    {
        public PaneToolWindowEventArgs(PaneToolWindow window) => Window = window;

        public PaneToolWindow Window { get; }
    }

    public class PaneOptionsMenuOpeningEventArgs : EventArgs
    {
        public PaneOptionsMenuOpeningEventArgs(ItemCollection items) => Items = items;

        public ItemCollection Items { get; }
    }
}
