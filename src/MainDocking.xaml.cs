/*
 * The main window uses a dock manager. The constructor subscribes to tool window loading, adds a
 * placeholder tab and creates one report pane holding a DataChart, which is then switched to
 * floating. When a floating window loads, it is sized to 1000 by 700 and placed at (20,20) unless
 * its floating height is already 700. The report pane's options menu is edited each time it opens:
 * Hide is removed, Dockable and Floating are renamed, and a separator is appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;

namespace xamDataChartSuperDemo
{
	/// <summary>
	/// Interaction logic for MainDocking.xaml
	/// </summary>
	public partial class MainDocking : Window
	{
		// Instance variables
		private ContentPane _defaultContentPane;

		
		public MainDocking()
		{
			InitializeComponent();

			// This is subscribed before CreateReportContentPane floats the report pane, so the
			// sizing handler is already attached when that window loads.
			mainDockManager.ToolWindowLoaded += new EventHandler<PaneToolWindowEventArgs>(mainDockManager_ToolWindowLoaded);			
			// Initially we want to display a screen saying reports are saved here when
			// they click 'Dock'.
			this.mainTabGroupPane.Items.Add(this.DefaultContentPane);

			CreateReportContentPane();
		}

		protected ContentPane DefaultContentPane
		{
			get
			{
				// The pane is created on first access and then reused, so every read returns the
				// same instance.
				if (this._defaultContentPane == null)
				{
					// Create the default tab to display initially.
					this._defaultContentPane = new ContentPane();
					this._defaultContentPane.Style = (Style)Application.Current.Resources["DefaultContentPaneStyle"];
					// The message is prefixed with three spaces.
					this._defaultContentPane.Content = string.Format("   {0}", "Reports are kept here when you click 'Dock'.");
				}

				return this._defaultContentPane;
			}
		}

		private void CreateReportContentPane()
		{
			ContentPane reportPane = new ContentPane();
			
            reportPane.DataContext = null;
            // With RemovePane, closing the pane removes it from the dock manager instead of hiding
            // it.
            reportPane.CloseAction = PaneCloseAction.RemovePane;
			
			reportPane.Header = "Test Header Caption";

			reportPane.Content = new DataChart();

            reportPane.TabHeaderTemplate = (DataTemplate)Application.Current.Resources["ContentPaneTabHeaderTemplate"];

            reportPane.NavigatorDescription = "Test Navigator Description";
            reportPane.NavigatorTitle = "Test Navigator Title";
            reportPane.OptionsMenuOpening += contentPane_OptionsMenuOpening;

            this.mainTabGroupPane.Items.Add(reportPane);

            // The pane is added to the tab group first and only then changed to floating-only;
            // docking is turned off after that.
            reportPane.ExecuteCommand(ContentPaneCommands.ChangeToFloatingOnly);
            reportPane.AllowDocking = false;
             reportPane.AllowDockingRight = true;
		}


        private void mainDockManager_ToolWindowLoaded(object sender, PaneToolWindowEventArgs e)
        {
            // A pane whose floating height is already 700 keeps its size and location, so the 1000
            // by 700 size and the (20,20) position are applied only when the height differs.
            if (XamDockManager.GetFloatingSize(e.Window.Pane).Height != 700)
            {
                XamDockManager.SetFloatingSize(e.Window.Pane, new Size(1000, 700));
                XamDockManager.SetFloatingLocation(e.Window.Pane, new Point(20, 20));
            }
        }
        private void contentPane_OptionsMenuOpening(object sender, Infragistics.Windows.DockManager.Events.PaneOptionsMenuOpeningEventArgs e)
        {
            // #1 Remove Hide Menu
            object hideMI = e.Items.Cast<MenuItem>().Where(mi => (string)mi.Header == "Hide").SingleOrDefault();
            // SingleOrDefault throws if more than one item has the header Hide.
            e.Items.Remove(hideMI);

            // #2 Change Text Dockable to Dock
            MenuItem optionMenu = e.Items.Cast<MenuItem>().Where(mi => (string)mi.Header == "Dockable").SingleOrDefault();
            optionMenu.Header = "Dock";

            // #3 Change Text Floating to Float
            optionMenu = e.Items.Cast<MenuItem>().Where(mi => (string)mi.Header == "Floating").SingleOrDefault();
            optionMenu.Header = "Float";

            // Replace removed separator
            Separator separator = new Separator();
            // A resource reference to the dock manager's separator style makes the new separator
            // look like the built-in ones.
            separator.SetResourceReference(Separator.StyleProperty, XamDockManager.MenuItemSeparatorStyleKey);
            e.Items.Add(separator);

        
        }
		
		
	}
}
