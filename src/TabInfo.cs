namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// A set of tabs: their shared settings, the tabs and the selected one.
	/// </summary>
	public class TabInfo
	{
		#region Private Vars

		private TabSettings			settings = new TabSettings( );
		private TabItemsCollection	tabs;
		private TabItemBase			selectedTab = null;

		#endregion Private Vars

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public TabInfo( )
		{
			this.tabs = new TabItemsCollection( this );
		}
		#endregion Constructor

		#region Properties
		/// <summary>
		/// The looks shared by the tabs.
		/// </summary>
		public TabSettings Settings
		{
			get { return this.settings; }
		}

		/// <summary>
		/// The tabs.
		/// </summary>
		public TabItemsCollection Tabs
		{
			get { return this.tabs; }
		}

		/// <summary>
		/// The selected tab, or null.
		/// </summary>
		public TabItemBase SelectedTab
		{
			get { return this.selectedTab; }
			set { this.selectedTab = value; }
		}
		#endregion Properties
	}
}
