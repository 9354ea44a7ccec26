namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// The looks shared by the tabs of one TabInfo.
	/// </summary>
	public class TabSettings
	{
		#region Private Vars

		private bool					hotTracking = false;
		private TabStyle				tabStyle = TabStyle.Default;
		private AppearancesCollection	appearances = new AppearancesCollection( );
		private AppearanceHolder		tabAppearance = null;
		private AppearanceHolder		selectedTabAppearance = null;
		private AppearanceHolder		hotTrackTabAppearance = null;

		#endregion Private Vars

		#region HotTracking
		/// <summary>
		/// Whether a tab under the mouse cursor is drawn with the hot-track looks.
		/// </summary>
		public bool HotTracking
		{
			get { return this.hotTracking; }
			set { this.hotTracking = value; }
		}
		#endregion HotTracking

		#region TabStyle
		/// <summary>
		/// The style of the tabs.
		/// </summary>
		public TabStyle TabStyle
		{
			get { return this.tabStyle; }
			set { this.tabStyle = value; }
		}

		/// <summary>
		/// The style of the tabs, with Default resolved to Standard.
		/// </summary>
		public TabStyle TabStyleResolved
		{
			get { return this.tabStyle == TabStyle.Default ? TabStyle.Standard : this.tabStyle; }
		}
		#endregion TabStyle

		#region Appearances
		/// <summary>
		/// The shared appearances, which tabs and settings can be assigned.
		/// </summary>
		public AppearancesCollection Appearances
		{
			get { return this.appearances; }
		}

		// Makes the holder on first use, against the shared appearances.
		private AppearanceHolder GetHolder( ref AppearanceHolder holder )
		{
			// The settings' collection never changes, so the holder is set against it once.
			if ( holder == null )
			{
				holder = new AppearanceHolder( );
				holder.Collection = this.appearances;
			}

			return holder;
		}
		#endregion Appearances

		#region TabAppearance
		/// <summary>
		/// The appearance of every tab.
		/// </summary>
		public AppearanceBase TabAppearance
		{
			get { return this.GetHolder( ref this.tabAppearance ).Appearance; }
			set { this.GetHolder( ref this.tabAppearance ).Appearance = value; }
		}

		/// <summary>
		/// Indicates whether there is a <see cref="TabAppearance"/> object allocated.
		/// </summary>
		public bool HasTabAppearance
		{
			get { return this.tabAppearance != null && this.tabAppearance.HasAppearance; }
		}
		#endregion TabAppearance

		#region SelectedTabAppearance
		/// <summary>
		/// The appearance of a selected tab.
		/// </summary>
		public AppearanceBase SelectedTabAppearance
		{
			get { return this.GetHolder( ref this.selectedTabAppearance ).Appearance; }
			set { this.GetHolder( ref this.selectedTabAppearance ).Appearance = value; }
		}

		/// <summary>
		/// Indicates whether there is a <see cref="SelectedTabAppearance"/> object allocated.
		/// </summary>
		public bool HasSelectedTabAppearance
		{
			get { return this.selectedTabAppearance != null && this.selectedTabAppearance.HasAppearance; }
		}
		#endregion SelectedTabAppearance

		#region HotTrackTabAppearance
		/// <summary>
		/// The appearance of a tab under the mouse cursor.
		/// </summary>
		public AppearanceBase HotTrackTabAppearance
		{
			get { return this.GetHolder( ref this.hotTrackTabAppearance ).Appearance; }
			set { this.GetHolder( ref this.hotTrackTabAppearance ).Appearance = value; }
		}

		/// <summary>
		/// Indicates whether there is a <see cref="HotTrackTabAppearance"/> object allocated.
		/// </summary>
		public bool HasHotTrackTabAppearance
		{
			get { return this.hotTrackTabAppearance != null && this.hotTrackTabAppearance.HasAppearance; }
		}
		#endregion HotTrackTabAppearance
	}
}
