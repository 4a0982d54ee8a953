using System;
using Belrilor.ConfigurationFramework;


namespace Belrilor.ConfigurationFramework.Interop
{
    /// <summary>
    /// Class that maps a specific event handler to its unmanaged function counterpart.
    /// </summary>
    internal class EventMapEntry : System.IComparable
    {
        #region IComparable Members

        /// <summary>
        /// Compare this object with another.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>Comparison result value.</returns>
        public virtual unsafe int CompareTo(object obj)
        {
            // cast object to EventMapEntry
            EventMapEntry compareWith = obj as EventMapEntry;

            // check object validity
            if(compareWith == null)
            {
                // A null argument or one of another type throws instead of being ordered, so a
                // sorted collection must hold only EventMapEntry items. Entries are ordered by the
                // notifier's kind, and entries of equal kind compare as equal.
                throw new System.ArgumentException(Resources.ResourceManager.GetString("ArgumentExceptionEventMapEntry"));
            }

            // compare !!!
            return ((this.Notifier)->kind - (compareWith.Notifier)->kind);
        }

        #endregion

        #region construction

        /// <summary>
        /// Unmanaged pointer to the notification data structure.
        /// </summary>
        public unsafe Notification* Notifier;

        /// <summary>
        /// Managed callback.
        /// </summary>
        public EventHandler<NotificationEventArgs> ManagedCallback;

        /// <summary>
        /// Managed parent object the event handler is attached to.
        /// </summary>
        public object Parent;

        /// <summary>
        /// Creates an instance of <see cref="EventMapEntry"/>.
        /// </summary>
        /// <param name="notifier">Notifier pointer.</param>
        public unsafe EventMapEntry(Notification* notifier)
        {
            // check notification
            if(notifier == null)
            {
                throw new ArgumentNullException("notification");
            }

            // set members
            Notifier = notifier;
            // This constructor sets no callback and leaves Parent null. The entry then holds only
            // the notifier, which is all CompareTo reads.
            ManagedCallback = null;
        }

        /// <summary>
        /// Create an instance of <see cref="EventMapEntry"/>.
        /// </summary>
        /// <param name="notifier">Notifier pointer.</param>
        /// <param name="callback">Managed callback.</param>
        /// <param name="parent">Parent of the callback.</param>
        public unsafe EventMapEntry(Notification* notifier, EventHandler<NotificationEventArgs> callback, object parent)
		{
            // check parameters
            if(notifier == null)
            {
                throw new ArgumentNullException("notification");
            }

            // Unlike the one-argument constructor, this one requires the notifier, the callback
            // and the parent all to be non-null.
            if(callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            if(parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            
            // set members
            Notifier = notifier;
            ManagedCallback = callback;
            // Parent holds a reference to the owner, which keeps the owner alive as long as this
            // entry exists.
            Parent = parent;
		}
        #endregion
	}
}
