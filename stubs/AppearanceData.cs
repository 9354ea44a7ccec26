// Stand-in for the control vendor's base library, which no registry serves: the resolved
// looks of an element and their enums, with only the members that the tab library calls.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// A true, false or not-set value.
	/// </summary>
	public enum DefaultableBoolean { Default, True, False }

	/// <summary>
	/// Horizontal alignment.
	/// </summary>
	public enum HAlign { Default, Left, Center, Right }

	/// <summary>
	/// Vertical alignment.
	/// </summary>
	public enum VAlign { Default, Top, Middle, Bottom }

	/// <summary>
	/// How text that does not fit is cut.
	/// </summary>
	public enum TextTrimming { Default, None, EllipsisCharacter }

	/// <summary>
	/// The looks of an appearance, as flags.
	/// </summary>
	[Flags]
	public enum AppearancePropFlags
	{
		BackColor			= 0x1,
		ForeColor			= 0x2,
		BorderColor			= 0x4,
		BorderColor3DBase	= 0x8,
		TextHAlign			= 0x10,
		TextVAlign			= 0x20,
		ImageHAlign			= 0x40,
		ImageVAlign			= 0x80,
		TextTrimming		= 0x100,
		FontBold			= 0x200,
	}

	/// <summary>
	/// Font looks.
	/// </summary>
	public struct FontData
	{
		/// <summary>
		/// Whether the font is bold.
		/// </summary>
		public DefaultableBoolean Bold;
	}

	/// <summary>
	/// Resolved looks. A look at its default value (empty colour, Default) is not set.
	/// </summary>
	public struct AppearanceData
	{
		#region Looks

		/// <summary>Back colour.</summary>
		public Color BackColor;
		/// <summary>Text colour.</summary>
		public Color ForeColor;
		/// <summary>Border colour.</summary>
		public Color BorderColor;
		/// <summary>Base colour of a 3D border.</summary>
		public Color BorderColor3DBase;
		/// <summary>Horizontal alignment of the text.</summary>
		public HAlign TextHAlign;
		/// <summary>Vertical alignment of the text.</summary>
		public VAlign TextVAlign;
		/// <summary>Horizontal alignment of the image.</summary>
		public HAlign ImageHAlign;
		/// <summary>Vertical alignment of the image.</summary>
		public VAlign ImageVAlign;
		/// <summary>Trimming of the text.</summary>
		public TextTrimming TextTrimming;
		/// <summary>Font looks.</summary>
		public FontData FontData;

		#endregion Looks

		#region HasPropertyBeenSet

		/// <summary>
		/// Returns true when the look of the given flag holds a non-default value.
		/// </summary>
		public bool HasPropertyBeenSet( AppearancePropFlags flag )
		{
			switch ( flag )
			{
				case AppearancePropFlags.BackColor:			return !this.BackColor.IsEmpty;
				case AppearancePropFlags.ForeColor:			return !this.ForeColor.IsEmpty;
				case AppearancePropFlags.BorderColor:		return !this.BorderColor.IsEmpty;
				case AppearancePropFlags.BorderColor3DBase:	return !this.BorderColor3DBase.IsEmpty;
				case AppearancePropFlags.TextHAlign:		return this.TextHAlign != HAlign.Default;
				case AppearancePropFlags.TextVAlign:		return this.TextVAlign != VAlign.Default;
				case AppearancePropFlags.ImageHAlign:		return this.ImageHAlign != HAlign.Default;
				case AppearancePropFlags.ImageVAlign:		return this.ImageVAlign != VAlign.Default;
				case AppearancePropFlags.TextTrimming:		return this.TextTrimming != TextTrimming.Default;
				case AppearancePropFlags.FontBold:			return this.FontData.Bold != DefaultableBoolean.Default;
			}

			return false;
		}

		#endregion HasPropertyBeenSet

		#region CopyProperty

		// Copies the look of the given flag from source.
		internal void CopyProperty( AppearancePropFlags flag, AppearanceData source )
		{
			switch ( flag )
			{
				case AppearancePropFlags.BackColor:			this.BackColor = source.BackColor; break;
				case AppearancePropFlags.ForeColor:			this.ForeColor = source.ForeColor; break;
				case AppearancePropFlags.BorderColor:		this.BorderColor = source.BorderColor; break;
				case AppearancePropFlags.BorderColor3DBase:	this.BorderColor3DBase = source.BorderColor3DBase; break;
				case AppearancePropFlags.TextHAlign:		this.TextHAlign = source.TextHAlign; break;
				case AppearancePropFlags.TextVAlign:		this.TextVAlign = source.TextVAlign; break;
				case AppearancePropFlags.ImageHAlign:		this.ImageHAlign = source.ImageHAlign; break;
				case AppearancePropFlags.ImageVAlign:		this.ImageVAlign = source.ImageVAlign; break;
				case AppearancePropFlags.TextTrimming:		this.TextTrimming = source.TextTrimming; break;
				case AppearancePropFlags.FontBold:			this.FontData.Bold = source.FontData.Bold; break;
			}
		}

		#endregion CopyProperty
	}
}
