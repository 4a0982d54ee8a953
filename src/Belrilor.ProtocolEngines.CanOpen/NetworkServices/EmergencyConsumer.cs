using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
  /// <summary>
  /// The emergency (EMCY) consumer. It receives the emergency messages of the nodes 1 to 127
  /// (COB-ID 0x080 + node ID) and keeps the latest ones in its EmergencyMessages collection.
  /// </summary>
  public class EmergencyConsumer : MessageQueueService
  {
    #region Members
    private object primaryLock;             // used for thread synchronization
    private ArrayList messages;             // the received messages, oldest first
    private EmergencyMessageCollection messageCollection;
    private short maxMessages;              // how many messages are kept
    private Core.ManagedBase receiveTimer;  // polls the message queue
    #endregion // Members

    /// <param name="canAccess">The access to the can bus services.</param>
    /// <param name="maxMessages">How many received emergency messages are kept; the oldest goes first.</param>
    /// <param name="control">The control, which is used to synchronize the events.</param>
    internal EmergencyConsumer(CanAccess canAccess, short maxMessages, Control control)
      : base(canAccess)
    {
      primaryLock = new object();
      this.maxMessages = maxMessages;
      messages = new ArrayList();
      messageCollection = new EmergencyMessageCollection(messages, control);

      CanId[] canIds = new CanId[127];
      for(int nodeId = 1; nodeId <= 127; nodeId++)
      {
        canIds[nodeId - 1] = new CanId(CobIds.CobIdValues.SyncCobId + nodeId, false);
      }
      messageQueue.EnableCanIds(canIds);

      receiveTimer = new ThreadWorkers.WorkerThread(new Callbacks.ActionHandler(ReceiveMessages), 10);
    }

    /// <summary>
    /// Gets the received emergency messages, oldest first.
    /// </summary>
    public virtual EmergencyMessageCollection EmergencyMessages
    {
      get
      {
        lock(primaryLock)
        {
          if(messageQueue == null)
          {
            throw new ObjectDisposedException(ToString());
          }
          return messageCollection;
        }
      }
    }

    /// <summary>
    /// Takes the received frames into the collection: the error code from bytes 0 and 1 (least
    /// significant first), the error register from byte 2 and the error data from bytes 3 to 7.
    /// </summary>
    private void ReceiveMessages()
    {
      CanMessage message;
      while(messageQueue.ReadCanMessage(out message))
      {
        byte[] data = message.GetData();
        byte[] errorData = new byte[5];
        Array.Copy(data, 3, errorData, 0, 5);
        EmergencyMessage emergency = new EmergencyMessage((byte)(message.CanId.Identifier - CobIds.CobIdValues.SyncCobId),
                                                          data[0] | (data[1] << 8), data[2], errorData);
        bool dropped = false;
        int index;
        lock(messages)
        {
          if(messages.Count >= maxMessages)
          {
            messages.RemoveAt(0);
            dropped = true;
          }
          index = messages.Add(emergency);
        }
        if(dropped)
        {
          messageCollection.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, 0));
        }
        messageCollection.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
      }
    }

    /// <summary>
    /// Stops the reception and releases the collection and the message queue.
    /// </summary>
    public override void Dispose()
    {
      lock(primaryLock)
      {
        if(messageQueue != null)
        {
          ((IDisposable)receiveTimer).Dispose();
          messageCollection.Dispose();
          base.Dispose();
        }
      }
    }
  }
}
