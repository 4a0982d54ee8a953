using System;

namespace Belrilor.ProtocolEngines.CanOpen.LssServices
{
    #region class BitTimingEventArgs
    /// <summary>
    /// Immutable result of a bit timing action. All values are fixed at construction and only
    /// exposed through getters.
    /// </summary>
    public class BitTimingEventArgs : EventArgs
    {
        #region members
        private bool m_error;
        private string m_message;
        private CanBitrate m_bitrate;
        private bool m_activated;
        #endregion

        #region construction
        /// <summary>
        /// Construct an instance of <see cref="BitTimingEventArgs"/>.
        /// </summary>
        /// <param name="error">Indicates error during action.</param>
        /// <param name="message">Additional message text (gets stored in "Message").</param>
        /// <param name="bitrate">Bit rate used for or stored onto bit timing table index "Bitrate".</param>
        /// <param name="activated">Indicates if the configured bit timing table index is also activated.</param>
        public BitTimingEventArgs(bool error, string message, CanBitrate bitrate, bool activated)
        {
            this.m_error = error;
            this.m_message = message;
            this.m_bitrate = bitrate;
            this.m_activated = activated;
        }
        #endregion

        #region properties
        /// <summary>
        /// Only meaningful together with Bitrate: tells whether the configured table index was also
        /// made active, not just stored.
        /// </summary>
        public bool Activated
        {
            get { return this.m_activated; }
        }

        public CanBitrate Bitrate
        {
            get { return this.m_bitrate; }
        }

        /// <summary>
        /// A true Error does not clear the other values. Read Bitrate and Activated with Error in
        /// mind.
        /// </summary>
        public bool Error
        {
            get { return this.m_error; }
        }

        public string Message
        {
            get { return this.m_message; }
        }
        #endregion
    }
    #endregion
}
