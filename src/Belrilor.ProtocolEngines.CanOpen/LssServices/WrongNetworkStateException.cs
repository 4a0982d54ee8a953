using System;
using System.Runtime.Serialization;

namespace Belrilor.ProtocolEngines.CanOpen.LssServices
{
    /// <summary>
    /// Represents errors that occur if a service is not possible due to the current network line state.
    /// </summary>
    [Serializable]
    public class WrongNetworkStateException : System.Exception
    {
        #region Constructors

        /// <summary>
        /// Standard exception constructors, so callers can wrap another error as the inner
        /// exception.
        /// </summary>
        public WrongNetworkStateException() : base() { }

        public WrongNetworkStateException(string message) : base(message) { }

        public WrongNetworkStateException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Required by the binary serializer to rebuild the exception, for example when it crosses
        /// an application domain boundary, which is why the class is marked Serializable.
        /// </summary>
        protected WrongNetworkStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion
    }
}
