using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// The tabs of one TabInfo.
	/// </summary>
	public class TabItemsCollection
	{
		#region Private Vars

		private TabInfo				tabInfo;
		private List<TabItemBase>	items = new List<TabItemBase>( );

		#endregion Private Vars

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tabInfo">The owner of the collection.</param>
		internal TabItemsCollection( TabInfo tabInfo )
		{
			this.tabInfo = tabInfo;
		}
		#endregion Constructor

		#region Properties
		/// <summary>
		/// The owner of the collection.
		/// </summary>
		public TabInfo TabInfo
		{
			get { return this.tabInfo; }
		}

		/// <summary>
		/// The number of tabs.
		/// </summary>
		public int Count
		{
			get { return this.items.Count; }
		}

		/// <summary>
		/// The tab at the given position.
		/// </summary>
		public TabItemBase this[ int index ]
		{
			get { return this.items[ index ]; }
		}

		/// <summary>
		/// The first tab with the given key, or null.
		/// </summary>
		public TabItemBase this[ string key ]
		{
			get { return this.items.Find( item => item.Key == key ); }
		}
		#endregion Properties

		#region Add
		/// <summary>
		/// Adds a tab and makes this collection its PrimaryCollection.
		/// </summary>
		public void Add( TabItemBase item )
		{
			item.PrimaryCollection = this;
			this.items.Add( item );
		}
		#endregion Add
	}
}
