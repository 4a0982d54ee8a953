/*
 * Supervises CANopen node guarding and heartbeat for remote nodes. It keeps one entry per node,
 * keyed by the heartbeat COB-ID plus the node id, and reads the matching frames from a message
 * queue. A 1-period timer callback drains that queue, updates each entry's state and toggle bit,
 * and counts down the producer, consumer and lifetime counters once per tick. On a guarding entry
 * the producer counter sends a remote request when it expires, and an expired consumer counter
 * resets the entry. Changes are queued per list index and raised afterwards as ListChanged on the
 * collection and as StateChanged, marshalled through the optional UI control.
 */
using Callbacks;
using Core;
using Belrilor.ProtocolEngines.CanOpen.CanServices;
using MultimediaTimers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ThreadWorkers;

namespace Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices
{
    /// <summary>
    /// Manages the error control (node guarding and heartbeat) of devices at the master.
    /// </summary>
    public class NmtErrorControlMaster : IDisposable
    {
        /// <summary>
        /// Serializes the public setters, the collection getter and Dispose; the timer callback
        /// does not take it and locks m_entries instead.
        /// </summary>
        object m_syncRoot;

        private MessageQueue m_messageQueue;
        /// <summary>
        /// Sorted by CAN id, so a key's position here is the index used in the ListChanged events
        /// and as the key of m_beginInvokes.
        /// </summary>
        private SortedList<CanId, NmtErrorControlEntry> m_entries;
        private CanAccess m_canAccess;
        private Control m_uiControl;
        /// <summary>
        /// Either a MultimediaTimer or a WorkerThread, both driving HandleMessageTimeout.
        /// </summary>
        private ManagedBase m_swTimer;
        private NmtErrorControlCollection m_nmtCollection;
        /// <summary>
        /// Change events waiting to be raised, keyed by entry index; a key already present blocks
        /// later snapshots of that entry until the queue is drained.
        /// </summary>
        private SortedList<int, NmtErrorControlEntry> m_beginInvokes;
        private bool m_isDisposed;


        /// <summary>
        /// Gets the collection containing all master error control settings.
        /// </summary>
        public virtual NmtErrorControlCollection NmtErrorControlEntries
        {
            get
            {
                // The lock orders this read against Dispose, so a caller gets either the
                // collection or an ObjectDisposedException.
                lock (m_syncRoot)
                {
                    if (m_isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                    else
                    {
                        return m_nmtCollection;
                    }
                }
            }
        }


        /// <summary>
        /// Event indicating change of the node administration of a CAN node.
        /// </summary>
        public event EventHandler<NmtErrorControlEventArgs> StateChanged;


        /// <summary>
        /// Initializes a new instance of the Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster class.
        /// </summary>
        protected NmtErrorControlMaster()
        {
            // Only the lock object is created here; the other fields remain null.
            m_syncRoot = new object();
        }


        /// <summary>
        /// Initializes a new instance of the Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster class.
        /// </summary>
        /// <param name="canAccess">The BELRILOR CAN access.</param>
        /// <param name="control">The control, which is used to synchronize the events.</param>
        internal NmtErrorControlMaster(CanAccess canAccess, Control control)
        {
            m_syncRoot = new object();

            if (canAccess == null)
            {
                throw new ArgumentNullException("canAccess", "Argument must to be unequal to null !");
            }
            else
            {
                m_canAccess = canAccess;
            }

            // A null control is allowed; events are then raised directly on the calling thread.
            m_uiControl = control;
            m_entries = new SortedList<CanId, NmtErrorControlEntry>();
            // The queue is created without any enabled ids; SetNodeGuarding and SetHeartbeat
            // enable one id per node.
            m_messageQueue = (MessageQueue)m_canAccess.CreateMessageQueue();
            // The collection shares the live entry list, so changes made here are visible through
            // NmtErrorControlEntries.
            m_nmtCollection = new NmtErrorControlCollection(m_entries, m_uiControl);
            m_beginInvokes = new SortedList<int, NmtErrorControlEntry>();

            try
            {
                // Every tick decrements each countdown by one, so the countdown values are
                // measured in timer periods.
                m_swTimer = new MultimediaTimer(new ActionHandler(HandleMessageTimeout), 1);
            }
            catch (ExternalException)
            {
                // A WorkerThread with the same callback and period is the fallback when the
                // multimedia timer cannot be created.
                m_swTimer = new WorkerThread(new ActionHandler(HandleMessageTimeout), 1);
            }
        }


        /// <summary>
        /// This timer callback processes the received messages, supervises the monitored nodes
        /// and raises the queued change events.
        /// </summary>
        private void HandleMessageTimeout()
        {
            // Taken for the whole read-and-update pass so that the setters, which also lock
            // m_entries, cannot replace or remove entries mid-pass.
            lock (m_entries)
            {
                // All pending frames are handled before the countdowns run, so a reply received in
                // this tick reloads the counters before they can expire.
                while (m_messageQueue.Count > 0)
                {
                    if (m_messageQueue.ReadCanMessage(out CanMessage msg))
                    {
                        // Remote frames are skipped; the guarding requests this class sends with
                        // self reception set come back as remote frames and are not replies.
                        if (msg.RemoteTransmissionRequest == false)
                        {
                            ProcessCanMessage(msg);
                        }
                    }
                }

                NmtErrorControlEntry current = null;

                // If a send fails with DisconnectedException, the foreach ends there and the
                // entries after the current one are not updated in this tick.
                try
                {
                    foreach (KeyValuePair<CanId, NmtErrorControlEntry> kv in m_entries)
                    {
                        current = kv.Value;
                        UpdateHeartbeatState(current);
                    }
                }
                catch (DisconnectedException)
                {
                    // The entry being updated when the connection dropped is reset to Unknown and
                    // reported as changed.
                    if (current != null)
                    {
                        ResetEntry(current);

                        if (!m_beginInvokes.ContainsKey(m_entries.Values.IndexOf(current)))
                        {
                            m_beginInvokes.Add(m_entries.Values.IndexOf(current), current.Clone() as NmtErrorControlEntry);
                        }
                    }
                }
            }

            // Drained outside the entry lock in ascending index order, because Keys[0] is the
            // smallest key of the sorted list; handlers therefore never run while m_entries is
            // locked.
            while (m_beginInvokes.Count > 0)
            {
                int i = m_beginInvokes.Keys[0];
                NmtErrorControlEntry entry = m_beginInvokes[i];

                m_beginInvokes.Remove(i);
                RaiseStateChanged(entry, i);
            }
        }


        /// <summary>
        /// Updates the countdowns of an entry, sends the guarding requests and detects the monitoring timeouts.
        /// </summary>
        /// <param name="current">The current entry.</param>
        void UpdateHeartbeatState(NmtErrorControlEntry current)
        {
            // Only guarding entries produce requests; heartbeat entries leave ProducerCountdown
            // untouched because the node sends on its own.
            if ((current.MonitoringType) == NmtErrorControlType.Guarding)
            {
                // Example: with ProducerTime 100 the request goes out on every 100th tick after a
                // reload.
                current.ProducerCountdown = (current.ProducerCountdown - 1);

                if (current.ProducerCountdown == 0)
                {
                    try
                    {
                        // A one-byte remote frame on the node's error control id asks the node to
                        // answer with its state and toggle bit.
                        CanMessage msg = new CanMessage();
                        msg.CanId = new CanId(CobIds.CobIdValues.HeartbeatCobId + current.NodeId, false);
                        msg.DataLength = 1;
                        msg.RemoteTransmissionRequest = true;
                        // Self reception makes the request come back through the queue, where the
                        // remote-frame check above drops it.
                        msg.SelfReceptionRequest = true;
                        m_messageQueue.WriteCanMessage(msg);
                    }
                    catch (DisconnectedException)
                    {
                    }
                    catch (ExclusiveAccessException)
                    {
                    }

                    // The counter is reloaded even when sending failed, so the next attempt comes
                    // one full producer period later.
                    current.ProducerCountdown = (current.ProducerTime);
                }
            }

            // A counter already at zero is not decremented; the zero state is handled on the next
            // tick by the branches below.
            if (current.ConsumerCountdown != 0)
            {
                current.ConsumerCountdown = (current.ConsumerCountdown - 1);
            }
            else if ((current.MonitoringType) == NmtErrorControlType.Guarding)
            {
                // Guarding timeout example: after a reply with ConsumerTime 100 and LifetimeFactor
                // 3, the counter reaches 0 after 100 ticks, tick 101 sets lifetime to 2 and
                // reloads, tick 202 sets it to 1 and reloads, and tick 303 finds lifetime 1 and
                // times out.
                if (current.LifetimeCountdown > 1)
                {
                    current.LifetimeCountdown = (byte)(current.LifetimeCountdown - 1);
                    current.ConsumerCountdown = (current.ConsumerTime);
                }
                else if (current.MonitoringError)
                {
                    // A timeout is reported only while MonitoringError is set; otherwise the
                    // counter stays at zero and this check repeats on each tick.
                    ResetEntry(current);

                    if (!m_beginInvokes.ContainsKey(m_entries.Values.IndexOf(current)))
                    {
                        m_beginInvokes.Add(m_entries.Values.IndexOf(current), current.Clone() as NmtErrorControlEntry);
                    }
                }
            }
            else if (current.MonitoringError)
            {
                // For heartbeat entries a single expired consumer period ends monitoring;
                // ResetEntry reloads the counter so supervision restarts.
                ResetEntry(current);

                if (!m_beginInvokes.ContainsKey(m_entries.Values.IndexOf(current)))
                {
                    m_beginInvokes.Add(m_entries.Values.IndexOf(current), current.Clone() as NmtErrorControlEntry);
                }
            }
        }


        /// <summary>
        /// Resets the countdowns and the state of an error control entry.
        /// </summary>
        /// <param name="current">The entry to reset.</param>
        private static void ResetEntry(NmtErrorControlEntry current)
        {
            // Puts the entry back into its initial waiting state: all counters reloaded, state
            // Unknown, flag cleared.
            current.ProducerCountdown = current.ProducerTime;
            current.ConsumerCountdown = current.ConsumerTime;
            current.LifetimeCountdown = current.LifetimeFactor;
            current.NmtState = DeviceNmtState.Unknown;
            current.MonitoringError = false;
            // A cleared toggle means the next guarding reply with toggle bit 1 counts as a toggle,
            // while one with bit 0 resets the entry again.
            current.ToggleState = false;
        }


        /// <summary>
        /// Serving the guarding and heartbeat messages at the master.
        /// </summary>
        /// <param name="message">CanAccess message.</param>
        private void ProcessCanMessage(CanMessage message)
        {
            NmtErrorControlEntry entry = null;

            // Frames for ids without an entry have their id disabled on the queue, so they are not
            // delivered again.
            if (!m_entries.TryGetValue(message.CanId, out entry) || entry == null)
            {
                CanId[] canIds = new CanId[1];
                canIds[0] = message.CanId;
                m_messageQueue.DisableCanIds(canIds);
                return;
            }

            switch (entry.MonitoringType)
            {
                case NmtErrorControlType.Heartbeat:
                    ProcessHeartbeatPacket(message, entry);
                    break;

                case NmtErrorControlType.Guarding:
                    ProcessNodeGuardingPacket(message, entry);
                    break;

                case NmtErrorControlType.None:
                default:
                    // Entries whose type is None are dropped on the first frame; no event is
                    // raised and the id stays enabled.
                    m_entries.Remove(message.CanId);
                    break;
            }
        }



        /// <summary>
        /// Processes a received heartbeat message at the master.
        /// </summary>
        /// <param name="message">Received CAN message.</param>
        private void ProcessHeartbeatPacket(CanMessage message, NmtErrorControlEntry entry)
        {
            // The low seven bits of the first data byte carry the NMT state; the top bit is the
            // guarding toggle and is ignored here.
            DeviceNmtState curState = (DeviceNmtState)(message[0] & 0x7F);
            bool changed = false;

            if (entry.NmtState != curState)                  // NMT state mismatch!
            {
                entry.NmtState = curState;                   // update internal node state
                changed = true;
            }

            // Any heartbeat, whatever its state, restarts the consumer period.
            entry.ConsumerCountdown = entry.ConsumerTime;          // refresh heartbeat monitoring timer

            // A state of 0, the CANopen boot-up value, does not set MonitoringError, so a boot-up
            // heartbeat alone does not arm timeout reporting.
            if (!entry.MonitoringError && (int)entry.NmtState != 0)
            {
                entry.MonitoringError = true;
                changed = true;
            }

            // The event carries a clone, so later updates by the timer do not alter what handlers
            // see.
            if (changed && !m_beginInvokes.ContainsKey(m_entries.Values.IndexOf(entry)))
            {
                m_beginInvokes.Add(m_entries.Values.IndexOf(entry), entry.Clone() as NmtErrorControlEntry);
            }
        }


        /// <summary>
        /// Processes a received node guarding message at the master.
        /// </summary>
        /// <param name="message">Received CAN message.</param>
        private void ProcessNodeGuardingPacket(CanMessage message, NmtErrorControlEntry entry)
        {
            // Example: a first byte of 0x85 gives toggle bit set and state 5; 0x05 gives the same
            // state with the toggle clear.
            bool toggleBit = (message[0] & 0x80) == 0x80;
            bool changed = false;
            DeviceNmtState curState = (DeviceNmtState)(message[0] & 0x7F);

            // A reply whose toggle differs from the stored one is accepted and its bit becomes the
            // new stored toggle; MonitoringError is set on the first such reply.
            if (toggleBit != entry.ToggleState)
            {
                entry.ToggleState = !entry.ToggleState;

                if (!entry.MonitoringError)
                {
                    entry.MonitoringError = true;
                    changed = true;
                }
            }
            else if (!entry.MonitoringError)
            {
                // A repeated toggle while MonitoringError is clear resets the entry; each
                // repeated-toggle reply raises a change event.
                ResetEntry(entry);
                changed = true;
            }
            else
            {
                // A repeated toggle while MonitoringError is set clears the flag, so a later
                // timeout is no longer reported until a toggled reply sets it again.
                entry.MonitoringError = false;
                changed = true;
            }

            if (entry.NmtState != curState)
            {
                entry.NmtState = curState;
                changed = true;
            }

            // The snapshot is taken before the counters below are reloaded, so it holds the
            // countdown values from before this reply.
            if (changed && !m_beginInvokes.ContainsKey(m_entries.Values.IndexOf(entry)))
            {
                m_beginInvokes.Add(m_entries.Values.IndexOf(entry), entry.Clone() as NmtErrorControlEntry);
            }

            // Every reply, toggled or not, restarts the consumer period and the full lifetime.
            entry.ConsumerCountdown = entry.ConsumerTime;
            entry.LifetimeCountdown = entry.LifetimeFactor;
        }


        /// <summary>
        /// Releases all resources used by the Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster class.
        /// </summary>
        public virtual void Dispose()
        {
            lock (m_syncRoot)
            {
                if (!m_isDisposed)
                {
                    // Set first so that concurrent calls to the setters and the getter fail with
                    // ObjectDisposedException; the timer is then disposed before the collections
                    // and queue that its callback reads are cleared and nulled.
                    m_isDisposed = true;

                    ((IDisposable)m_swTimer).Dispose();
                    m_swTimer = null;

                    m_canAccess = null;

                    m_uiControl = null;

                    m_entries.Clear();
                    m_entries = null;

                    m_messageQueue.Dispose();
                    m_messageQueue = null;

                    m_nmtCollection.Dispose();

                    m_beginInvokes.Clear();
                    m_beginInvokes = null;

                    GC.SuppressFinalize(this);
                }
            }
        }


        /// <summary>
        /// Starts the node guarding of a device.
        /// </summary>
        /// <param name="nodeId">CAN node identifier of the device.</param>
        /// <param name="producerTime">MasterProducerTime in milliseconds.</param>
        /// <param name="consumerTime">SlaveConsumerTime in milliseconds.</param>
        /// <param name="lifetimeFactor">LifetimeFactor.</param>
        public virtual void SetNodeGuarding(byte nodeId, int producerTime, int consumerTime, byte lifetimeFactor)
        {
            lock (m_syncRoot)
            {
                if (m_isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
                else if (lifetimeFactor == 0)
                {
                    throw new ArgumentOutOfRangeException("lifetimeFactor", "Argument must be greater than 0!");
                }
                else if ((nodeId < 1) || (nodeId > 127))
                {
                    throw new ArgumentOutOfRangeException("nodeId", "Argument must be between 1 and 127!");
                }
                else if ((consumerTime < 1) || (consumerTime > 65535))
                {
                    throw new ArgumentOutOfRangeException("consumerTime", "Argument must be between 1 and " + 65535);
                }
                else if ((producerTime < 1) || (producerTime > 65535))
                {
                    throw new ArgumentOutOfRangeException("producerTime", "Argument must be between 1 and " + 65535);
                }

                // Replaces any earlier entry for this node with fresh counters and no monitoring
                // flag.
                NmtErrorControlEntry newEntry = new NmtErrorControlEntry(nodeId, NmtErrorControlType.Guarding, false, consumerTime, producerTime, lifetimeFactor);

                CanId[] nodeGuardAdd = new CanId[1];
                // Guarding and heartbeat share this key, so a node has at most one entry and
                // switching modes replaces it.
                nodeGuardAdd[0] = new CanId(CobIds.CobIdValues.HeartbeatCobId + nodeId, false);
                int index = -1;
                bool isContained = false;

                lock (m_entries)
                {
                    if (m_entries.ContainsKey(nodeGuardAdd[0]))
                    {
                        isContained = true;
                    }

                    // The indexer adds or overwrites; the index is read after insertion so it
                    // reflects the entry's place in the sorted list.
                    m_entries[nodeGuardAdd[0]] = newEntry;
                    index = m_entries.Keys.IndexOf(nodeGuardAdd[0]);
                    // Enabling the id lets the queue deliver this node's frames to the timer
                    // callback.
                    m_messageQueue.EnableCanIds(nodeGuardAdd);
                }

                // An existing key is reported as ItemChanged, a new one as ItemAdded; both events
                // run under m_syncRoot but outside the entry lock.
                if (isContained)
                {
                    RaiseStateChanged(newEntry.Clone() as NmtErrorControlEntry, index);
                }
                else
                {
                    RaiseStateAdded(newEntry.Clone() as NmtErrorControlEntry, index);
                }
            }
        }


        /// <summary>
        /// Starts the heartbeat at master and supervising of a device.
        /// </summary>
        /// <param name="nodeId">CAN node identifier of the device.</param>
        /// <param name="consumerTime">SlaveConsumerTime in milliseconds.</param>
        public virtual void SetHeartbeat(byte nodeId, int consumerTime)
        {
            lock (m_syncRoot)
            {
                if (m_isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
                else if ((nodeId < 1) || (nodeId > 127))
                {
                    throw new ArgumentOutOfRangeException("nodeId", "Argument must be between 1 and 127!");
                }
                else if ((consumerTime < 1) || (consumerTime > 65535))
                {
                    throw new ArgumentOutOfRangeException("consumerTime", "Argument must be between 1 and " + 65535);
                }

                // Heartbeat entries pass zero for producer time and lifetime factor because
                // neither is used for this type.
                NmtErrorControlEntry newEntry = new NmtErrorControlEntry(nodeId, NmtErrorControlType.Heartbeat, false, consumerTime, 0, 0);

                CanId[] heartbtAdd = new CanId[1];
                heartbtAdd[0] = new CanId(CobIds.CobIdValues.HeartbeatCobId + nodeId, false);
                int index = -1;
                bool isContained = false;

                lock (m_entries)
                {
                    if (m_entries.ContainsKey(heartbtAdd[0]))
                    {
                        isContained = true;
                    }

                    m_entries[heartbtAdd[0]] = newEntry;
                    index = m_entries.Keys.IndexOf(heartbtAdd[0]);
                    m_messageQueue.EnableCanIds(heartbtAdd);
                }

                if (isContained)
                {
                    RaiseStateChanged(newEntry.Clone() as NmtErrorControlEntry, index);
                }
                else
                {
                    RaiseStateAdded(newEntry.Clone() as NmtErrorControlEntry, index);
                }
            }
        }


        /// <summary>
        /// Stops the node guarding or heartbeat monitoring of the specified node.
        /// </summary>
        /// <param name="nodeId">CAN node identifier of the device.</param>
        public virtual void DeactivateErrorControl(byte nodeId)
        {
            lock (m_syncRoot)
            {
                if (m_isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
                else if ((nodeId < 1) || (nodeId > 127))
                {
                    throw new ArgumentOutOfRangeException("nodeId", "Argument must be between 1 and 127!");
                }

                CanId[] nodeGuardDel = null;
                NmtErrorControlEntry entry = null;
                // Built the same way as in the setters, so it removes whichever mode the node was
                // using.
                CanId canId = new CanId(CobIds.CobIdValues.HeartbeatCobId + nodeId, false);

                lock (m_entries)
                {
                    if (m_entries.Keys.Contains(canId))
                    {
                        entry = m_entries[canId];
                        m_entries.Remove(canId);
                        nodeGuardDel = new CanId[1];
                        nodeGuardDel[0] = canId;
                        // Disabling the id stops further frames from this node reaching the queue.
                        m_messageQueue.DisableCanIds(nodeGuardDel);
                    }
                }

                if (entry != null)
                {
                    // The event is raised only if an entry existed; a node without one is ignored
                    // silently.
                    RaiseStateDeleted(entry);
                }
            }
        }


        /// <summary>
        /// Raises an event which indicates changes of an NMT error control entry.
        /// </summary>
        /// <param name="entry">The NMT error control entry.</param>
        /// <param name="index">This index is used to build the event.</param>
        private void RaiseStateChanged(NmtErrorControlEntry entry, int index)
        {
            ListChangedEventArgs eargs;
            NmtErrorControlEventArgs stateEventArgs;

            // The list notification is raised synchronously on the calling thread, which is the
            // timer thread when called from HandleMessageTimeout.
            eargs = new ListChangedEventArgs(ListChangedType.ItemChanged, index, new EntryDescriptor(CanServices.ResourceResolver.SimpleServiceMessage, entry.GetType(), entry));

            m_nmtCollection.OnListChanged(eargs);

            if (StateChanged == null)
            {
                return;
            }

            stateEventArgs = new NmtErrorControlEventArgs(entry);

            try
            {
                if (m_uiControl != null)
                {
                    // BeginInvoke posts the handlers to the control's thread and returns at once;
                    // exceptions from posting or from direct handlers are swallowed by the catch
                    // below.
                    m_uiControl.BeginInvoke(StateChanged, new object[] { this, stateEventArgs });
                }
                else
                {
                    StateChanged(this, stateEventArgs);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Raises an event which indicates the addition of an new error control entry.
        /// </summary>
        /// <param name="entry">The NMT error control entry.</param>
        /// <param name="index">This index is used to build the event.</param>
        private void RaiseStateAdded(NmtErrorControlEntry entry, int index)
        {
            ListChangedEventArgs eargs;
            NmtErrorControlEventArgs stateEventArgs;

            // Same flow as RaiseStateChanged, but reported as ItemAdded; the event args are built
            // before the handler check.
            eargs = new ListChangedEventArgs(ListChangedType.ItemAdded, index, new EntryDescriptor(CanServices.ResourceResolver.SimpleServiceMessage, entry.GetType(), entry));

            m_nmtCollection.OnListChanged(eargs);

            stateEventArgs = new NmtErrorControlEventArgs(entry);

            if (StateChanged == null)
            {
                return;
            }

            try
            {
                if (m_uiControl != null)
                {
                    m_uiControl.BeginInvoke(StateChanged, new object[] { this, stateEventArgs });
                }
                else
                {
                    StateChanged(this, stateEventArgs);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Raises an event which indicates the removal of an NMT error control entry.
        /// </summary>
        /// <param name="entry">The NMT error control entry.</param>
        private void RaiseStateDeleted(NmtErrorControlEntry entry)
        {
            ListChangedEventArgs eargs;
            NmtErrorControlEventArgs stateEventArgs;

            // The removed live entry, not a clone, is marked None, so any reference to it held
            // elsewhere shows that monitoring has stopped.
            entry.MonitoringType = NmtErrorControlType.None;

            // The index is -1 because the entry is no longer in m_entries.
            eargs = new ListChangedEventArgs(ListChangedType.ItemDeleted, -1, new EntryDescriptor(CanServices.ResourceResolver.SimpleServiceMessage, entry.GetType(), entry));

            if (StateChanged != null)
            {
                stateEventArgs = new NmtErrorControlEventArgs(entry);
            }
            else
            {
                m_nmtCollection.OnListChanged(eargs);
                return;
            }

            // Both branches raise the list notification exactly once; only this one continues to
            // StateChanged.
            m_nmtCollection.OnListChanged(eargs);

            try
            {
                if (m_uiControl != null)
                {
                    m_uiControl.BeginInvoke(StateChanged, new object[] { this, stateEventArgs });
                }
                else
                {
                    StateChanged(this, stateEventArgs);
                }
            }
            catch
            {
            }
        }
    }
}
