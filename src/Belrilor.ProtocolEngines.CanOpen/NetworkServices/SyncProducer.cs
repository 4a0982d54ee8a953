using System;
using System.Windows.Forms;
using Belrilor.ProtocolEngines.CanOpen;
using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
  /// <summary>
  /// This is the network SYNC producer service class. This class provides a network SYNC producing
  /// for as much as 11-bit/29-bit COB-ID based Synchronous PDOs (SPDOs) through the communication link.
  /// The transmitted pure Synchronizing-Object (SYNC Object) may have no data field or can be suppressed 
  /// completely. For more information see the CiA DS-301 specifications.
  /// </summary>
  /// <remarks>
  /// The function of the SYNC is to mark the data that are transmitted by network peers with 
  /// higher priority or otherwise interruptive like the network management messages (NMT) or 
  /// the emergency messages (EMCY). For data transmitted by network peers with lower priority, 
  /// bandwidth is also guaranteed that will allow the transmission of these SDOs and SPDOs without 
  /// network disruption after the transmission of the SYNC.<br></br>
  /// The transmission of the SYNC Object is crucial for SPDOs but not mandatory and can be 
  /// controlled by an application that uses the protocol engine.
  /// </remarks>
  public class SyncProducer
  {
    #region Synchronization services, objects, members and properties.

    /// <summary>
    /// Each accessor first checks disposed under this lock, then releases it before taking its own
    /// lock. The two locks are never held at once, so the order between them does not matter.
    /// </summary>
    private object syncGlobal;   // Object for synchronizing access.
    private object syncState;    // Object for synchronizing the interval and timer access.
    private object syncRunning;  // Object for synchronizing the running state access.
    private object syncCounting; // Object for synchronizing the counter usage access.
    private object syncCounter;  // Object for synchronizing object counter access.
    /// <summary>
    /// Occurs if the sync interval changes.
    /// </summary>
    /// <remarks>
    /// This event indicates that the object property SyncInterval has changed.
    /// </remarks>
    public event EventHandler SyncIntervalChanged
    {
      add
      {
        // The accessors lock on this instance and not on the sync objects, so taking an accessor
        // lock never waits on the counter or timer locks.
        lock(this)
        {
          fireSyncIntervalChanged = (EventHandler)Delegate.Combine(fireSyncIntervalChanged, value);
        }
      }
      remove
      {
        lock(this)
        {
          fireSyncIntervalChanged = (EventHandler)Delegate.Remove(fireSyncIntervalChanged, value);
        }
      }
    }
    private long interval; // Holds the transmission interval of the SYNC.
    private EventHandler fireSyncIntervalChanged;

    /// <summary>
    /// Occurs if the sync running flag changes.
    /// </summary>
    /// <remarks>
    /// This event indicates that the object property SyncRunning has changed.
    /// </remarks>
    public event EventHandler SyncRunningChanged
    {
      add
      {
        lock(this)
        {
          fireSyncStateChanged = (EventHandler)Delegate.Combine(fireSyncStateChanged, value);
        }
      }
      remove
      {
        lock(this)
        {
          fireSyncStateChanged = (EventHandler)Delegate.Remove(fireSyncStateChanged, value);
        }
      }
    }
    private bool activated;    // Holds the flag, which indicates if the SYNC should be transmitted or not.
    private EventHandler fireSyncStateChanged;

    /// <summary>
    /// Occurs if the sync counter usage flag changes.
    /// </summary>
    /// <remarks>
    /// This event indicates that the object property UseCounter has changed.
    /// </remarks>
    public event EventHandler UseCounterChanged
    {
      add
      {
        lock(this)
        {
          fireUseCounterChanged = (EventHandler)Delegate.Combine(fireUseCounterChanged, value);
        }
      }
      remove
      {
        lock(this)
        {
          fireUseCounterChanged = (EventHandler)Delegate.Remove(fireUseCounterChanged, value);
        }
      }
    }
    private bool counting;     // Holds the flag, which indicates if the counter is used. 
    private EventHandler fireUseCounterChanged;

    /// <summary>
    /// Occurs if the sync counter overflow property changes.
    /// </summary>
    /// <remarks>
    /// This event indicates that the object property SyncCounterOverflow has changed.
    /// </remarks>
    public event EventHandler SyncCounterOverflowChanged
    {
      add
      {
        lock(this)
        {
          fireSyncCounterOverflowChanged = (EventHandler)Delegate.Combine(fireSyncCounterOverflowChanged, value);
        }
      }
      remove
      {
        lock(this)
        {
          fireSyncCounterOverflowChanged = (EventHandler)Delegate.Remove(fireSyncCounterOverflowChanged, value);
        }
      }
    }
    /// <summary>
    /// Always 1 to 240 and never zero, because SendSync uses it as a divisor.
    /// </summary>
    private byte overflow;     // Holds the sync counters value at which the counter will wrap around.
    /// <summary>
    /// Zero based: the byte sent is this value plus one.
    /// </summary>
    private byte counter;      // Holds the sync counters value.
    private EventHandler fireSyncCounterOverflowChanged;

    private bool disposed = false; // Holds the flag, which indicates if the object is disposed.
    /// <summary>
    /// Fixed at construction, so every SYNC this object sends uses the same identifier format.
    /// </summary>
    private readonly bool use29Bit;  // Holds the flag, which indicates to use the 11-bit or 29-bit CAN-ID.
    /// <summary>
    /// Null while stopped; set only by SetTimer.
    /// </summary>
    private Core.ManagedBase timer; // Holds the timer for the cyclic SYNC transmission.
    private Belrilor.ProtocolEngines.CanOpen.CanServices.CanAccess canAccess; // Holds the CAN access object.
    private Belrilor.ProtocolEngines.CanOpen.CanServices.MessageQueue messageQueue; // Holds the transmit queue.
    /// <summary>
    /// When null, events run on the thread that made the change.
    /// </summary>
    private Control windowsControl; // Holds the windows control for invoking the user events.

    /// <summary>
    /// Gets or sets the transmission interval in milliseconds.
    /// </summary>
    /// <value>
    /// This property is a 32-Bit value between 0 and 4,294,967,295 (in milliseconds).
    /// </value>
    /// <remarks>
    /// This property specifies the SYNC transmit interval. If an interval of 0 (=disable) is defined no 
    /// SYNC is sent out.<br></br>
    /// If this property is changed due to a changed interval on the running cyclic SYNC transmission a 
    /// new transmit interval will take into effect immediately.
    /// </remarks>
    /// <exception cref="System.ArgumentOutOfRangeException">
    /// If the specified interval value is less than 0 or greater than 4,294,967,295.
    /// </exception>
    public virtual long SyncInterval
    {
      get
      {
        lock(syncGlobal)
        {      
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        lock(syncState)
        {
          return interval;
        }
      }
      set
      {
        bool changed = false;
        lock(syncGlobal)
        {
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        // The interval has to fit an unsigned 32-bit value; SetTimer later casts it to int, so
        // values above int.MaxValue do not reach the timer unchanged.
        if((value < 0) || (value > uint.MaxValue))
          throw new ArgumentOutOfRangeException("SyncInterval", string.Concat("SyncInterval range: 0 - ", uint.MaxValue));
        lock(syncState)
        {
          // Check if changed.
          if(interval != value)
          {
            changed = true;
            interval = value;
          }
        }
        // Events are raised outside the locks, so a handler running synchronously can read these
        // properties again without waiting on a lock held here.
        if(changed)
        {
          // Restart the cyclic transmission with the new interval. The running state is held
          // for the restart, so a concurrent stop cannot be undone by it.
          lock(syncRunning)
          if(activated)
          {
            // The running timer is disposed and a new one is built from the stored interval, which
            // also resets the counter to 0. The interval is written before this step so the new
            // timer picks it up.
            SetTimer(false);
            SetTimer(true);
          }
          OnSyncIntervalChanged();
        }
      }
    }
    /// <summary>
    /// Gets or sets the SYNC Object transmission enabled state.
    /// </summary>
    /// <value>
    /// This property is a boolean value that indicates if the cyclic SYNC Object transmission of this 
    /// CANopen network SYNC producer service object is enabled.
    /// </value>
    /// <remarks>
    /// This property specifies if the cyclic SYNC Object transmission of this CANopen network SYNC producer 
    /// service object is enabled. If this property is true then the object may be transmitted cyclically. If this 
    /// property is false then nothing is transmitted but this service computes a new value if the object 
    /// SyncCounter property is evaluated.
    /// </remarks>
    public virtual bool SyncRunning
    {
      get
      {
        lock(syncGlobal)
        {      
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        lock(syncRunning)
        {
          return activated;
        }
      }
      set
      {
        bool changed = false;
        lock(syncGlobal)
        {
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        lock(syncRunning)
        {
          if(value != activated)
          {
            changed = true;
            // The timer is started or stopped before the flag is stored, all under syncRunning, so
            // two concurrent setters cannot both start a timer.
            SetTimer(value);
            activated = value;
          }
        }
        if(changed)
          OnSyncRunningChanged();
      }
    }
    /// <summary>
    /// Gets or sets the SYNC Object counter transmission state.
    /// </summary>
    /// <value>
    /// This property is a Boolean value that indicates if this CANopen network SYNC producer service 
    /// object is using the optional byte for internal counting when transmitting a SYNC.
    /// </value>
    /// <remarks>
    /// This property specifies if this CANopen network SYNC producer service object is using the optional byte 
    /// for internal counting when transmitting a SYNC. If this property is true then the byte for internal 
    /// counting is transmitted with the Synchronizing-Object (SYNC Object). If this property is false then the 
    /// SYNC Object is transmitted without this byte. The SyncCounterOverflow property defines the 
    /// counting range.
    /// </remarks>
    public virtual bool UseCounter
    {
      get
      {
        lock(syncGlobal)
        {      
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        lock(syncCounting)
        {
          return counting;
        }
      }
      set
      {
        bool changed = false;
        lock(syncGlobal)
        {
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        lock(syncCounting)
        {
          if(counting != value)
          {
            changed = true;
            counting = value;
          }
        }
        // The counter is reset on every assignment, even when the value is unchanged, so setting
        // this property always restarts counting from 1.
        ResetSyncCounter();
        if(changed)
          OnUseCounterChanged();
      }
    }
    /// <summary>
    /// Gets or sets the sync counter overflow value.
    /// </summary>
    /// <value>
    /// This property is a 8-Bit value between 1 and 240.
    /// </value>
    /// <remarks>
    /// This property specifies the counter counts from 1 but rollover values may be set from 1 to 240. 
    /// The default counter rollover value is 240. <br></br>
    /// If the overflow value changes then the SYNC counter is reset to 0.
    /// </remarks>
    /// <exception cref="System.ArgumentOutOfRangeException">
    /// If the specified overflow value is less than 1 or greater than 240.
    /// </exception>
    public virtual byte SyncCounterOverflow
    {
      get
      {
        lock(syncGlobal)
        {      
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        lock(syncCounter)
        {
          return overflow;
        }
      }
      set
      {
        bool changed = false;
        lock(syncGlobal)
        {
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        // The accepted range is 1 to 240; an overflow of 1 makes every SYNC carry the byte 1. Zero
        // is rejected because SendSync divides by this value.
        if((value < 1) || (value > 240))
          throw new ArgumentOutOfRangeException("SyncCounterOverflow", "SyncCounterOverflow range: 2 - 240h");
        lock(syncCounter)
        {
          // Check if changed.
          if(overflow != value)
          {
            changed = true;
            overflow = value;
            // A new rollover value restarts counting, so the next SYNC with data carries 1 and the
            // stored counter is never left at or above the new overflow.
            counter = 0;
          }
        }
        if(changed)
          OnSyncCounterOverflowChanged();
      }
    }
    /// <summary>
    /// Gets the current sync counter value.
    /// </summary>
    /// <value>
    /// This property is a 8-Bit value between 1 and overflow value.
    /// </value>
    /// <remarks>
    /// This property specifies that the rolling counter counts the SyncCounter.
    /// </remarks>
    public virtual byte SyncCounter
    {
      get
      {
        lock(syncGlobal)
        {      
          if(disposed)
            throw new ObjectDisposedException(ToString());
        }
        lock(syncCounter)
        {
          // The stored counter is zero based; adding one gives the value the next SYNC would
          // carry, so after a reset this reads 1, and it never changes the counter itself.
          return ((byte)(counter + 1));
        }
      }
    }
    #endregion

    #region Constructors.
    /// <summary>
    /// Called by derived type objects (e.g. during deserialization).
    /// </summary>
    protected SyncProducer()
    {
      // Every lock object must exist before any property runs; each guards its own field, so
      // readers of one value never wait on another.
      syncGlobal = new object();
      syncState = new object();
      syncRunning = new object();
      syncCounting = new object();
      syncCounter = new object();
      // 240 is the default rollover, so the counter byte runs 1 to 240 until it is changed.
      overflow = 240;
    }

    /// <summary>
    /// Internally used constructor with initialization data.
    /// </summary>
    /// <param name="canAccess">The CAN access object (CanAccess class) for transmitting data.</param>
    /// <param name="syncInterval">Specifies the SYNC transmit interval. If 0 no SYNC is sent out.</param>
    /// <param name="use29Bit">Indicates to use a 29-bit message identifier for transmission (extended frame).</param>
    /// <param name="control">The form for invoking the user events.</param>
    /// <exception cref="System.ArgumentOutOfRangeException">If the specified interval value is less than 0 or greater than 4,294,967,295.</exception>
    /// <exception cref="System.ArgumentNullException">If the specified CAN access object is not defined (null).</exception>
    internal SyncProducer(Belrilor.ProtocolEngines.CanOpen.CanServices.CanAccess canAccess, long syncInterval, bool use29Bit, System.Windows.Forms.Control control) : 
      this()
    {
      // Check if the transmit interval is valid.
      if((syncInterval < 0) || (syncInterval > uint.MaxValue))
        throw new ArgumentOutOfRangeException("syncInterval", string.Concat("syncInterval range: 0 - ", uint.MaxValue));

      // Check if the CAN access object reference is valid.
      if(canAccess == null)
        throw new ArgumentNullException("canAccess", ResourceLoading.ResourceLoader.ReadEncodedString(7324));

      // Set the CAN access object.
      this.canAccess = canAccess;

      // Create a message queue for the transmission of the messages.
      this.messageQueue = (Belrilor.ProtocolEngines.CanOpen.CanServices.MessageQueue)canAccess.CreateMessageQueue();

      // Set the transmit interval.
      this.interval = syncInterval;

      // Set the CAN-ID type.
      this.use29Bit = use29Bit;

      // Set the control object for invoking the user events.
      this.windowsControl = control;
    }
    #endregion

    #region Internal operation helpers.
    /// <summary>
    /// Internal SYNC transmission helper.
    /// </summary>
    private void TransmitSyncMessage()
    {
      // Only transmit while the CAN access is connected.
      if(canAccess.Connected)
      {
        // Send SYNC message.
        try
        {
          // SendSync may throw if the link drops or the object is disposed between the Connected
          // check and the write. These exceptions are swallowed so the timer callback keeps
          // running and nothing escapes on the timer thread.
          this.SendSync();
        }
        catch(Belrilor.ProtocolEngines.CanOpen.CanServices.DisconnectedException)
        {
        }
        catch(Belrilor.ProtocolEngines.CanOpen.CanServices.ExclusiveAccessException)
        {
        }
        catch(ObjectDisposedException)
        {
        }
      }
    }
    #endregion

    #region Timer helper methodes.
    /// <summary>
    /// Starting always replaces any existing timer, and stopping does nothing when none exists.
    /// Both paths reset the counter to 0. Starting with an interval of 0 stops, so no SYNC is sent.
    /// </summary>
    private void SetTimer(bool start)
    {
      if(start && (this.interval > 0))
      {
        // Stop old timer if available.
        if(timer != null)
          ((System.IDisposable)timer).Dispose();

        // Each start makes the first SYNC carry 1 when the counter byte is used.
        lock(syncCounter)
          this.counter = 0;

        // Create new timer, fall back to a worker thread if no multimedia timer is available.
        lock(syncState)
        {
          // A multimedia timer is tried first; if it throws an ExternalException, a worker thread
          // with the same callback and period is used instead. Both are held and disposed through
          // the common base type.
          try
          {
            // The interval is read under syncState so a concurrent interval change cannot hand a
            // different value to the timer.
            timer = new MultimediaTimers.MultimediaTimer(new Callbacks.ActionHandler(TransmitSyncMessage), (int)this.interval);
          }
          catch(System.Runtime.InteropServices.ExternalException)
          {
            timer = new ThreadWorkers.WorkerThread(new Callbacks.ActionHandler(TransmitSyncMessage), (int)this.interval);
          }
        }
      }
      else if(timer != null)
      {
        // Stop the timer.
        ((System.IDisposable)timer).Dispose();
        // Clearing the reference lets a later start skip disposing, and lets a repeated stop do
        // nothing.
        timer = null;

        lock(syncCounter)
          this.counter = 0;
      }
    }
    #endregion

    #region Windows control interface helpers.
    /// <summary>
    /// The handler field is read without a lock, so a handler removed at the same moment may still
    /// be called once.
    /// </summary>
    private void OnSyncIntervalChanged()
    {
      // Check if there is an event destination available.
      if(fireSyncIntervalChanged == null)
        return;

      // Any exception, whether from a handler or from BeginInvoke when the control has no handle,
      // is swallowed so a property change never fails because of a listener.
      try
      {
        // Check if requested to use the owners thread.
        if(windowsControl != null)
        {
          // BeginInvoke queues the handlers on the control's thread and returns at once, so the
          // caller never waits for the user interface thread.
          windowsControl.BeginInvoke(fireSyncIntervalChanged, new object[] {this, new EventArgs()});
        }
        else
        {
          // Else, use arbitrary sender thread for invokation.
          fireSyncIntervalChanged(this, new EventArgs());
        }
      }
      catch { }
    }
    private void OnSyncRunningChanged()
    {
      // Check if there is an event destination available.
      if(fireSyncStateChanged == null)
        return;

      try
      {
        // Check if requested to use the owners thread.
        if(windowsControl != null)
        {
          windowsControl.BeginInvoke(fireSyncStateChanged, new object[] {this, new EventArgs()});
        }
        else
        {
          // Else, use arbitrary sender thread for invokation.
          fireSyncStateChanged(this, new EventArgs());
        }
      }
      catch { }
    }
    private void OnUseCounterChanged()
    {
      // Check if there is an event destination available.
      if(fireUseCounterChanged == null)
        return;

      try
      {
        // Check if requested to use the owners thread.
        if(windowsControl != null)
        {
          windowsControl.BeginInvoke(fireUseCounterChanged, new object[] {this, new EventArgs()});
        }
        else
        {
          // Else, use arbitrary sender thread for invokation.
          fireUseCounterChanged(this, new EventArgs());
        }
      }
      catch { }
    }
    private void OnSyncCounterOverflowChanged()
    {
      // Check if there is an event destination available.
      if(fireSyncCounterOverflowChanged == null)
        return;

      try
      {
        // Check if requested to use the owners thread.
        if(windowsControl != null)
        {
          windowsControl.BeginInvoke(fireSyncCounterOverflowChanged, new object[] {this, new EventArgs()});
        }
        else
        {
          // Else, use arbitrary sender thread for invokation.
          fireSyncCounterOverflowChanged(this, new EventArgs());
        }
      }
      catch { }
    }
    #endregion

    #region Class Members.

    /// <summary>
    /// Releases the resources used by this object.
    /// </summary>
    internal void Dispose()
    {
      // The timer is disposed under the same lock as the disposed flag, so after this block every
      // property and SendSync throws ObjectDisposedException and no new work starts.
      lock(syncGlobal)
      {
        // Do not continue if the object is disposed.
        if(disposed)
          return;

        // Remove any timer.
        if(timer != null)
          ((System.IDisposable)timer).Dispose();

        // Release the message queue.
        if(messageQueue != null)
          messageQueue.Dispose();

        // Remove the references from the CanAccess object.
        canAccess = null;
        // The references are cleared so a SendSync that slipped past its disposed check fails with
        // an exception that the timer callback catches, instead of writing to a released queue.
        messageQueue = null;

        // Note the disposing of this instance.
        disposed = true;
      }

      // Prevent the finalizer from running, since resources are released.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Transmits the network SYNC to all other network peers.
    /// </summary>
    /// <remarks>
    /// This method transmits the SYNC object directly. No check on the state of this SYNC object is performed.
    /// </remarks>
    public virtual void SendSync()
    {
      // With counting off, the SYNC carries no data bytes.
      byte[] data;
      // A new message is built for every call, so calls from the timer and the user never share
      // one.
      CanMessage message = new CanMessage();

      // Only the disposed check sits under syncGlobal; the message is built and sent outside it so
      // a slow write does not block the property accessors.
      lock(syncGlobal)
      {
        // Do not continue if the object is disposed.
        if(disposed)
          throw new ObjectDisposedException(ToString());
      }

      // Check the transmit format.
      if(use29Bit)
        message.CanId = new CanId(CobIds.CobIdValues.SyncCobId, true); // 29-bit CAN-ID.
      else
        message.CanId = new CanId(CobIds.CobIdValues.SyncCobId, false); // 11-bit CAN-ID.

      // Transmit the SYNC without the optional byte by default.
      data = new byte[0];

      // Check if the optional byte for internal counting is 
      // transmitted with the SYNC object or is suppressed.
      lock(syncCounting)
      {
        // Check if the SYNC will contain data.
        if(counting)
        {
          // syncCounting is taken before syncCounter, so the counting flag cannot change while the
          // byte is built and the counter moved on. Other code that needs both locks should take
          // them in the same order.
          lock(syncCounter)
          {
            // Transmit the SYNC with the optional byte.
            data = new byte[1] {(byte)(counter + 1)};
            // The counter holds the last sent value minus one, so the byte sent runs 1..overflow
            // and then wraps. With overflow 240: counter 239 sends 240 and becomes (240 % 240) =
            // 0, so the next SYNC carries 1 again.
            counter = (byte)((counter + 1) % overflow);
          }
        }
      }

      // Set the transmission data.
      message.SetData(data);

      // Set the self-reception of the message in order to
      // transmit it directly to the own network stack.
      message.SelfReceptionRequest = true;

      // Transmit the CAN message.
      messageQueue.WriteCanMessage(message);
    }

    /// <summary>
    /// Resets the sync counter to the initial state.
    /// </summary>
    /// <remarks>
    /// This method resets the sync counter to the initial state of 0.
    /// </remarks>
    public virtual void ResetSyncCounter()
    {
      lock(syncGlobal)
      {
        // Do not continue if the object is disposed.
        if(disposed)
          throw new ObjectDisposedException(ToString());
      }
      // Reset the user visible portion of the sequence counter.
      lock(syncCounter)
        counter = 0;
    }
    #endregion
  }
}
