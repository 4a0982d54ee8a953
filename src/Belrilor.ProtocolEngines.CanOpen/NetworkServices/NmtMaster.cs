using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
  /// <summary>
  /// The class NmtMaster encapsulates network management (NMT) functionality
  /// for the master specific role, to control the state of a remote node.
  /// </summary>
  ///
  public class NmtMaster
  {
    #region Members
    // Set before any constructor check, so the finalizer's Shutdown can always lock it.
    private object     primaryLock = new object();		// used for thread synchronization
    private CanAccess  canAccess;			
    private MessageQueue msgQueue;			
    private bool disposed; 				// shows, wether this instance is already shut down
    #endregion // Members
    
    // ###########################################################################
    // ####### Construction/destruction/initialisation functions/interfaces #######
    // ###########################################################################
    #region Construction/Destruction/Init functions/Interfaces

    /// <summary>
    /// Creates an instance of class NmtMaster without an access to the can bus services.
    /// </summary>
    protected NmtMaster()
    {
      // This constructor leaves canAccess and msgQueue null, so Shutdown must cope with a missing
      // queue.
      primaryLock		= new object();					
      msgQueue		= null;
    }

    /// <summary>
    /// Creates an instance of class NmtMaster, which use the 
    /// given instance for communication purpose.
    /// </summary>
    /// <param name="canAccess">The access to the can bus services.</param>
    /// <exception cref="ArgumentNullException">If canAccess is null.</exception>
    [CLSCompliant(false)]
    internal NmtMaster(CanAccess canAccess)
    {
      if(canAccess == null)
      {
        throw new ArgumentNullException("canAccess", "The cannot implicitly assigned from unspecified instance.");
      }
      this.canAccess = canAccess;
      // The queue belongs to this instance and is released only in Shutdown.
      msgQueue = (MessageQueue)canAccess.CreateMessageQueue();

      primaryLock = new object();					
    }

    /// <summary>
    /// Releases the resources before the
    /// NmtMaster is reclaimed by garbage collection.
    /// </summary>
    /// <seealso cref="Shutdown()"/>
    ~NmtMaster()
    {
      // Routing the finalizer through Shutdown releases the queue even when Shutdown is never
      // called explicitly.
      this.Shutdown();
    }

    /// <summary>
    /// Releases the message queue held by the NmtMaster and marks the instance as shut down.
    /// </summary>
    internal void Shutdown()
    {
      // The lock and the disposed flag make Shutdown run its body once only, so repeated or
      // concurrent calls never dispose the queue twice.
      lock(this.primaryLock)
      {
        if(this.disposed == false)
        {
          if(this.msgQueue != null)
          {
            this.msgQueue.Dispose();
            this.msgQueue = null;
          }
          // Once the queue is released, finalization has nothing left to do.
          GC.SuppressFinalize(this);
          this.disposed = true;
        }
      }
    }
    #endregion // Construction/destruction/init functions/interfaces

    // ###########################################################################
    // ########################### Public functions ##############################
    // ###########################################################################
    #region public functions

    /// <summary>
    /// executes the given nmt command at once at the specified pair
    /// ID of remote node.
    /// </summary>
    /// <param name="nodeId">pair ID of the remote node which executes the command.</param>
    /// <param name="command">nmt command, which will be executed.</param>
    /// <exception cref="System.ArgumentOutOfRangeException">
    /// If nodeId is out of range.
    /// </exception>
    /// <exception cref="System.ObjectDisposedException">
    /// If the instances already disposed.
    /// </exception>
    [CLSCompliant(false)]
    public virtual void ExecuteNmtCommand(byte nodeId, NmtOperation command)
    {
      byte[] data;
      CanMessage msg;
      lock(primaryLock)
      {
        if(this.disposed == true)
        {
          throw new ObjectDisposedException(this.ToString());
        }
      }
      // CANopen node IDs fit in 7 bits, so 0 to 127 pass. In NMT, 0 addresses all nodes at once.
      if(nodeId > 127)  // correct nodeId is mandatory
      {                 
        throw new ArgumentOutOfRangeException("nodeId", NetworkServices.Res.NODE_ID_OUT_OF_RANGE);
      }
      // An NMT frame is two bytes: the command specifier first, then the target node ID. For
      // example, command value 1 to node 5 gives the bytes 0x01, 0x05.
      data = new byte[2];
      data[0] = (byte) command;
      data[1] = nodeId;

      msg = new CanMessage();
      msg.SetData(data);
      msg.CanId = new CanId(CobIds.CobIdValues.NmtCobId, false);// standard CAN message ID for NMT communication is always 0x000
      // This requests that the sent frame is also delivered back to the local receivers.
      msg.SelfReceptionRequest = true;

      // The message is written without holding primaryLock, after the disposed check above.
      msgQueue.WriteCanMessage(msg);
    }
    #endregion // public functions
  }

}
