using System;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// Ids of the tab item properties that raise change notifications.
	/// </summary>
	public enum TabPropertyIds
	{
		Text,
		Enabled,
		ToolTip,
		Appearance,
		SelectedAppearance,
		HotTrackAppearance,
		TabWidth,
		Visible,
	}

	/// <summary>
	/// The state in which a tab is drawn. A tab can be hot and selected at once.
	/// </summary>
	[Flags]
	public enum TabState
	{
		Normal		= 0,
		Hot			= 0x1,
		Selected	= 0x2,
	}

	/// <summary>
	/// The style in which the tabs are drawn.
	/// </summary>
	public enum TabStyle
	{
		Default,
		Standard,
		VisualStudio,
	}
}
