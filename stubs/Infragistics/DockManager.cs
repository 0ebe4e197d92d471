// Stand-in for the Infragistics dock manager, which no package registry serves here: the panes,
// commands and events that src/ calls, written from how it calls them.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Infragistics.Windows.DockManager
{
    /// <summary>
    /// Panes float, dock back and hide through ContentPane, which moves itself between the
    /// TabGroupPane it floated from and a PaneToolWindow of its own. The tool window is shown once
    /// the dock manager has loaded, reports itself through the dock manager's ToolWindowLoaded
    /// event and takes its size and location from the dock manager's attached floating properties.
    /// Unlike the Infragistics dock manager, nothing here can be dragged or docked to an edge: the
    /// dock manager and split panes only lay their items out side by side in one row.
    /// </summary>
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

    /// <summary>
    /// Shows its panes, whose logical parent it is, and raises ToolWindowLoaded for their tool windows.
    /// </summary>
    public class XamDockManager : ItemsControl
    {
        public static readonly ResourceKey MenuItemSeparatorStyleKey =
            new ComponentResourceKey(typeof(XamDockManager), "MenuItemSeparatorStyleKey");

        public static readonly DependencyProperty FloatingSizeProperty = DependencyProperty.RegisterAttached(
            "FloatingSize", typeof(Size), typeof(XamDockManager), new PropertyMetadata(Size.Empty, Replace));

        public static readonly DependencyProperty FloatingLocationProperty = DependencyProperty.RegisterAttached(
            "FloatingLocation", typeof(Point?), typeof(XamDockManager), new PropertyMetadata(null, Replace));

        public event EventHandler<Events.PaneToolWindowEventArgs> ToolWindowLoaded;

        public XamDockManager() => ItemsPanel = SplitPane.SideBySide();

        public ItemCollection Panes => Items;

        public static Size GetFloatingSize(DependencyObject pane) => (Size)pane.GetValue(FloatingSizeProperty);

        public static void SetFloatingSize(DependencyObject pane, Size value) => pane.SetValue(FloatingSizeProperty, value);

        public static Point? GetFloatingLocation(DependencyObject pane) => (Point?)pane.GetValue(FloatingLocationProperty);

        public static void SetFloatingLocation(DependencyObject pane, Point? value) =>
            pane.SetValue(FloatingLocationProperty, value);

        internal void OnToolWindowLoaded(PaneToolWindow window) =>
            ToolWindowLoaded?.Invoke(this, new Events.PaneToolWindowEventArgs(window));

        // A floating pane's tool window takes its floating size and location whenever they are set.
        private static void Replace(DependencyObject pane, DependencyPropertyChangedEventArgs e) =>
            (Window.GetWindow(pane) as PaneToolWindow)?.Place();
    }

    public class SplitPane : ItemsControl
    {
        public SplitPane() => ItemsPanel = SideBySide();

        internal static ItemsPanelTemplate SideBySide()
        {
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(UniformGrid));
            panel.SetValue(UniformGrid.RowsProperty, 1);
            return new ItemsPanelTemplate(panel);
        }
    }

    public class TabGroupPane : TabControl
    {
        // Each pane's tab shows the pane's Header through its TabHeaderTemplate.
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            TabItem tab = (TabItem)element;
            tab.SetBinding(HeaderedContentControl.HeaderProperty, new Binding("Header") { Source = item });
            tab.HeaderTemplate = ((ContentPane)item).TabHeaderTemplate;
        }
    }

    public class ContentPane : ContentControl
    {
        private TabGroupPane floatedFrom;
        private PaneToolWindow toolWindow;

        // The pane's options menu is its context menu.
        public ContentPane() => ContextMenu = new ContextMenu();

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

        /// <summary>
        /// Any command other than ChangeToFloatingOnly is ignored in this stub, whereas the
        /// Infragistics pane carries out the other ContentPaneCommands too.
        /// </summary>
        public void ExecuteCommand(RoutedCommand command)
        {
            if (command == ContentPaneCommands.ChangeToFloatingOnly)
                Float();
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            ContextMenu.Items.Clear();
            ContextMenu.Items.Add(Option("Floating", Float));
            ContextMenu.Items.Add(Option("Dockable", Dock));
            ContextMenu.Items.Add(Option("Hide", Hide));
            OptionsMenuOpening?.Invoke(this, new Events.PaneOptionsMenuOpeningEventArgs(ContextMenu.Items));
        }

        private static MenuItem Option(string header, Action action)
        {
            MenuItem item = new MenuItem { Header = header };
            item.Click += (sender, e) => action();
            return item;
        }

        // Takes the pane out of its tab group into a tool window of its own.
        private void Float()
        {
            if (!(Parent is TabGroupPane group))
                return;
            floatedFrom = group;
            Detach();
            DependencyObject dockManager = group;
            while (!(dockManager is XamDockManager))
                dockManager = LogicalTreeHelper.GetParent(dockManager);
            toolWindow = new PaneToolWindow(this, (XamDockManager)dockManager);
        }

        // Closes the tool window and puts the pane back into the tab group it floated from.
        private void Dock()
        {
            if (toolWindow == null)
                return;
            Detach();
            floatedFrom.Items.Add(this);
            floatedFrom.SelectedItem = this;
        }

        private void Hide()
        {
            if (CloseAction == PaneCloseAction.RemovePane)
                Detach();
            else
                Visibility = Visibility.Collapsed;
        }

        private void Detach()
        {
            if (toolWindow != null)
            {
                toolWindow.Content = null;
                toolWindow.Close();
                toolWindow = null;
            }
            (Parent as TabGroupPane)?.Items.Remove(this);
        }
    }

    public class PaneToolWindow : Window
    {
        internal PaneToolWindow(ContentPane pane, XamDockManager dockManager)
        {
            Pane = pane;
            Content = pane;
            Place();
            Loaded += (sender, e) => dockManager.OnToolWindowLoaded(this);
            // Shown, owned by the dock manager's window, once the dock manager has loaded.
            RoutedEventHandler show = null;
            show = (sender, e) =>
            {
                dockManager.Loaded -= show;
                Owner = GetWindow(dockManager);
                Show();
            };
            if (dockManager.IsLoaded)
                show(dockManager, null);
            else
                dockManager.Loaded += show;
        }

        public ContentPane Pane { get; }

        internal void Place()
        {
            Size size = XamDockManager.GetFloatingSize(Pane);
            if (!size.IsEmpty)
            {
                Width = size.Width;
                Height = size.Height;
            }
            Point? location = XamDockManager.GetFloatingLocation(Pane);
            if (location != null)
            {
                Left = location.Value.X;
                Top = location.Value.Y;
            }
        }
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
