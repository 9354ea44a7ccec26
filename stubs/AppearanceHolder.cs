// Stand-in for the control vendor's base library, which no registry serves: the holder of an
// owner's appearance and the collection of shared appearances, with only the members that the
// tab library calls.
using System;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Holds one appearance of an owner, made on first read or assigned, and passes on its
	/// changes.
	/// </summary>
	public class AppearanceHolder
	{
		#region Private Vars

		private AppearanceBase			appearance = null;
		private AppearancesCollection	collection = null;

		#endregion Private Vars

		/// <summary>
		/// Raised with the held appearance's own change whenever it changes.
		/// </summary>
		public event Action<PropChangeInfo> SubObjectPropChanged;

		#region Properties

		/// <summary>
		/// The held appearance; a new one is made on the first read.
		/// </summary>
		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.Hold( new AppearanceBase( ) );

				return this.appearance;
			}
			set
			{
				this.Hold( value );
			}
		}

		/// <summary>
		/// Indicates whether an appearance is held.
		/// </summary>
		public bool HasAppearance
		{
			get { return this.appearance != null; }
		}

		/// <summary>
		/// The owner's collection of shared appearances, or null.
		/// </summary>
		public AppearancesCollection Collection
		{
			get { return this.collection; }
			set { this.collection = value; }
		}

		/// <summary>
		/// The held appearance, or null; reading it makes none.
		/// </summary>
		public AppearanceBase RootAppearance
		{
			get { return this.appearance; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns true when the held appearance is a shared one of Collection or has a look set.
		/// </summary>
		public bool ShouldSerialize( )
		{
			if ( this.appearance == null )
				return false;

			return ( this.Collection != null && this.appearance.PrimaryCollection == this.Collection ) || this.appearance.HasLooks;
		}

		/// <summary>
		/// Drops the held appearance.
		/// </summary>
		public void Reset( )
		{
			this.Hold( null );
		}

		// Listens to the appearance held, and to no other.
		private void Hold( AppearanceBase value )
		{
			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged -= this.OnAppearanceChanged;

			this.appearance = value;

			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged += this.OnAppearanceChanged;
		}

		private void OnAppearanceChanged( PropChangeInfo propChange )
		{
			this.SubObjectPropChanged?.Invoke( propChange );
		}

		#endregion Methods
	}

	/// <summary>
	/// The shared appearances of an owner, by key.
	/// </summary>
	public class AppearancesCollection
	{
		private List<AppearanceBase> appearances = new List<AppearanceBase>( );

		/// <summary>
		/// Makes, holds and returns a shared appearance with the given key.
		/// </summary>
		public AppearanceBase Add( string key )
		{
			AppearanceBase appearance = new AppearanceBase( key );
			appearance.PrimaryCollection = this;
			this.appearances.Add( appearance );
			return appearance;
		}

		/// <summary>
		/// The shared appearance with the given key, or null.
		/// </summary>
		public AppearanceBase this[ string key ]
		{
			get { return this.appearances.Find( a => a.Key == key ); }
		}
	}
}
