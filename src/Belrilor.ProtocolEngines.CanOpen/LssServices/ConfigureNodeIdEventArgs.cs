using System;

namespace Belrilor.ProtocolEngines.CanOpen.LssServices
{
    #region class ConfigureNodeIdEventArgs
    /// <summary>
    /// Immutable result of assigning a node-ID. Construction guarantees NewNodeId is always within
    /// 1 to 127.
    /// </summary>
    public class ConfigureNodeIdEventArgs : EventArgs
    {
        #region members
        private bool m_error;
        private string m_message;
        private byte m_newNodeId;
        #endregion

        #region construction
        /// <summary>
        /// Construct an instance of <see cref="ConfigureNodeIdEventArgs"/>.
        /// </summary>
        /// <param name="error">Indicates error during action.</param>
        /// <param name="message">Additional message text (gets stored in "Message").</param>
        /// <param name="newNodeId">New node-ID (gets stored in "NewNodeId").</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// newNodeId is out of allowed node-ID range [1 ...  127].
        /// </exception>
        public ConfigureNodeIdEventArgs(bool error, string message, byte newNodeId)
        {
            // 0 and 128 to 255 are rejected. For example, 0 throws, and 127 is accepted.
            if ((newNodeId < 1) || (newNodeId > 127))
            {
                throw new ArgumentOutOfRangeException("newNodeId", "not valid node-ID range [1 ... 127]");
            }

            this.m_error = error;
            this.m_message = message;
            this.m_newNodeId = newNodeId;
        }
        #endregion

        #region properties
        public bool Error
        {
            get { return this.m_error; }
        }

        public string Message
        {
            get { return this.m_message; }
        }

        /// <summary>
        /// Always within 1 to 127, because the constructor throws otherwise.
        /// </summary>
        public byte NewNodeId
        {
            get { return this.m_newNodeId; }
        }
        #endregion
    }
    #endregion
}
