// Stand-in for the control vendor's base library, which no registry serves: an appearance,
// with only the looks that the tab library reads.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// A set of looks. A change to any of them raises SubObjectPropChanged with the look's
	/// flag as PropId.
	/// </summary>
	public class AppearanceBase : KeyedSubObjectBase
	{
		#region Private Vars

		private AppearanceData data;

		#endregion Private Vars

		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public AppearanceBase( )
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="key">Key for the appearance.</param>
		public AppearanceBase( string key ) : base( key )
		{
		}

		#endregion Constructors

		#region Looks

		/// <summary>Back colour.</summary>
		public Color BackColor
		{
			get { return this.data.BackColor; }
			set { this.Set( ref this.data.BackColor, value, AppearancePropFlags.BackColor ); }
		}

		/// <summary>Text colour.</summary>
		public Color ForeColor
		{
			get { return this.data.ForeColor; }
			set { this.Set( ref this.data.ForeColor, value, AppearancePropFlags.ForeColor ); }
		}

		/// <summary>Border colour.</summary>
		public Color BorderColor
		{
			get { return this.data.BorderColor; }
			set { this.Set( ref this.data.BorderColor, value, AppearancePropFlags.BorderColor ); }
		}

		/// <summary>Base colour of a 3D border.</summary>
		public Color BorderColor3DBase
		{
			get { return this.data.BorderColor3DBase; }
			set { this.Set( ref this.data.BorderColor3DBase, value, AppearancePropFlags.BorderColor3DBase ); }
		}

		/// <summary>Horizontal alignment of the text.</summary>
		public HAlign TextHAlign
		{
			get { return this.data.TextHAlign; }
			set { this.Set( ref this.data.TextHAlign, value, AppearancePropFlags.TextHAlign ); }
		}

		/// <summary>Vertical alignment of the text.</summary>
		public VAlign TextVAlign
		{
			get { return this.data.TextVAlign; }
			set { this.Set( ref this.data.TextVAlign, value, AppearancePropFlags.TextVAlign ); }
		}

		/// <summary>Horizontal alignment of the image.</summary>
		public HAlign ImageHAlign
		{
			get { return this.data.ImageHAlign; }
			set { this.Set( ref this.data.ImageHAlign, value, AppearancePropFlags.ImageHAlign ); }
		}

		/// <summary>Vertical alignment of the image.</summary>
		public VAlign ImageVAlign
		{
			get { return this.data.ImageVAlign; }
			set { this.Set( ref this.data.ImageVAlign, value, AppearancePropFlags.ImageVAlign ); }
		}

		/// <summary>Trimming of the text.</summary>
		public TextTrimming TextTrimming
		{
			get { return this.data.TextTrimming; }
			set { this.Set( ref this.data.TextTrimming, value, AppearancePropFlags.TextTrimming ); }
		}

		/// <summary>Font looks. Assign a new value to change them.</summary>
		public FontData FontData
		{
			get { return this.data.FontData; }
			set { this.Set( ref this.data.FontData, value, AppearancePropFlags.FontBold ); }
		}

		// Stores a look and notifies, when it changes.
		private void Set<T>( ref T look, T value, AppearancePropFlags propId )
		{
			if ( !Equals( look, value ) )
			{
				look = value;
				this.NotifyPropChange( propId );
			}
		}

		#endregion Looks

		#region HasLooks

		// True when any look is set.
		internal bool HasLooks
		{
			get { return !this.data.Equals( default( AppearanceData ) ); }
		}

		#endregion HasLooks

		#region MergeData

		/// <summary>
		/// Copies each look still flagged in requested that this appearance has set into data,
		/// and clears its flag.
		/// </summary>
		public void MergeData( ref AppearanceData data, ref AppearancePropFlags requested )
		{
			foreach ( AppearancePropFlags flag in Enum.GetValues<AppearancePropFlags>( ) )
			{
				if ( (requested & flag) != 0 && this.data.HasPropertyBeenSet( flag ) )
				{
					data.CopyProperty( flag, this.data );
					requested = requested & ~flag;
				}
			}
		}

		#endregion MergeData
	}
}
