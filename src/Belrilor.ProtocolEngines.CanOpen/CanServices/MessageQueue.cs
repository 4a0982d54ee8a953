using System;
using System.Collections.Generic;

namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
    /// <summary>
    /// A queue of the messages received for the CAN identifiers it has enabled; it also sends
    /// messages through its CAN access.
    /// </summary>
    public class MessageQueue : IDisposable
    {
        private object syncObject;
        private CanAccess canAccess;
        private Queue<CanMessage> messages;
        private bool isDisposed;

        internal MessageQueue(CanAccess canAccess)
        {
            this.syncObject = new object();
            this.canAccess = canAccess;
            this.messages = new Queue<CanMessage>();
        }

        /// <summary>Gets the number of received messages waiting in the queue.</summary>
        public virtual int Count
        {
            get
            {
                lock (syncObject)
                {
                    if (this.isDisposed)
                    {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    return this.messages.Count;
                }
            }
        }

        /// <summary>Sends a message on the CAN bus.</summary>
        /// <param name="message">The message to send.</param>
        public virtual void WriteCanMessage(CanMessage message)
        {
            this.GetCanAccess().SendMessage(message, this);
        }

        /// <summary>Takes the oldest received message out of the queue.</summary>
        /// <returns>The message.</returns>
        /// <exception cref="InvalidOperationException">If the queue is empty.</exception>
        public virtual CanMessage ReadCanMessage()
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                return this.messages.Dequeue();
            }
        }

        /// <summary>Takes the oldest received message out of the queue, if there is one.</summary>
        /// <param name="message">The message, or an empty one.</param>
        /// <returns><i>true</i> if a message was read, <i>false</i> if the queue is empty.</returns>
        public virtual bool ReadCanMessage(out CanMessage message)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                if (this.messages.Count > 0)
                {
                    message = this.messages.Dequeue();
                    return true;
                }
            }

            message = new CanMessage();
            return false;
        }

        /// <summary>Receives the messages with the given CAN identifiers from now on.</summary>
        public virtual void EnableCanIds(CanId[] canIds)
        {
            this.GetCanAccess().SubscribeQueue(this, canIds);
        }

        /// <summary>Stops receiving the messages with the given CAN identifiers.</summary>
        public virtual void DisableCanIds(CanId[] canIds)
        {
            this.GetCanAccess().UnsubscribeQueue(this, canIds);
        }

        /// <summary>Leaves every CAN identifier and drops the waiting messages.</summary>
        public virtual void Dispose()
        {
            CanAccess access;

            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    return;
                }

                this.isDisposed = true;
                this.messages.Clear();
                access = this.canAccess;
                this.canAccess = null;
            }

            // The CAN access is called outside the queue's lock, because its receive path adds
            // messages under its own locks.
            access.RemoveQueueFromAll(this);
        }

        internal void AddMessage(CanMessage message)
        {
            lock (syncObject)
            {
                if (!this.isDisposed)
                {
                    this.messages.Enqueue(message);
                }
            }
        }

        private CanAccess GetCanAccess()
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                return this.canAccess;
            }
        }
    }
}
