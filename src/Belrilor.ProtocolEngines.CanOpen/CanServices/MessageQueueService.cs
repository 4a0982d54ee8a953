using System;

namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
    /// <summary>
    /// Base of the services that hold a message queue of the CAN access until they are disposed.
    /// </summary>
    public abstract class MessageQueueService : IDisposable
    {
        /// <summary>
        /// The service's queue; null once the service is disposed.
        /// </summary>
        internal MessageQueue messageQueue;

        internal MessageQueueService(CanAccess canAccess)
        {
            messageQueue = canAccess.CreateMessageQueue();
        }

        /// <summary>
        /// Releases the message queue.
        /// </summary>
        public virtual void Dispose()
        {
            if (messageQueue != null)
            {
                messageQueue.Dispose();
                messageQueue = null;
            }
        }
    }
}
