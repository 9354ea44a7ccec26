/*
 * Builds one tab set with shared settings and three keyed tabs, and gives two of the tabs looks of
 * their own. It then renames and recolours one tab while printing that tab's change notifications.
 * For each tab it resolves the looks in the normal, selected and hot states and prints them. It
 * ends by showing that an out-of-range tab width is caught as an ArgumentOutOfRangeException.
 */
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace TabsExample
{
	/// <summary>
	/// Builds a set of three tabs and prints how each is drawn in each state.
	/// </summary>
	public static class Program
	{
		public static void Main( )
		{
			TabInfo info = new TabInfo( );
			info.Settings.HotTracking = true;
			info.Settings.TabStyle = TabStyle.VisualStudio;
			info.Settings.TabAppearance.BackColor = Color.LightSteelBlue;

			info.Tabs.Add( new TabItemBase( "general", "General" ) );
			info.Tabs.Add( new TabItemBase( "layout", "Layout" ) );
			info.Tabs.Add( new TabItemBase( "colors", "Colors" ) );
			info.Tabs[ "layout" ].Appearance.ForeColor = Color.DarkGreen;
			info.Tabs[ "colors" ].SelectedAppearance.BackColor = Color.Gold;
			// Under the VisualStudio style, which tab is selected affects how the other tabs
			// resolve, as well as their IsSelected.
			info.SelectedTab = info.Tabs[ "general" ];

			TabItemBase layout = info.Tabs[ "layout" ];
			// The handler is hooked after the tabs are built, so only the rename and recolour
			// below are printed, each under the tab's own property id.
			layout.SubObjectPropChanged += change => Console.WriteLine( "layout changed: " + change.PropId );
			layout.Text = "Page layout";
			layout.Appearance.ForeColor = Color.DarkRed;

			for ( int i = 0; i < info.Tabs.Count; i++ )
			{
				TabItemBase tab = info.Tabs[ i ];
				foreach ( TabState state in new[] { TabState.Normal, TabState.Selected, TabState.Hot } )
				{
					AppearanceData data = new AppearanceData( );
					// A fresh data and flag set are made for each state because both are passed by
					// ref and changed by the call, and resolved flags are cleared; reusing them
					// would skip looks on the next state.
					AppearancePropFlags requested = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor |
						AppearancePropFlags.BorderColor | AppearancePropFlags.FontBold;
					tab.ResolveAppearance( state, ref data, ref requested );
					Console.WriteLine( "{0,-12} {1,-8} back {2}, fore {3}, border {4}, bold {5}", tab.Text, state,
						data.BackColor.Name, data.ForeColor.Name, data.BorderColor.Name, data.FontData.Bold );
				}
			}

			try
			{
				// The tests accept -1 (automatic) or zero and up; -5 is neither, so the setter
				// throws and the width keeps its old value.
				layout.TabWidth = -5;
			}
			catch ( ArgumentOutOfRangeException error )
			{
				Console.WriteLine( "TabWidth -5: " + error.Message );
			}
		}
	}
}
