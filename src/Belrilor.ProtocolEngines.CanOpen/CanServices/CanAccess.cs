/*
 * Wraps one CAN line manager so that many message queues can share it: callers send frames through
 * the manager's writer, and received data frames are routed to queues. A receive thread started by
 * the internal constructor loops over ReceiveMessages, and SendMessage drains the reader the same
 * way right after each write. Queues get frames in two ways: registered (buffered) queues get
 * every data frame, and subscribed queues get only frames whose CanId they asked for. While one
 * queue holds the exclusive lock, only that queue may send, and only it gets subscribed frames.
 * State is guarded by syncObject, exclusiveSync and the messageQueues list itself, which also
 * guards the buffered list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
    /// <summary>Class that encapsulates an CAN access.</summary>
    public class CanAccess
    {
        /// <summary>
        /// Guards the disposed flag and the line manager for public and internal calls; the receive
        /// thread never takes it.
        /// </summary>
        private object syncObject;
        /// <summary>
        /// Guards isLocked and lockingMessageQueue; it is always taken inside syncObject or inside
        /// the messageQueues lock, never the other way round.
        /// </summary>
        private object exclusiveSync;
        private bool isDisposed;

        /// <summary>
        /// Line manager that owns the hardware line, the message reader and writer and the bitrate
        /// and mode settings; it is null after Dispose.
        /// </summary>
        private CanLines.CanLineManager canController;

        /// <summary>
        /// Background reader that calls ReceiveMessages in a loop until Dispose aborts it.
        /// </summary>
        private System.Threading.Thread receiveThread;
        /// <summary>
        /// Maps each CanId to the queues subscribed to it; the list object is also the lock for
        /// both queue collections and for each receive pass.
        /// </summary>
        private SortedList<CanId, System.Collections.Generic.List<MessageQueue>> messageQueues;
        /// <summary>
        /// Queues that get every received data frame, whatever its id and whatever the exclusive
        /// state.
        /// </summary>
        private System.Collections.Generic.List<MessageQueue> bufferedMessageQueues;

        /// <summary>
        /// True while one queue holds exclusive access; set by LockExclusive and cleared only by
        /// UnlockExclusive with that same queue.
        /// </summary>
        private bool isLocked;
        /// <summary>
        /// The queue that holds exclusive access, or null when no lock is held.
        /// </summary>
        private MessageQueue lockingMessageQueue;

        #region properties

        /// <summary>Gets or sets the connection state status of the CAN controller.</summary>
        /// <value><i>true</i> if the CAN controller is connected, <i>false</i> otherwise.</value>
        public virtual bool Connected {

            // Reports false while exclusive access is held by any queue, even if the line is
            // running; for example, a running line with isLocked true still reads as not
            // connected.
            get {
                lock (syncObject) {
                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    lock (exclusiveSync) {
                        if (this.isLocked) {
                            return false;
                        }
                    }

                    return canController.IsLineRunning;
                }
            }

            // Setting true or false starts or stops the line through the manager; exclusive access
            // does not affect the setter.
            set {
                lock (syncObject) {
                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    this.canController.IsLineRunning = value;
                }
            }
        }

        /// <summary>Gets the error overrun status of the CAN controller.</summary>
        /// <value><i>true</i> if a data overrun error was detected, <i>false</i> otherwise.</value>
        public virtual bool HasErrorOverrun {
            get {
                lock (syncObject) {

                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    return this.canController.Overrun;
                }
            }
        }

        /// <summary>Gets a value indicating whether a baudrate is configured.</summary>
        /// <value><i>true</i> if a baudrate is configured, <i>false</i> otherwise.</value>
        public virtual bool IsConfigured {
            get {
                // Reads the manager directly, without the syncObject lock or the disposed check
                // that the other properties use.
                return this.canController.HasVciDevice;
            }
        }

        /// <summary>Gets or sets the current baudrate of the CAN controller in bit/sec.</summary>
        /// <value>The CAN controller baudrate in bit/sec.</value>
        public virtual CanBitrate Bitrate {
            get {
                lock (syncObject) {
                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    return this.canController.Bitrate;
                }
            }

            set {
                lock (syncObject) {
                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    this.canController.Bitrate = value;
                }
            }
        }

        /// <summary>Gets or sets the current operating mode of the CAN controller.</summary>
        /// <value>The CAN controller operating mode.</value>
        public virtual CanOperatingModes OperatingMode {
            get {
                lock (syncObject) {
                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    return this.canController.OperatingMode;
                }
            }

            set {
                lock (syncObject) {

                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    this.canController.OperatingMode = value;
                }
            }
        }

        /// <summary>
        /// Returns the exclusive flag under syncObject only, without also taking exclusiveSync as
        /// IsExclusiveHeld does.
        /// </summary>
        public virtual bool Exclusive {
            get {
                lock (syncObject) {
                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    return this.isLocked;
                }
            }
        }

        /// <summary>
        /// Same result as Exclusive, but reads the flag under both locks, in the syncObject then
        /// exclusiveSync order used everywhere else.
        /// </summary>
        internal bool IsExclusiveHeld()
        {
            lock (syncObject) {
                if (this.isDisposed) {
                    throw new ObjectDisposedException(this.ToString());
                }

                lock (exclusiveSync) {
                    return this.isLocked;
                }
            }
        }

        /// <summary>Gets the current CAN controller.</summary>
        /// <value>The selected <b>Controller</b> object.</value>
        public virtual Controller Controller {
            get {
                lock (syncObject) {
                    if (this.isDisposed) {
                        throw new ObjectDisposedException(this.ToString());
                    }

                    return (Controller)this.canController.ActiveController;
                }
            }
        }

        /// <summary>Gets a collection of all available controller.</summary>
        /// <value>An instance of the <b>ControllerCollection</b>.</value>
        public virtual ControllerCollection AvailableControllers {
            get {
                // Like IsConfigured, this goes straight to the manager with no lock and no
                // disposed check.
                return (ControllerCollection)this.canController.Controllers;
            }
        }

        #endregion

        /// <summary>
        /// Creates only the two lock objects; the manager, the queue collections and the receive
        /// thread stay null, so the members that use them need a derived class to supply them.
        /// </summary>
        protected CanAccess()
        {
            this.syncObject = new object();
            this.exclusiveSync = new object();
        }

        /// <summary>
        /// Builds the line manager with the given control, bitrate and mode, then starts the
        /// receive thread at once, so frames may be read before any queue exists; such frames are
        /// dropped because no queue is listed.
        /// </summary>
        internal CanAccess(System.Windows.Forms.Control control, CanBitrate bitrate, CanOperatingModes operatingMode)
        {
            this.syncObject = new object();
            this.exclusiveSync = new object();
            this.canController = new CanLines.CanLineManager(control, bitrate, operatingMode);

            this.messageQueues = new SortedList<CanId, System.Collections.Generic.List<MessageQueue>>();
            this.bufferedMessageQueues = new System.Collections.Generic.List<MessageQueue>();

            this.receiveThread = new System.Threading.Thread(new System.Threading.ThreadStart(ReceiveThreadFunction));
            receiveThread.Start();
        }

        #region public methods

        /// <summary>
        /// Tears down in a set order: mark disposed, stop the receive thread, release the manager,
        /// then clear the queue collections. A second call finds the flag set and does nothing.
        /// </summary>
        internal virtual void Dispose()
        {
            lock (syncObject)
            {
                if (!this.isDisposed)
                {
                    // Set first, while syncObject is held, so every guarded member that runs later
                    // either throws ObjectDisposedException or returns at once.
                    this.isDisposed = true;

                    try
                    {
                        // Aborting raises ThreadAbortException in the receive loop, whose
                        // catch-all lets the thread end. ThreadStateException from the thread's
                        // state is ignored here. The thread has ended before the controller and
                        // the queue lists it reads are released.
                        this.receiveThread.Abort();
                        this.receiveThread.Join();
                    }
                    catch (System.Threading.ThreadStateException)
                    {
                    }

                    this.canController.ReleaseResources();
                    this.canController = null;

                    this.receiveThread = null;
                    this.messageQueues.Clear();
                    this.messageQueues = null;

                    this.bufferedMessageQueues.Clear();
                    this.bufferedMessageQueues = null;

                    this.lockingMessageQueue = null;

                    GC.SuppressFinalize(this);
                }
            }
        }

        /// <summary>Creates a message queue for received messages.</summary>
        /// <returns>An instance of a <b>MessageQueue</b>.</returns>
        public virtual MessageQueue CreateMessageQueue()
        {
            // The disposed check runs under the lock, but the queue is built after the lock is
            // released.
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
            }

            return new MessageQueue(this);
        }

        /// <summary>Locks a specific CAN controller.</summary>
        /// <param name="controller">A <b>Controller</b> object.</param>
        /// <returns><i>true</i> if lock was successful, <i>false</i> otherwise.</returns>
        public virtual bool LockController(Controller controller)
        {
            // Only the disposed check is locked; attaching the controller runs outside syncObject.
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
            }

            return this.canController.AttachController(controller);
        }

        /// <summary>Unlocks a previously locked CAN controller.</summary>
        public virtual void UnlockController()
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
            }

            // Like LockController, the detach runs outside syncObject once the disposed check
            // passes.
            this.canController.DetachController();
        }

        /// <summary>Selects a previously locked CAN controller.</summary>
        public virtual void SelectLockedController()
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
            }

            this.canController.ConnectControl();
        }

        /// <summary>Seaches for the current baudrate.</summary>
        /// <returns>The current baudrate in bit/sec or <i>null</i> if the baudrate was not found.</returns>
        public virtual CanBitrate SearchBitrate()
        {
            // Unlike the controller methods, detection runs while syncObject is held, so every
            // other guarded call waits until it ends.
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                return this.canController.DetectBitrate();
            }
        }

        #endregion

        /// <summary>
        /// Sends one frame on behalf of a queue and then drains incoming frames. After Dispose it
        /// returns silently instead of throwing. Order of checks: null queue, exclusive access held
        /// by another queue, line not running.
        /// </summary>
        internal void SendMessage(CanMessage message, MessageQueue queue)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    return;
                }

                if (queue == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(436), ResourceLoading.ResourceLoader.ReadEncodedString(452));
                }

                lock (exclusiveSync)
                {
                    if (this.isLocked && queue != this.lockingMessageQueue)
                    {
                        throw new ExclusiveAccessException(ResourceLoading.ResourceLoader.ReadEncodedString(502));
                    }
                }

                if (!this.canController.IsLineRunning)
                {
                    throw new DisconnectedException(ResourceLoading.ResourceLoader.ReadEncodedString(612));
                }

                // Counts retries. The first write plus at most 100 retries, each after about 1 ms,
                // give roughly 100 ms or more before CanAccessException; for example, a writer
                // that stays full throws when the counter reaches 100.
                int timeoutCounter = 0;
                bool retVal = this.canController.MessageWriter.SendMessage(TypeConverters.CanTypeConverter.ToVci3Message(message));

                // Yields the rest of the time slice once after the first attempt, before any
                // retry.
                System.Threading.Thread.Sleep(0);

                while (!retVal)
                {
                    if (timeoutCounter == 100)
                    {
                        throw new CanAccessException(ResourceLoading.ResourceLoader.ReadEncodedString(664));
                    }

                    timeoutCounter++;

                    System.Threading.Thread.Sleep(1);
                    retVal = this.canController.MessageWriter.SendMessage(TypeConverters.CanTypeConverter.ToVci3Message(message));
                }

                // Reads pending frames right after sending, still inside syncObject, so replies
                // can reach queues without waiting for the receive thread's next pass.
                this.ReceiveMessages();
            }
        }


        /// <summary>
        /// Adds the queue to the list for each given id, creating the list on first use. A queue
        /// already listed for an id is not added again, so repeated or duplicate ids are harmless;
        /// an empty array changes nothing.
        /// </summary>
        internal void SubscribeQueue(MessageQueue queue, CanId[] canIds)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    return;
                }

                if (queue == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(694), ResourceLoading.ResourceLoader.ReadEncodedString(722));
                }

                if (canIds == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(784), ResourceLoading.ResourceLoader.ReadEncodedString(800));
                }

                foreach (CanId canId in canIds)
                {
                    List<MessageQueue> list;

                    // The messageQueues lock is taken once for each id, so a receive pass may run
                    // between two ids of the same call.
                    lock (this.messageQueues) {
                        if (!this.messageQueues.ContainsKey(canId))
                        {
                            list = new List<MessageQueue>();
                            list.Add(queue);

                            this.messageQueues[canId] = list;
                        }
                        else
                        {
                            list = this.messageQueues[canId];

                            if (!list.Contains(queue))
                            {
                                list.Add(queue);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the queue from each given id's list; ids that are not subscribed are skipped. A
        /// list that becomes empty stays in the map, and a frame with that id then reaches no
        /// queue.
        /// </summary>
        internal void UnsubscribeQueue(MessageQueue queue, CanId[] canIds)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    return;
                }

                if (queue == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(850), ResourceLoading.ResourceLoader.ReadEncodedString(878));
                }

                if (canIds == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(940), ResourceLoading.ResourceLoader.ReadEncodedString(956));
                }

                List<MessageQueue> list;

                foreach (CanId canId in canIds)
                {
                    lock (this.messageQueues) {
                        if (this.messageQueues.ContainsKey(canId))
                        {
                            list = this.messageQueues[canId];

                            if (list.Contains(queue))
                            {
                                list.Remove(queue);
                            }
                     
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks every subscription list by index and removes the queue from each one. Keys are
        /// never removed here, so the count stays the same during the loop. Registered (buffered)
        /// membership is left alone; UnregisterQueue handles that.
        /// </summary>
        internal void RemoveQueueFromAll(MessageQueue queue)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    return;
                }

                if (queue == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(1006), ResourceLoading.ResourceLoader.ReadEncodedString(1034));
                }

                lock (this.messageQueues) {
                    for (int iCount = 0; iCount < this.messageQueues.Count; iCount++)
                    {
                        System.Collections.Generic.List<MessageQueue> Mq;
                        Mq = this.messageQueues.Values[iCount];
                        if (Mq.Contains(queue))
                        {
                            Mq.Remove(queue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives one queue exclusive access. It throws if any queue already holds it, including the
        /// same queue, so calls do not nest.
        /// </summary>
        internal void LockExclusive(MessageQueue queue)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                if (queue == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(1096), ResourceLoading.ResourceLoader.ReadEncodedString(1128));
                }

                lock (exclusiveSync)
                {
                    if (this.isLocked)
                    {
                        throw new ExclusiveAccessException(ResourceLoading.ResourceLoader.ReadEncodedString(1196));
                    }

                    this.lockingMessageQueue = queue;
                    this.isLocked = true;
                }
            }
        }

        /// <summary>
        /// Clears exclusive access only for the queue that holds it; another queue gets
        /// ExclusiveAccessException. It does nothing when no lock is held or after Dispose.
        /// </summary>
        internal void UnlockExclusive(MessageQueue queue)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    return;
                }

                lock (exclusiveSync)
                {
                    if (this.isLocked)
                    {
                        if (queue == this.lockingMessageQueue)
                        {
                            this.isLocked = false;
                            this.lockingMessageQueue = null;
                        }
                        else
                        {
                            throw new ExclusiveAccessException(ResourceLoading.ResourceLoader.ReadEncodedString(1322));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the queue once to the receive-all list. The messageQueues lock is used so the list
        /// does not change while HandleReceivedMessage is walking it.
        /// </summary>
        internal void RegisterQueue(MessageQueue queue)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    return;
                }

                if (queue == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(1438), ResourceLoading.ResourceLoader.ReadEncodedString(1452));
                }

                lock (this.messageQueues)
                {
                    if (!this.bufferedMessageQueues.Contains(queue))
                    {
                        this.bufferedMessageQueues.Add(queue);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the queue from the receive-all list under the same messageQueues lock that the
        /// receive pass holds.
        /// </summary>
        internal void UnregisterQueue(MessageQueue queue)
        {
            lock (syncObject)
            {
                if (this.isDisposed)
                {
                    return;
                }

                if (queue == null)
                {
                    throw new ArgumentNullException(ResourceLoading.ResourceLoader.ReadEncodedString(1500), ResourceLoading.ResourceLoader.ReadEncodedString(1514));
                }

                lock (this.messageQueues)
                {
                    if (this.bufferedMessageQueues.Contains(queue))
                    {
                        this.bufferedMessageQueues.Remove(queue);
                    }
                }
            }
        }
        #region private methods

        /// <summary>
        /// Endless receive loop with no exit condition of its own. It ends only when an exception
        /// leaves the loop, such as the abort raised by Dispose, which the empty catch swallows.
        /// </summary>
        private void ReceiveThreadFunction()
        {
            byte watchdogCounter = 0;

            try
            {
                while (true)
                {
                    // Counts passes so the thread sleeps 1 ms on every fourth pass. From 0 the
                    // counter goes 1, 2, 3; on the next check 3+1 is divisible by 4, so it resets
                    // to 0 and sleeps. The other three passes run back to back.
                    if ((watchdogCounter + 1) % 4 == 0)
                    {
                        watchdogCounter = 0;

                        System.Threading.Thread.Sleep(1);
                    }
                    else
                    {
                        watchdogCounter++;
                    }

                    ReceiveMessages();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads at most 50 frames per call and stops early when the reader reports none. It is
        /// called both by the receive thread and by SendMessage, so the two locks serialize those
        /// callers. The lock order is messageQueues, then the manager's SyncRoot, then
        /// exclusiveSync inside delivery.
        /// </summary>
        internal void ReceiveMessages()
        {
            lock (this.messageQueues) {
                lock (this.canController.SyncRoot) {
                    Belrilor.Vci3.Bal.Can.CanMessage message;

                    // No reader means nothing to poll, and the call returns without reading.
                    if (this.canController.MessageReader != null)
                    {
                        bool received = true;

                        for (int i = 0; i < 50 && received; i++)
                        {
                            received = ((Belrilor.Vci3.Bal.Can.ICanMessageReader)this.canController.MessageReader).ReadMessage(out message);

                            if (received)
                            {
                                this.HandleReceivedMessage(message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delivers one received frame; only data frames are used, and every other frame type is
        /// dropped.
        /// </summary>
        private void HandleReceivedMessage(Belrilor.Vci3.Bal.Can.CanMessage message )
        {
            CanMessage transmitMessage;

            List<MessageQueue> list;

            if (message.FrameType == Belrilor.Vci3.Bal.Can.CanMsgFrameType.Data)
            {

                try {
                    // The converted message is used only to look up the CanId; a frame the
                    // converter rejects with ArgumentOutOfRangeException reaches no queue at all.
                    transmitMessage = TypeConverters.CanTypeConverter.ToProtocolMessage(message);
                }catch (ArgumentOutOfRangeException) {
                    
                    return;      
                }
                
                // Registered queues get every data frame, even while another queue holds exclusive
                // access. The frame is converted again for each queue, not shared from
                // transmitMessage.
                foreach (MessageQueue queue in this.bufferedMessageQueues) {
                    queue.AddMessage(TypeConverters.CanTypeConverter.ToProtocolMessage(message));
                }

                if (this.messageQueues.ContainsKey(transmitMessage.CanId))
                {
                    list = this.messageQueues[transmitMessage.CanId];

                    // Subscribed queues for this id get the frame in list order. While exclusive
                    // access is held, only the locking queue among them receives it.
                    foreach (MessageQueue queue in list) {
                        lock (exclusiveSync) {
                            if (this.isLocked) {
                                if (queue != this.lockingMessageQueue) {
                                    continue;
                                }
                            }

                            queue.AddMessage(TypeConverters.CanTypeConverter.ToProtocolMessage(message));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a text form of an outgoing frame's data bytes, with a separator between bytes.
        /// Because of the Conditional attribute, calls to it are removed from builds that do not
        /// define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        private static void HelpTransmitMessage(CanMessage message)
        {
            string data = "";

            // DataLength bounds the loop, and GetData is called again for each byte.
            for (int iCount = 0; iCount < message.DataLength; iCount++) {
                if (iCount > 0)
                {
                    data += ResourceLoading.ResourceLoader.ReadEncodedString(1562);
                }
                data += message.GetData()[iCount].ToString(ResourceLoading.ResourceLoader.ReadEncodedString(1568));
            }
        }

        /// <summary>
        /// Debug-only counterpart for received frames; it reads bytes through the message indexer
        /// instead of GetData.
        /// </summary>
        [Conditional("DEBUG")]
        private static void HelpReceiveMessage(Belrilor.Vci3.Bal.Can.CanMessage message)
        {
            string data = "";

            // Loops over DataLength bytes and puts the separator before each byte after the first,
            // so a frame with zero length gives an empty string.
            for (int iCount = 0; iCount < message.DataLength; iCount++) {
                if (iCount > 0)
                {
                    data += ResourceLoading.ResourceLoader.ReadEncodedString(1576);
                }
                data += message[iCount].ToString(ResourceLoading.ResourceLoader.ReadEncodedString(1582));
            }
        }

        #endregion
    }
}
