// Stand-in for the control vendor's base library, which no registry serves: the drawing
// helper and the element type that the tab library names.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// Colour helpers.
	/// </summary>
	public static class DrawUtility
	{
		/// <summary>
		/// Returns a darker shade of the colour: each component at two thirds.
		/// </summary>
		public static Color Dark( Color color )
		{
			return Color.FromArgb( color.A, color.R * 2 / 3, color.G * 2 / 3, color.B * 2 / 3 );
		}
	}

	/// <summary>
	/// An element of a control's drawn surface.
	/// </summary>
	public abstract class UIElement
	{
	}
}
