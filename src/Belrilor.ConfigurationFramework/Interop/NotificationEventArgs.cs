using System;


namespace Belrilor.ConfigurationFramework.Interop
{
    /// <summary>
    /// Class used to pass notifications to event handlers.
    /// </summary>
    internal class NotificationEventArgs : EventArgs
    {
        #region operation
        /// <summary>
        /// Create an instance of <see cref="NotificationEventArgs"/>.
        /// </summary>
        /// <param name="notificationKind">Notification kind.</param>
        /// <param name="data">Data to be passed to the event handler.</param>
		public NotificationEventArgs(NotificationKind notificationKind, object data)
		{
            // set data and kind
            mData = data;
            // Data is stored as given, without a copy or a check, so it may be null. Handlers
            // should read Kind before using it.
            mNotificationKind = notificationKind;
		}

        /// <summary>
        /// Provide access to the specific event arguments.
        /// </summary>
        public object Data
        {
            get
            {
                // Returns the same object reference that was passed in, so changes made by one
                // handler can be seen by the next.
                return mData;
            }
        }

        /// <summary>
        /// Provide access to the notification kind identifier.
        /// </summary>
        public NotificationKind Kind
        {
            get
            {
                return mNotificationKind;
            }
        }
        #endregion

        #region data
        /// <summary>
        /// Contains notification data.
        /// </summary>
        private object mData;

        /// <summary>
        /// Contains notification kind identifier.
        /// </summary>
        private NotificationKind mNotificationKind;
        #endregion
	}
}
