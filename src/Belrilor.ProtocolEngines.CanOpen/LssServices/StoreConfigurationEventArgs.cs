using System;

namespace Belrilor.ProtocolEngines.CanOpen.LssServices
{
    /// <summary>
    /// Represents the result of a store configuration operation.
    /// </summary>
    public class StoreConfigurationEventArgs : EventArgs
    {
        /// <summary>
        /// Both fields are set only by the constructor, so an instance never changes after it is
        /// raised to event handlers.
        /// </summary>
        String message;
        Boolean error;

        /// <summary>
        /// Initializes a new instance of the StoreConfigurationEventArgs class
        /// </summary>
        public StoreConfigurationEventArgs(Boolean error, String message)
        {
            // The message is stored as given, so it may be null.
            this.error = error;
            this.message = message;
        }

        public String Message { get { return message; } }
        public Boolean Error { get { return error; } }
    }
}
