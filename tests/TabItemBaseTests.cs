/*
 * Tests the tab item's change notifications, the range check on its width, its three lazily made
 * appearances, its ownership through the tabs collection, the layered resolution of its looks per
 * state, its alternate context lookup and its property-grid strings. Most tests reach properties
 * through TypeDescriptor descriptors, as a property grid would. Small helpers record every
 * notification the item raises, in order, and resolve looks from an empty AppearanceData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using Xunit;

namespace Tabs.Tests
{
	public class TabItemBaseTests
	{
		#region Helpers

		/// <summary>
		/// Each name is used three ways: as the appearance property, with a "Has" prefix as its
		/// allocation check, and through Enum.Parse as the TabPropertyIds member it notifies with,
		/// so all three must stay spelled alike.
		/// </summary>
		private static readonly string[] AppearanceNames = { "Appearance", "SelectedAppearance", "HotTrackAppearance" };

		/// <summary>
		/// ORs every flag of the enum together; with the ten flags shown, 0x1 through 0x200, this
		/// is 0x3FF.
		/// </summary>
		private static readonly AppearancePropFlags AllLooks = Enum.GetValues<AppearancePropFlags>( ).Aggregate( ( a, b ) => a | b );

		/// <summary>
		/// Returns the objects given to its constructor as the alternate context, so GetContext can
		/// be tested against a chosen list.
		/// </summary>
		private class ContextItem : TabItemBase
		{
			private object[] contexts;

			public ContextItem( params object[] contexts )
			{
				this.contexts = contexts;
			}

			protected override object[] AlternateContext
			{
				get { return this.contexts; }
			}
		}

		/// <summary>
		/// The returned list is live: it grows with each later notification until the test clears
		/// it.
		/// </summary>
		private static List<PropChangeInfo> Listen( KeyedSubObjectBase item )
		{
			List<PropChangeInfo> changes = new List<PropChangeInfo>( );
			item.SubObjectPropChanged += changes.Add;
			return changes;
		}

		/// <summary>
		/// Leftover requested flags are dropped; only the resolved data is returned.
		/// </summary>
		private static AppearanceData Resolve( TabItemBase item, TabState state, AppearancePropFlags requested, AppearanceData data )
		{
			item.ResolveAppearance( state, ref data, ref requested );
			return data;
		}

		/// <summary>
		/// Requests every look into empty data, so any look the item and its owners leave unset
		/// comes from the defaults.
		/// </summary>
		private static AppearanceData Resolve( TabItemBase item, TabState state )
		{
			return Resolve( item, state, AllLooks, new AppearanceData( ) );
		}

		/// <summary>
		/// The key doubles as the text, and Add makes the tabs collection the item's
		/// PrimaryCollection.
		/// </summary>
		private static TabItemBase AddTab( TabInfo info, string key )
		{
			TabItemBase item = new TabItemBase( key, key );
			info.Tabs.Add( item );
			return item;
		}

		#endregion Helpers

		#region Item state

		[Fact]
		public void StatePropertiesNotifyOnceForARealChange( )
		{
			TabItemBase item = new TabItemBase( "key", "Tab" );
			Assert.Equal( "Tab", item.Text );
			List<PropChangeInfo> changes = Listen( item );

			// Each assignment repeats the current value, so none may notify.
			item.Text = "Tab";
			item.Enabled = true;
			item.ToolTip = "";
			item.Visible = true;
			Assert.Empty( changes );

			item.Text = "Other";
			item.Enabled = false;
			item.ToolTip = "Tip";
			item.Visible = false;
			// Each real change notifies once, in the order made, with the item as Source.
			Assert.Equal( new Enum[] { TabPropertyIds.Text, TabPropertyIds.Enabled, TabPropertyIds.ToolTip, TabPropertyIds.Visible },
				changes.Select( c => c.PropId ) );
			Assert.All( changes, c => Assert.Same( item, c.Source ) );
		}

		[Fact]
		public void TabWidthIsAutoFixedOrRejected( )
		{
			TabItemBase item = new TabItemBase( );
			List<PropChangeInfo> changes = Listen( item );
			Assert.Equal( -1, item.TabWidth );

			// The second assignment of the same 0 must not notify, so exactly one change is
			// recorded.
			item.TabWidth = 0;
			item.TabWidth = 0;
			Assert.Equal( TabPropertyIds.TabWidth, Assert.Single( changes ).PropId );

			ArgumentOutOfRangeException error = Assert.Throws<ArgumentOutOfRangeException>( ( ) => item.TabWidth = -2 );
			Assert.Contains( "TabWidth must be -1", error.Message );
			// The refused -2 leaves the earlier 0 in place.
			Assert.Equal( 0, item.TabWidth );

			item.TabWidth = -1;
			Assert.Equal( -1, item.TabWidth );
		}

		#endregion Item state

		#region Appearances

		[Fact]
		public void AppearancesAllocateOnReadSerializeWithLooksAndReset( )
		{
			foreach ( string name in AppearanceNames )
			{
				TabItemBase item = new TabItemBase( );
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties( item );
				PropertyDescriptor prop = props[ name ], has = props[ "Has" + name ];
				Assert.False( (bool)has.GetValue( item ) );
				// Before the first read nothing is allocated and nothing would be serialized.
				Assert.False( prop.ShouldSerializeValue( item ) );

				AppearanceBase appearance = (AppearanceBase)prop.GetValue( item );
				Assert.True( (bool)has.GetValue( item ) );
				Assert.Same( appearance, prop.GetValue( item ) );
				// A freshly made appearance with no looks set is still not serialized.
				Assert.False( prop.ShouldSerializeValue( item ) );

				appearance.BackColor = Color.Red;
				Assert.True( prop.ShouldSerializeValue( item ) );

				List<PropChangeInfo> changes = Listen( item );
				// Reset drops the appearance and notifies once under the matching id; the second
				// reset finds nothing to drop and stays silent.
				prop.ResetValue( item );
				Assert.False( (bool)has.GetValue( item ) );
				Assert.Equal( Enum.Parse<TabPropertyIds>( name ), Assert.Single( changes ).PropId );

				prop.ResetValue( item );
				Assert.Single( changes );
			}
		}

		[Fact]
		public void AppearanceChangesReachTheItemAsItsOwnId( )
		{
			TabInfo info = new TabInfo( );
			foreach ( string name in AppearanceNames )
			{
				TabItemBase item = AddTab( info, name );
				PropertyDescriptor prop = TypeDescriptor.GetProperties( item )[ name ];
				TabPropertyIds id = Enum.Parse<TabPropertyIds>( name );
				AppearanceBase shared = info.Settings.Appearances.Add( name );
				List<PropChangeInfo> changes = Listen( item );

				// Assigning the same shared appearance twice notifies only once, and it serializes
				// because it is one of the settings' shared appearances, even with no looks.
				prop.SetValue( item, shared );
				prop.SetValue( item, shared );
				Assert.Equal( id, Assert.Single( changes ).PropId );
				Assert.True( prop.ShouldSerializeValue( item ) );

				changes.Clear( );
				shared.ForeColor = Color.Green;
				PropChangeInfo change = Assert.Single( changes );
				Assert.Equal( id, change.PropId );
				Assert.Same( item, change.Source );
				// The item's notification carries the appearance's own change as Trigger, so a
				// listener can see which look changed.
				Assert.Same( shared, change.Trigger.Source );
				Assert.Equal( AppearancePropFlags.ForeColor, change.Trigger.PropId );

				// Replacing the shared appearance must stop its changes from reaching the item.
				prop.SetValue( item, new AppearanceBase( ) );
				changes.Clear( );
				shared.ForeColor = Color.Blue;
				Assert.Empty( changes );
			}
		}

		#endregion Appearances

		#region Ownership

		[Fact]
		public void OwnershipFollowsTheTabsCollection( )
		{
			TabInfo info = new TabInfo( );
			TabItemBase first = AddTab( info, "first" ), second = AddTab( info, "second" );

			Assert.Same( info.Tabs, first.TabGroup );
			Assert.Same( info, second.TabInfo );
			Assert.Same( second, info.Tabs[ "second" ] );
			Assert.Same( second, info.Tabs[ 1 ] );
			Assert.False( first.IsSelected );

			// IsSelected follows the owner's SelectedTab, so selecting one tab leaves the other
			// unselected.
			info.SelectedTab = second;
			Assert.True( second.IsSelected );
			Assert.False( first.IsSelected );

			// An item never added to a collection has no group or owner and is never selected.
			TabItemBase loose = new TabItemBase( );
			Assert.Null( loose.TabGroup );
			Assert.Null( loose.TabInfo );
			Assert.False( loose.IsSelected );
		}

		#endregion Ownership

		#region ResolveAppearance

		[Fact]
		public void ResolveGivesSystemDefaultsToAnItemWithNoOwner( )
		{
			TabItemBase item = new TabItemBase( );
			item.HotTrackAppearance.BackColor = Color.Pink;

			AppearanceData data = new AppearanceData( );
			AppearancePropFlags requested = AllLooks;
			// With no owner, the item's own pink hot-track colour is expected to be ignored and
			// system defaults filled in; only FontBold stays requested, as Default.
			item.ResolveAppearance( TabState.Hot, ref data, ref requested );
			Assert.Equal( AppearancePropFlags.FontBold, requested );
			Assert.Equal( SystemColors.Control, data.BackColor );
			Assert.Equal( SystemColors.ControlText, data.ForeColor );
			Assert.Equal( DrawUtility.Dark( SystemColors.Control ), data.BorderColor );
			Assert.Equal( SystemColors.Control, data.BorderColor3DBase );
			Assert.Equal( HAlign.Center, data.TextHAlign );
			Assert.Equal( VAlign.Middle, data.TextVAlign );
			Assert.Equal( HAlign.Left, data.ImageHAlign );
			Assert.Equal( VAlign.Middle, data.ImageVAlign );
			Assert.Equal( TextTrimming.EllipsisCharacter, data.TextTrimming );
			Assert.Equal( DefaultableBoolean.Default, data.FontData.Bold );
		}

		/// <summary>
		/// Each step adds a more specific layer and checks that it wins over the layers already
		/// set.
		/// </summary>
		[Fact]
		public void ResolveMergesHotThenSelectedThenItemThenSettings( )
		{
			TabInfo info = new TabInfo( );
			TabSettings settings = info.Settings;
			TabItemBase item = AddTab( info, "tab" );
			settings.HotTracking = true;

			settings.TabAppearance.BackColor = Color.Blue;
			settings.TabAppearance.ForeColor = Color.Green;
			Assert.Equal( Color.Blue, Resolve( item, TabState.Normal ).BackColor );
			Assert.Equal( Color.Green, Resolve( item, TabState.Normal ).ForeColor );

			item.Appearance.BackColor = Color.Red;
			Assert.Equal( Color.Red, Resolve( item, TabState.Normal ).BackColor );

			settings.SelectedTabAppearance.BackColor = Color.Yellow;
			Assert.Equal( Color.Yellow, Resolve( item, TabState.Selected ).BackColor );
			Assert.Equal( Color.Red, Resolve( item, TabState.Normal ).BackColor );

			item.SelectedAppearance.BackColor = Color.Orange;
			Assert.Equal( Color.Orange, Resolve( item, TabState.Selected ).BackColor );

			settings.HotTrackTabAppearance.BackColor = Color.Pink;
			AppearanceData hot = Resolve( item, TabState.Hot | TabState.Selected );
			Assert.Equal( Color.Pink, hot.BackColor );
			// The hot state also brings the system hot-track text colour over the settings' green.
			Assert.Equal( SystemColors.HotTrack, hot.ForeColor );

			item.HotTrackAppearance.BackColor = Color.Purple;
			Assert.Equal( Color.Purple, Resolve( item, TabState.Hot | TabState.Selected ).BackColor );

			settings.HotTracking = false;
			hot = Resolve( item, TabState.Hot | TabState.Selected );
			// With hot tracking off the hot state is ignored, so the back colour comes from the
			// selected look and the text colour from the settings.
			Assert.Equal( Color.Orange, hot.BackColor );
			Assert.Equal( Color.Green, hot.ForeColor );
		}

		[Fact]
		public void SelectedTabIsBoldUnlessASelectedLookSaysOtherwise( )
		{
			TabInfo info = new TabInfo( );
			TabItemBase item = AddTab( info, "tab" );
			info.Settings.TabAppearance.FontData = new FontData { Bold = DefaultableBoolean.False };

			Assert.Equal( DefaultableBoolean.False, Resolve( item, TabState.Normal ).FontData.Bold );
			// The selected state resolves bold over the settings' False for the normal state.
			Assert.Equal( DefaultableBoolean.True, Resolve( item, TabState.Selected ).FontData.Bold );

			info.Settings.SelectedTabAppearance.FontData = new FontData { Bold = DefaultableBoolean.False };
			Assert.Equal( DefaultableBoolean.False, Resolve( item, TabState.Selected ).FontData.Bold );
		}

		[Fact]
		public void VisualStudioStyleGreysTabsThatAreNotTheSelectedTab( )
		{
			TabInfo info = new TabInfo( );
			TabItemBase selected = AddTab( info, "selected" ), other = AddTab( info, "other" );
			info.SelectedTab = selected;

			Assert.Equal( SystemColors.ControlText, Resolve( other, TabState.Normal ).ForeColor );

			info.Settings.TabStyle = TabStyle.VisualStudio;
			Assert.Equal( SystemColors.ControlText, Resolve( selected, TabState.Normal ).ForeColor );
			// The greying follows SelectedTab rather than the state passed in: the other tab is
			// grey even when resolved as Selected.
			Assert.Equal( SystemColors.GrayText, Resolve( other, TabState.Selected ).ForeColor );
		}

		[Fact]
		public void BorderFollowsTheResolvedBackColorAndKeepsGivenLooks( )
		{
			TabItemBase item = new TabItemBase( );

			// With back colour not requested, the border takes the system dark control colour and
			// the 3D base stays empty.
			AppearanceData data = Resolve( item, TabState.Normal, AppearancePropFlags.BorderColor | AppearancePropFlags.BorderColor3DBase, new AppearanceData( ) );
			Assert.Equal( SystemColors.ControlDark, data.BorderColor );
			Assert.True( data.BorderColor3DBase.IsEmpty );

			data = Resolve( item, TabState.Normal, AllLooks, new AppearanceData { BackColor = Color.Red, TextHAlign = HAlign.Right } );
			Assert.Equal( Color.Red, data.BackColor );
			Assert.Equal( HAlign.Right, data.TextHAlign );
			// Looks already in the data are kept, and the border darkens the given Red, (255, 0,
			// 0), to (170, 0, 0), since 255 * 2 / 3 is 170.
			Assert.Equal( DrawUtility.Dark( Color.Red ), data.BorderColor );
			Assert.Equal( Color.Red, data.BorderColor3DBase );
		}

		#endregion ResolveAppearance

		#region GetContext

		[Fact]
		public void GetContextFindsTheFirstEntryOfTheTypeOrASubclass( )
		{
			// A null entry must be skipped without error.
			ContextItem item = new ContextItem( null, "text", new ArgumentNullException( ) );

			Assert.Equal( "text", item.GetContext( typeof( string ) ) );
			// A subclass of the requested type matches; an interface that no entry implements, a
			// null type and an item with no context all give null.
			Assert.IsType<ArgumentNullException>( item.GetContext( typeof( ArgumentException ) ) );
			Assert.Null( item.GetContext( typeof( IComparable ) ) );
			Assert.Null( item.GetContext( null ) );
			Assert.Null( new TabItemBase( ).GetContext( typeof( object ) ) );
		}

		#endregion GetContext

		#region Property grid

		[Fact]
		public void PropertyGridShowsTheLibrarysStrings( )
		{
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties( typeof( TabItemBase ) );
			foreach ( string name in AppearanceNames.Concat( new[] { "Text", "Enabled", "ToolTip", "TabWidth", "Visible" } ) )
			{
				Assert.Equal( "Appearance", props[ name ].Category );
				Assert.False( string.IsNullOrEmpty( props[ name ].Description ) );
				// Each description must come from the library's strings under the
				// "LD_TabItemBase_P_" key for that property.
				Assert.Equal( SR.GetString( "LD_TabItemBase_P_" + name ), props[ name ].Description );
			}
			Assert.Equal( "The text shown on the tab.", props[ "Text" ].Description );
		}

		#endregion Property grid
	}
}
