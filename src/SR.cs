using System;
using System.ComponentModel;
using System.Resources;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// The library's strings, read from strings.resx.
	/// </summary>
	internal static class SR
	{
		private static readonly ResourceManager resources = new ResourceManager( "Tabs.strings", typeof( SR ).Assembly );

		/// <summary>
		/// Returns the string of the given name.
		/// </summary>
		public static string GetString( string name )
		{
			return resources.GetString( name );
		}
	}

	/// <summary>
	/// A category whose text is read from the library's strings.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute( string name ) : base( name )
		{
		}

		protected override string GetLocalizedString( string value )
		{
			return SR.GetString( value );
		}
	}

	/// <summary>
	/// A description whose text is read from the library's strings.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute( string name ) : base( SR.GetString( name ) )
		{
		}
	}
}
