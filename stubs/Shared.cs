// Stand-in for the control vendor's base library, which no registry serves: the keyed
// sub-object and its change notification, with only the members that the tab library calls.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Describes one property change: the object that changed, the property's id and the
	/// sub-object change that caused it, if any.
	/// </summary>
	public class PropChangeInfo
	{
		#region Private Vars

		private object			source;
		private Enum			propId;
		private PropChangeInfo	trigger;

		#endregion Private Vars

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public PropChangeInfo( object source, Enum propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// The object whose property changed.
		/// </summary>
		public object Source
		{
			get { return this.source; }
		}

		/// <summary>
		/// The id of the property that changed.
		/// </summary>
		public Enum PropId
		{
			get { return this.propId; }
		}

		/// <summary>
		/// The sub-object change that caused this one, or null.
		/// </summary>
		public PropChangeInfo Trigger
		{
			get { return this.trigger; }
		}

		#endregion Properties
	}

	/// <summary>
	/// Base class of objects that have a key, are held by a collection and notify their
	/// listeners of property changes.
	/// </summary>
	public abstract class KeyedSubObjectBase
	{
		#region Private Vars

		private string	key;
		private object	primaryCollection;

		#endregion Private Vars

		/// <summary>
		/// Raised when a property of this object, or of a sub-object it listens to, changes.
		/// </summary>
		public event Action<PropChangeInfo> SubObjectPropChanged;

		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		protected KeyedSubObjectBase( )
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="key">Key for the object.</param>
		protected KeyedSubObjectBase( string key )
		{
			this.key = key;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The key of the object.
		/// </summary>
		public string Key
		{
			get { return this.key; }
		}

		/// <summary>
		/// The collection that holds the object, or null.
		/// </summary>
		public object PrimaryCollection
		{
			get { return this.primaryCollection; }
			set { this.primaryCollection = value; }
		}

		#endregion Properties

		#region Notifications

		/// <summary>
		/// Raises SubObjectPropChanged for the given property, with the change that caused it.
		/// </summary>
		protected void NotifyPropChange( Enum propId, PropChangeInfo trigger = null )
		{
			this.SubObjectPropChanged?.Invoke( new PropChangeInfo( this, propId, trigger ) );
		}

		/// <summary>
		/// Handler to hook to a sub-object's SubObjectPropChanged event.
		/// </summary>
		protected void SubObjectPropChangeHandler( PropChangeInfo propChange )
		{
			this.OnSubObjectPropChanged( propChange );
		}

		/// <summary>
		/// Called when a sub-object has notified of a property change.
		/// </summary>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
		}

		#endregion Notifications
	}
}
