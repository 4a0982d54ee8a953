namespace Belrilor.ProtocolEngines.CanOpen.PdoServices
{
    using System;
    using System.Collections;
    using System.Threading;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Belrilor.ProtocolEngines.CanOpen.CanServices;

    /// <summary>
    /// Represents a producer/consumer for PDOs according to DS-301.
    /// </summary>
    public class PdoProducerConsumer : IDisposable
    {
        /// <summary>
        /// Serializes the public operations and Dispose; the reception thread never takes this lock
        /// and locks only m_PdoTable.
        /// </summary>
        private object SyncRoot = new object();
        private CanAccess m_CanAccess;
        /// <summary>
        /// Maps a CanId to the latest data of a registered PDO; the array length is the registered
        /// length in bytes.
        /// </summary>
        private SortedList m_PdoTable;
        private Thread m_PdoThread;
        private MessageQueue m_Queue;
        private EventHandler<PdoEventArgs> m_PdoReceived;
        private Control m_Control;
        private bool m_IsDisposed;


        /// <summary>
        /// Protected against external reference
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PdoProducerConsumer()
        {
        }


        /// <summary>
        /// Constructs a <c>PdoProducerConsumer</c> object.
        /// </summary>
        /// <param name="canAccess">
        /// An initialized and running CAN access component.
        /// </param>
        /// <param name="control">
        /// Instance of class Control for synchronizing the method calls on the main thread.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Specified <c>CanAccess</c> is null.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PdoProducerConsumer(CanAccess canAccess, Control control)
        {
            // check if arguments are valid
            if (canAccess == null)
            {
                throw new ArgumentNullException("canAccess", "Can access is null.");
            }

            // set member variables
            m_CanAccess = canAccess;
            m_Control = control;
           
            // initialize member variables
            m_PdoTable = new SortedList();
            // Queue through which PDOs are sent and received; RegisterPdo and DeregisterPdo enable
            // and disable its identifiers.
            m_Queue = (MessageQueue)(m_CanAccess.CreateMessageQueue());

            // start reception thread
            ThreadStart start = new ThreadStart(ProcessMessages);
            m_PdoThread = new Thread(start);
            // The thread is not a background thread, so it keeps the process alive until Dispose
            // aborts it.
            m_PdoThread.Start();
        }


        /// <summary>
        /// Occurs after one of the PDOs has been received.
        /// </summary>
        public event EventHandler<PdoEventArgs> PdoReceived
        {
            // Synchronized locks the instance itself, not SyncRoot, so subscribing never waits for
            // a send or register call.
            [MethodImpl(MethodImplOptions.Synchronized|MethodImplOptions.NoInlining)]
            add { m_PdoReceived += value; }
            [MethodImpl(MethodImplOptions.Synchronized|MethodImplOptions.NoInlining)]
            remove { m_PdoReceived -= value; }
        }


        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            lock (SyncRoot)
            {
                // An object can be disposed multiple times, for example due to
                // application shutdown
                if (m_IsDisposed == false)
                {
                    m_IsDisposed = true;

                    // stop reception thread
                    try
                    {
                        // Abort is called while SyncRoot is held; the reception thread never takes
                        // SyncRoot, so this cannot deadlock on it. A PdoReceived handler that runs
                        // on the reception thread and disposes is not aborted; that thread ends its
                        // loops when it sees m_IsDisposed and the released queue.
                        if (Thread.CurrentThread != m_PdoThread)
                        {
                            m_PdoThread.Abort();
                            m_PdoThread.Join();
                        }
                    }
                    // ignore if thread is already stopped
                    catch (ThreadStateException)
                    {
                    }

                    // delete all elements in table
                    m_PdoTable.Clear();
                    // The table is cleared and set to null only after the reception thread has
                    // ended, so it never reads the released table or queue.
                    m_PdoTable = null;

                    if (m_Queue != null)
                    {
                        m_Queue.Dispose();
                        m_Queue = null;
                    }

                    m_CanAccess = null;
                    m_Control = null;

                    GC.SuppressFinalize(this);
                }
            }
        }


        /// <summary>
        /// Requests a PDO.
        /// </summary>
        /// <param name="canId">
        /// The message identifier of the PDO.
        /// </param>
        /// <exception cref="ObjectDisposedException">
        /// Instance has already been disposed.
        /// </exception>
        /// <exception cref="PdoException">
        /// Specified message identifier is not registered.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RequestPdo(CanId canId)
        {
            lock (SyncRoot)
            {
                byte[] data;

                if (m_IsDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }

                lock (m_PdoTable)
                {
                    // A registered PDO always has an array here, so null means the identifier was
                    // never registered or has been deregistered.
                    data = (byte[])m_PdoTable[canId];
                }

                if (data != null)
                {
                    CanMessage canMessage = new CanMessage();
                    canMessage.CanId = canId;
                    // The remote request carries no data but states the registered length, e.g. a
                    // PDO registered with 12 bits requests 2 bytes.
                    canMessage.DataLength = (byte)(data.Length);
                    canMessage.RemoteTransmissionRequest = true;
                    // With self reception the request also comes back to the reception thread,
                    // which skips remote requests.
                    canMessage.SelfReceptionRequest = true;

                    m_Queue.WriteCanMessage(canMessage);
                }
                else
                {
                    // tried to access a PDO that was not registered yet
                    throw new PdoException("Specified message identifier is not registered");
                }
            }
        }


        /// <summary>
        /// Writes a PDO.
        /// </summary>
        /// <param name="canId">
        /// The message identifier of the PDO.
        /// </param>
        /// <param name="data">
        /// Data to write.
        /// </param>
        /// <exception cref="ObjectDisposedException">
        /// Instance has already been disposed.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void WritePdo(CanId canId, byte[] data)
        {
            lock (SyncRoot)
            {
                if (m_IsDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
                else
                {
                    CanMessage canMessage = new CanMessage();

                    // The data is not checked against a registered length, and the identifier need
                    // not be registered; a registered identifier also gets its own frame back
                    // through self reception.
                    canMessage.SetData(data);
                    canMessage.CanId = canId;
                    canMessage.SelfReceptionRequest = true;

                    m_Queue.WriteCanMessage(canMessage);
                }
            }
        }


        /// <summary>
        /// Reads a PDO.
        /// </summary>
        /// <param name="canId">
        /// The message identifier of the PDO to read.
        /// </param>
        /// <returns>
        /// Data of the PDO that triggered one of the  <see cref="Belrilor.ProtocolEngines.CanOpen.PdoServices.PdoProducerConsumer">PdoProducerConsumer</see> events.
        /// </returns>
        /// <exception cref="PdoException">
        /// Specified message identifier is not associated with any PDO.
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// Instance has already been disposed.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] ReadPdo(CanId canId)
        {
            lock (SyncRoot)
            {
                if (m_IsDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }

                lock (m_PdoTable)
                {
                    // Returns the stored array itself, not a copy, or null when the identifier is
                    // not registered; the reception thread overwrites it in place.
                    return (byte[])m_PdoTable[canId];
                }
            }
        }


        /// <summary>
        /// Registers a PDO.
        /// </summary>
        /// <param name="canId">
        /// The message identifier of the PDO.
        /// </param>
        /// <param name="length">
        /// The length of the PDO in bits.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Specified length is out of range.
        /// </exception>
        /// <exception cref="ObjectDisposedException">
        /// Instance has already been disposed.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RegisterPdo(CanId canId, Int16 length)
        {
            Int16 numberOfBytes;

            lock (SyncRoot)
            {
                if (m_IsDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }

                // check length is valid
                if ((length < 0) || (length > 64))
                {
                    // A CAN frame carries at most 8 bytes, so 64 bits is the upper limit; zero is
                    // allowed and gives an empty array.
                    throw new ArgumentOutOfRangeException("length", "Length is out of range.");
                }

                // calculate number of bytes from length order round upwards
                if (0 != (length % 8))
                {
                    // Rounds up to whole bytes, e.g. 12 bits gives 12 / 8 + 1 = 2 bytes, while 16
                    // bits gives exactly 2.
                    numberOfBytes = (Int16)(length / 8 + 1);
                }
                else
                {
                    numberOfBytes = (Int16)(length / 8);
                }

                // Add new PDO to table
                lock (m_PdoTable)
                {
                    // Registering the same identifier again replaces its array with a zeroed one
                    // of the new length, discarding the last received data.
                    m_PdoTable[canId] = new byte[numberOfBytes];
                }

                // enable message identifier
                CanId[] canIds = { canId };
                // The identifier is enabled only after the table entry exists, so a message
                // accepted by the queue always finds its array.
                m_Queue.EnableCanIds(canIds);
            }
        }


        /// <summary>
        /// Deregisters a PDO.
        /// </summary>
        /// <param name="canId">
        /// The message identifier of the PDO.
        /// </param>
        /// <exception cref="ObjectDisposedException">
        /// Instance has already been disposed.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DeregisterPdo(CanId canId)
        {
            lock (SyncRoot)
            {
                if (m_IsDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }

                // disable message identifier
                CanId[] canIds = { canId };
                // The identifier is disabled before its entry is removed, so fewer unregistered
                // messages reach the table lookup; any that still arrive are skipped.
                m_Queue.DisableCanIds(canIds);

                lock (m_PdoTable)
                {
                    m_PdoTable.Remove(canId);
                }
            }
        }


        /// <summary>
        /// Protected against external access
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessMessages()
        {
            // Ends only after a PdoReceived handler on this thread has disposed the instance;
            // otherwise Dispose aborts the thread.
            while (m_Queue != null)
            {
                // Determine whether a message has been received before 
                // any processing is done. This is required for determining
                // whether the thread shall sleep afterwards. If this counting
                // would be done after a message has been read, then not
                // receiving a message would not be identified correctly, because
                // it would have been read already.
                // Check count out of lock because also count is thread safe
                if (0 == m_Queue.Count)
                {
                    // sleep to save processing power
                    Thread.Sleep(10);
                }

                // process all available messages
                while ((m_IsDisposed == false) && (m_Queue.Count > 0))
                {
                    // Remote requests, including those sent by RequestPdo and returned by self
                    // reception, are read and dropped.
                    CanMessage message = m_Queue.ReadCanMessage();

                    if (message.RemoteTransmissionRequest == false)
                    {
                        bool isAvailable;
                        byte[] received = message.GetData();

                        lock (m_PdoTable)
                        {
                            byte[] data = (byte[])m_PdoTable[message.CanId];

                            if (data != null)
                            {
                                // Copies the received bytes into the stored array in place, so
                                // callers of ReadPdo holding that array see the update.
                                Array.Copy(received, data, Math.Min(data.Length, received.Length));
                                isAvailable = true;
                            }
                            else
                            {
                                isAvailable = false;
                            }
                        }

                        if (isAvailable)
                        {
                            // create temporary variable to be threadsafe
                            EventHandler<PdoEventArgs> tmpEventHandler = m_PdoReceived;
                            if (tmpEventHandler != null)
                            {
                                if (m_Control != null && m_Control.InvokeRequired)
                                {
                                    // BeginInvoke does not wait, so this thread keeps reading
                                    // while the handler runs later on the UI thread.
                                    m_Control.BeginInvoke(tmpEventHandler, this, new PdoEventArgs(message.CanId, received));
                                }
                                else
                                {
                                    // Without a control, or when already on its thread, handlers
                                    // run on the reception thread and delay further reception
                                    // until they return.
                                    tmpEventHandler(this, new PdoEventArgs(message.CanId, received));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
