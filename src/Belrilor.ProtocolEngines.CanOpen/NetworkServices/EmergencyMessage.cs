using System;

namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
	/// <summary>
  /// Represents a CANopen Emergency Message.
  /// </summary>
  public class EmergencyMessage
  {
    /// <summary>
    /// Stays 0 only for instances made through the protected default constructor.
    /// </summary>
    private byte _nodeId;
    private int _errorCode;
    private int _errorRegister;
    private byte[] _errorData;

    /// <summary>
    /// Default constructor.
    /// </summary>
    protected EmergencyMessage()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="nodeId">Node-ID of server that sent the emergency-message.</param>
    /// <param name="erroCode">Emergency error code.</param>
    /// <param name="errorRegister">Error register.</param>
    /// <param name="errorData">Emergency error data.</param>
    internal EmergencyMessage(byte nodeId, int erroCode, int errorRegister, byte[] errorData)
      : this()
    {
      // Node-IDs outside 1..127 are rejected, so NodeId always holds a value in that range once
      // built; 0 and 128..255 both throw.
      if (nodeId > 127)
      {
        throw new ArgumentOutOfRangeException("nodeId", 
                                              "Invalid node-id - Node-IDs must be in the range of 1..127");
      }
      else if (nodeId < 1)
      {
        throw new ArgumentOutOfRangeException("nodeId",
                                              "Invalid node-id - Node-IDs must be in the range of 1..127");
      }
      else
      {
        this._nodeId = nodeId;
      }
      this._errorCode = erroCode;
      this._errorRegister = errorRegister;
      // The array is stored as passed, not copied, so later changes by the caller to it show
      // through GetErrorData; null is kept as null.
      this._errorData = errorData;
    }



    /// <summary>
    /// Api function for accessing emergency error data.
    /// </summary>
    /// <returns>Returns copy of emergency error data.</returns>
    public virtual byte[] GetErrorData()
    {
      // A clone is returned so callers cannot alter the stored bytes; a null array stays null
      // rather than becoming empty.
      if (this._errorData != null)  
        return (byte[])this._errorData.Clone();
      else
        return null;
    }




    /// <summary>
    /// Property for accessing emergency error code.
    /// </summary>
    /// <value>Property returns the emergency error code.</value>
    public virtual int ErrorCode
    {
      get { return this._errorCode; }
    }


    /// <summary>
    /// Property for accessing emergency error register.
    /// </summary>
    /// <value>Property returns the emergency error register.</value>
    public virtual int ErrorRegister
    {
      get { return this._errorRegister; }
    }


    /// <summary>
    /// Property for accessing node-ID of server who is the origin of emergency-message.
    /// </summary>
    /// <value>Property returns the node-ID.</value>
    public virtual byte NodeId
    {
      get { return this._nodeId; }
    }
  };
}
