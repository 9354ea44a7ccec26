using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// Base class for objects that can be added to the Tabs collection of an UltraTabControl
	/// </summary>
	public class TabItemBase : KeyedSubObjectBase
	{
		// Default values for these properties
		//
		private const bool defaultEnabled = true;
		private const bool defaultVisible = true;

		#region Private Vars

		private string			text		= String.Empty;
		private bool			enabled		= defaultEnabled;
		private string			toolTip		= String.Empty;
		private AppearanceHolder	tabAppearance = null;
		private AppearanceHolder	selectedTabAppearance = null;
		private AppearanceHolder	hotTrackAppearance = null;

		/// <summary>
		/// -1 is the auto-size marker. The TabWidth setter rejects values below it.
		/// </summary>
		private int				tabWidth	= -1;
		private bool			visible		= defaultVisible;

		// Tab display information
		//
		private Size imageSize			= Size.Empty;
		private Size displaySize		= Size.Empty; // updated during item measurements
		private Size originalDisplaySize= Size.Empty; // updated during item measurements
		private Size textSize			= Size.Empty;
		private Size totalSize			= Size.Empty;	// image size + text size

		private bool isHotTrackItem = false;

		#endregion Private Vars

		#region Constructors
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="key">Key for the object.</param>
		public TabItemBase( string key ) : base( key )
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="key">Key for the object.</param>
		/// <param name="text">Text for the object.</param>
		public TabItemBase( string key, string text ) : this ( key )
		{
			// Goes through the property rather than the field, so a non-empty text raises the Text
			// notification.
			this.Text = text;
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public TabItemBase( )
		{
		}
		#endregion Constructors
		
		#region Text
		/// <summary>
		/// The text displayed in the tab. 
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TabItemBase_P_Text")]
		[DefaultValue("")]
		public virtual string Text
		{
			get 
			{
				return this.text;
			}
			set
			{
				// Compared by string value. Null is accepted and stored as it is.
				if ( this.text != value )
				{
					this.text = value;

					this.NotifyPropChange( TabPropertyIds.Text  );
				}
			}
		}
		#endregion Text

		#region Enabled
		/// <summary>
		/// The Enabled property determines if the tab is enabled or not.
		/// </summary>
		[LocalizedDescription("LD_TabItemBase_P_Enabled")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public virtual bool Enabled
		{
			get 
			{
				return this.enabled;
			}
			set
			{
				if ( this.enabled != value )
				{
					this.enabled = value;

					this.NotifyPropChange( TabPropertyIds.Enabled  );
				}
			}
		}
		#endregion Enabled

		#region ToolTip
		/// <summary>
		/// Gets/sets the tooltip for the tab
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TabItemBase_P_ToolTip")]
		[DefaultValue("")]
		public virtual string ToolTip
		{
			get
			{
				return this.toolTip;
			}
			set
			{
				if ( this.toolTip != value )
				{
					this.toolTip = value;
					
					this.NotifyPropChange( TabPropertyIds.ToolTip );
				}
			}
		}

		#endregion ToolTip

		#region TabGroup
		/// <summary>
		/// Returns the tabs collection that owns this item.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public TabItemsCollection TabGroup
		{
			get
			{
				return this.PrimaryCollection as TabItemsCollection;
			}
		}
		#endregion TabGroup

		#region TabInfo
		/// <summary>
		/// Returns the TabInfo
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false ) ] 
		public TabInfo TabInfo
		{
			get 
			{
				TabItemsCollection group = this.TabGroup;

				// Null when the item is not owned by a TabItemsCollection. Callers in this class
				// check for null before using it.
				if ( group != null )
					return group.TabInfo;

				return null;
			}
		}
		#endregion TabInfo

		#region IsHotTrackingSupported
		
		private bool IsHotTrackingSupported
		{
			get
			{
				TabInfo tabInfo = this.TabInfo;

				// A tab with no owner never resolves hot-track looks, even when tabState includes
				// Hot.
				if ( tabInfo == null )
					return false; 

				return tabInfo.Settings.HotTracking;
			}
		}
		#endregion // IsHotTrackingSupported

		#region Appearances

		private AppearancesCollection Appearances
		{
			get
			{
				TabInfo tabInfo = this.TabInfo;

				if ( tabInfo != null )
					return tabInfo.Settings.Appearances;

				return null;
			}
		}
		#endregion Appearances

		#region Appearance

		/// <summary>
		/// The appearance of the tab, containing all the appearance-related information.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TabItemBase_P_Appearance")]
		public virtual AppearanceBase Appearance 
		{
			get 
			{
				// The holder is created on the first read. It subscribes to SubObjectPropChanged
				// so edits inside the appearance reach OnSubObjectPropChanged. Reading this
				// property therefore allocates. Use HasAppearance to test for one without side
				// effects, as ResolveAppearance does.
				if ( this.tabAppearance == null )
				{
					this.tabAppearance = new AppearanceHolder( );
					this.tabAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Collection is reassigned on every access so the holder follows the appearances
				// collection of the current owner's settings. It is null while the item is not in
				// a collection.
				this.tabAppearance.Collection = this.Appearances;

				return this.tabAppearance.Appearance;
			}
			set
			{
				// The assignment and the notification are skipped only when a holder exists,
				// already holds an appearance, and that appearance is the value being set.
				// Assigning the same object again raises no change notification.
				if ( this.tabAppearance == null || !this.tabAppearance.HasAppearance || value != this.tabAppearance.Appearance )
				{
					if ( this.tabAppearance == null )
					{
						this.tabAppearance = new AppearanceHolder( );
						this.tabAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// The collection is set before the appearance so the holder works against the
					// owner's current collection when it takes the new value.
					this.tabAppearance.Collection = this.Appearances;

					this.tabAppearance.Appearance = value;

					this.NotifyPropChange( TabPropertyIds.Appearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether there is an <see cref="Appearance"/> object allocated.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[Browsable( false )]
		public virtual bool HasAppearance
		{
			get
			{
				return this.tabAppearance != null && this.tabAppearance.HasAppearance;
			}
		}

		/// <summary>
		///  Returns true when appearance object has to be saved in runtime code generation.
		/// </summary>
		protected virtual bool ShouldSerializeAppearance( )
		{
			// Both conditions are needed: an allocated but default holder has nothing to write
			// out.
			return this.HasAppearance && this.tabAppearance.ShouldSerialize( );
		}

		/// <summary>
		/// Resets to the <see cref="Appearance"/> to defaults.		
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetAppearance( )
		{
			// Does nothing, and sends no notification, when no appearance is held.
			if ( this.HasAppearance )
			{
				this.tabAppearance.Reset( );
				this.NotifyPropChange( TabPropertyIds.Appearance );
			}
		}
		#endregion Appearance

		#region SelectedTabAppearance

		/// <summary>
		/// The appearance used when the tab is selected, containing all the appearance-related information.
		/// </summary>
		[LocalizedDescription("LD_TabItemBase_P_SelectedAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[LocalizedCategory("LC_Appearance")]
		public virtual AppearanceBase SelectedAppearance 
		{
			get 
			{
				if ( this.selectedTabAppearance == null )
				{
					this.selectedTabAppearance = new AppearanceHolder( );
					this.selectedTabAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.selectedTabAppearance.Collection = this.Appearances;

				return this.selectedTabAppearance.Appearance;
			}
			set
			{
				if ( this.selectedTabAppearance == null || !this.selectedTabAppearance.HasAppearance || 
					value != this.selectedTabAppearance.Appearance )
				{
					if ( this.selectedTabAppearance == null )
					{
						this.selectedTabAppearance = new AppearanceHolder( );
						this.selectedTabAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.selectedTabAppearance.Collection = this.Appearances;

					this.selectedTabAppearance.Appearance = value;

					this.NotifyPropChange( TabPropertyIds.SelectedAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether there is a selected appearance object allocated.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[Browsable( false )]
		public virtual bool HasSelectedAppearance
		{
			get
			{
				return this.selectedTabAppearance != null && this.selectedTabAppearance.HasAppearance;
			}
		}

		/// <summary>
		///  Returns true when the selected appearance object has to be saved in runtime code generation.
		/// </summary>
		protected virtual bool ShouldSerializeSelectedAppearance( )
		{
			return this.HasSelectedAppearance && this.selectedTabAppearance.ShouldSerialize( );
		}

		/// <summary>
		/// Resets SelectedAppearance to its default/uninitialized state.		
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetSelectedAppearance( )
		{
			if ( this.HasSelectedAppearance )
			{
				this.selectedTabAppearance.Reset( );
				this.NotifyPropChange( TabPropertyIds.SelectedAppearance );
			}
		}
		#endregion SelectedTabAppearance
			
		#region HotTrackAppearance

		/// <summary>
		/// The appearance used when the mouse cursor is over the tab, that
		/// contains all the appearance-related information.
		/// </summary>
		[LocalizedDescription("LD_TabItemBase_P_HotTrackAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[LocalizedCategory("LC_Appearance")]
		public virtual AppearanceBase HotTrackAppearance 
		{
			get 
			{
				if ( this.hotTrackAppearance == null )
				{
					this.hotTrackAppearance = new AppearanceHolder( );
					this.hotTrackAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.hotTrackAppearance.Collection = this.Appearances;

				return this.hotTrackAppearance.Appearance;
			}
			set
			{
				if ( this.hotTrackAppearance == null || !this.hotTrackAppearance.HasAppearance || 
					value != this.hotTrackAppearance.Appearance )
				{
					if ( this.hotTrackAppearance == null )
					{
						this.hotTrackAppearance = new AppearanceHolder( );
						this.hotTrackAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.hotTrackAppearance.Collection = this.Appearances;

					this.hotTrackAppearance.Appearance = value;

					this.NotifyPropChange( TabPropertyIds.HotTrackAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether there is an hot tracking appearance
		/// object allocated.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[Browsable( false )]
		public virtual bool HasHotTrackAppearance
		{
			get
			{
				return this.hotTrackAppearance != null && this.hotTrackAppearance.HasAppearance;
			}
		}

		/// <summary>
		///  Returns true when the hot tracking appearance object has to be 
		/// saved in runtime code generation.
		/// </summary>
		protected virtual bool ShouldSerializeHotTrackAppearance( )
		{
			return this.HasHotTrackAppearance && this.hotTrackAppearance.ShouldSerialize( );
		}

		/// <summary>
		/// Resets HotTrackAppearance to its default/uninitialized state.		
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetHotTrackAppearance( )
		{
			if ( this.HasHotTrackAppearance )
			{
				this.hotTrackAppearance.Reset( );
				this.NotifyPropChange( TabPropertyIds.HotTrackAppearance );
			}
		}
		#endregion HotTrackAppearance
		
		#region TabWidth

		/// <summary>
		/// Fixed width of the tab. Can be set to -1 to have the tab auto size to fit the text.
		/// </summary>
		[DefaultValue( -1 )]
		[LocalizedDescription("LD_TabItemBase_P_TabWidth")]
		[LocalizedCategory("LC_Appearance")]
		public virtual int TabWidth
		{
			get 
			{ 
				return this.tabWidth; 
			}
			set
			{
				// The equality check comes first, so assigning the current value never throws.
				// After that, -1 means "size to fit the text", 0 and above is a fixed width, and
				// anything below -1 throws ArgumentOutOfRangeException.
				if (this.tabWidth == value)
					return;
				
				if (value < -1)
					throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_157"));

				this.tabWidth = value;

				this.NotifyPropChange( TabPropertyIds.TabWidth );
			}
		}
		#endregion // TabWidth

		#region IsSelected
		/// <summary>
		/// Indicates whether the tab is currently selected
		/// </summary>
		[Browsable(false)]
		public bool IsSelected
		{
			get 
			{
				TabInfo tabInfo = this.TabInfo;
				if (tabInfo==null)
					return false;

				// This is a reference comparison with the owner's selected tab. The result is
				// always false while the item is not in a collection.
				return tabInfo.SelectedTab == this;				
			}
		}
		#endregion IsSelected

		#region Visible
		/// <summary>
		/// The Visible property determines if the tab is visible or not.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TabItemBase_P_Visible")]
		public virtual bool Visible
		{
			get 
			{
				return this.visible;
			}
			set
			{
				if ( this.visible != value )
				{
					this.visible = value;

					this.NotifyPropChange( TabPropertyIds.Visible );
				}
			}
		}
		#endregion Visible

		#region IsHotTrackItem
		/// <summary>
		/// Returns true if the item is currently hot.
		/// </summary>
		public bool IsHotTrackItem
		{
			get
			{
				return this.isHotTrackItem;
			}
			set
			{
				// Unlike the other setters, this raises no property-change notification. Whoever
				// sets it must invalidate the display itself.
				this.isHotTrackItem = value;
			}
		}
		#endregion // IsHotTrackItem

		#region DisplaySize

		/// <summary>
		/// Written during item measurement. Read it only after the tab strip has measured the
		/// items.
		/// </summary>
		internal Size DisplaySize
		{
			get
			{
				return this.displaySize;
			}
			set
			{
				this.displaySize = value;
			}
		}

		#endregion Display Size

		#region OriginalDisplaySize

		internal Size OriginalDisplaySize
		{
			get
			{
				return this.originalDisplaySize;
			}
			set
			{
				this.originalDisplaySize = value;
			}
		}

		#endregion OriginalDisplaySize

		#region TextSize

		internal Size TextSize
		{
			get { return this.textSize; }
			set { this.textSize = value; }
		}

		#endregion TextSize

		#region ImageSize

		internal Size ImageSize
		{
			get { return this.imageSize; }
			set { this.imageSize = value; }
		}

		#endregion ImageSize

		#region TotalSize

		internal Size TotalSize
		{
			get { return this.totalSize; }
			set { this.totalSize = value; }
		}

		#endregion Total Size

		#region AlternateContext
		/// <summary>
		/// Provides a list of alternate providers/context that can be checked for appearance.
		/// </summary>
		protected virtual object[] AlternateContext
		{
			// The base class offers no alternate contexts, so GetContext always returns null
			// unless a derived class overrides this.
			get { return null; }
		}
		#endregion //AlternateContext
		
		#region ResolveAppearance

		/// <summary>
		/// Resolves the appearance.
		/// </summary>
		/// <param name="tabState">Determines which colors to use.</param>
		/// <param name="appearance">The appearance to which the resolved properties should be merged into.</param>
		/// <param name="requestedProps">Indicates which properties the caller needs resolved via flags - values will reset to indicate which are still needed</param>
		public virtual void ResolveAppearance( TabState tabState, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// TabInfo is null while the item is not in a TabItemsCollection. Then settings is null
			// and only the item's own appearances and the system defaults take part.
			TabInfo tabInfo = this.TabInfo;
			TabSettings settings = tabInfo == null ? null : tabInfo.Settings;

			// The order of these blocks decides precedence. MergeData fills only the properties
			// still flagged in requestedProps and clears them, so whatever merges first wins: the
			// hot-track looks, then the selected looks, then the item's own Appearance, then the
			// settings' TabAppearance, and last the system defaults below. At each level the
			// item's appearance is merged before the settings one, so it overrides it.
			if ( this.IsHotTrackingSupported && (tabState & TabState.Hot) != 0 )
			{
				if ( this.HasHotTrackAppearance )
					this.HotTrackAppearance.MergeData(ref appearance, ref requestedProps );

				if ( null != settings && settings.HasHotTrackTabAppearance )
					settings.HotTrackTabAppearance.MergeData( ref appearance, ref requestedProps );

				// This hot-track foreground default clears the ForeColor flag. After that, a
				// ForeColor from the selected, item or settings appearance is never applied to a
				// hot tab. It only happens when hot tracking is on and tabState includes Hot.
				if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) && (requestedProps & AppearancePropFlags.ForeColor) != 0 )
				{
					appearance.ForeColor = SystemColors.HotTrack;
					
					requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
				}
			}

			if ( (tabState & TabState.Selected) != 0)
			{
				if ( this.HasSelectedAppearance )
					this.SelectedAppearance.MergeData(ref appearance, ref requestedProps );

				if ( null != settings && settings.HasSelectedTabAppearance )
					settings.SelectedTabAppearance.MergeData( ref appearance, ref requestedProps );

				// A selected tab is drawn bold unless a merged appearance already gave FontBold.
				// The flag is cleared here, so the item's or the settings' normal appearance can
				// no longer turn bold off for a selected tab.
				if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.FontBold ) && (requestedProps & AppearancePropFlags.FontBold) != 0 )
				{
					appearance.FontData.Bold = DefaultableBoolean.True;
					
					requestedProps = requestedProps & ~AppearancePropFlags.FontBold;
				}
			}

			// First try the item's own appearance .. 
			if ( this.HasAppearance )
				this.Appearance.MergeData( ref appearance, ref requestedProps );
			
			// ..then the tab appearance of the settings.
			if ( null != settings && settings.HasTabAppearance )
				settings.TabAppearance.MergeData( ref appearance, ref requestedProps );

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) && (requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appearance.BackColor = SystemColors.Control;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			}

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) && (requestedProps & AppearancePropFlags.ForeColor) != 0 )
			{
				// In the VisualStudio tab style, unselected tabs with no explicit ForeColor get
				// GrayText. This test uses the tab's real selection through IsSelected, not the
				// tabState argument. A caller that passes Selected for a tab that is not
				// TabInfo.SelectedTab still gets GrayText.
				if ( tabInfo != null && tabInfo.Settings.TabStyleResolved == TabStyle.VisualStudio && false == this.IsSelected )
					appearance.ForeColor = SystemColors.GrayText;
				else
					appearance.ForeColor = SystemColors.ControlText;

				requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
			}

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) && (requestedProps & AppearancePropFlags.BorderColor) != 0)
			{
				// Whenever BackColor was requested, the step above has set it by now, so the
				// border is a darker shade of the resolved back colour. ControlDark is used only
				// when BackColor was neither requested nor supplied by any appearance.
				if ( appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					appearance.BorderColor = DrawUtility.Dark( appearance.BackColor );
				else
					appearance.BorderColor = SystemColors.ControlDark;

				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;
			}

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) && (requestedProps & AppearancePropFlags.BorderColor3DBase) != 0)
			{
				// This copies BackColor without checking whether it was set. If BackColor was
				// neither requested nor merged, the 3D base takes whatever value the passed-in
				// appearance already held. Callers that want BorderColor3DBase should request
				// BackColor too.
				appearance.BorderColor3DBase = appearance.BackColor;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor3DBase;
			}

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) && (requestedProps & AppearancePropFlags.TextHAlign) != 0)
			{
				appearance.TextHAlign = HAlign.Center;
				requestedProps = requestedProps & ~AppearancePropFlags.TextHAlign;
			}

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) && (requestedProps & AppearancePropFlags.TextVAlign) != 0)
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~AppearancePropFlags.TextVAlign;
			}

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) && (requestedProps & AppearancePropFlags.ImageHAlign) != 0 )
			{
				appearance.ImageHAlign = HAlign.Left;
				requestedProps = requestedProps & ~AppearancePropFlags.ImageHAlign;
			}

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ImageVAlign ) && (requestedProps & AppearancePropFlags.ImageVAlign) != 0 )
			{
				appearance.ImageVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~AppearancePropFlags.ImageVAlign;
			}

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.TextTrimming ) && (requestedProps & AppearancePropFlags.TextTrimming) != 0 )
			{
				appearance.TextTrimming = TextTrimming.EllipsisCharacter;
				requestedProps = requestedProps & ~AppearancePropFlags.TextTrimming;
			}
		}
		#endregion //ResolveAppearance

		#region OnSubObjectPropChanged
		/// <summary>
		/// Called when a sub-object owned by the object has notified of a property change.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// if one of our appearances changed re-initialize this object
			if ( this.HasAppearance && this.tabAppearance.RootAppearance == propChange.Source )
				this.NotifyPropChange( TabPropertyIds.Appearance, propChange );
			else if ( this.HasSelectedAppearance && this.selectedTabAppearance.RootAppearance == propChange.Source )
				this.NotifyPropChange( TabPropertyIds.SelectedAppearance, propChange );
			else if ( this.HasHotTrackAppearance && this.hotTrackAppearance.RootAppearance == propChange.Source )
				this.NotifyPropChange( TabPropertyIds.HotTrackAppearance, propChange );

			base.OnSubObjectPropChanged (propChange);
		}
		#endregion //OnSubObjectPropChanged

		#region GetContext

		/// <summary>
		/// Returns the first entry in AlternateContext whose runtime type is contextType or derives
		/// from it, or null when either is null. Null entries are skipped. Type.IsSubclassOf is
		/// false for interfaces, so asking for an interface type never matches.
		/// </summary>
		internal object GetContext (Type contextType)
		{
			object[] contextList = this.AlternateContext;

			// if we don't have a list of objects to check then bail
			if (null == contextList || null == contextType)
				return null;

			// loop through the list looking for one that is the desired
			// context or one that is subclassed from the desired context
			//
			foreach (object o in contextList)
			{
				if (null == o)
					continue;

				Type type = o.GetType();

				if (type == contextType || type.IsSubclassOf (contextType))
					return o;
			}

			return null;
		}
		#endregion //GetContext

		#region GetUIElement
		/// <summary>
		/// Used internally to override the appearance of a tab for a specific element.
		/// </summary>
		/// <param name="parent">Parent element for the tab UI element</param>
		/// <returns>An element that can override the default behavior for the tab.</returns>
		protected internal virtual UIElement GetUIElement( UIElement parent )
		{
			// Null means the tab strip builds its default element for this tab.
			return null;
		}
		#endregion //GetUIElement
	}
}
