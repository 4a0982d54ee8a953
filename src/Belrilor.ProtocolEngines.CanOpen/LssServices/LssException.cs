/*
 * Exception for LSS service failures; it adds no state of its own and passes the message, inner
 * exception and serialization data straight to the base Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Belrilor.ProtocolEngines.CanOpen.LssServices
{
  #region class  LssException
  [Serializable]
  public class LssException : Exception
  {
    #region construction
    public LssException() : base()
    {
    }

    public LssException(string message) : base(message)
    {
    }

    public LssException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

#pragma warning disable 1591
    /// <summary>
    /// Deserialization constructor; since the class declares no fields, restoring the base state is
    /// all it needs.
    /// </summary>
    protected LssException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
#pragma warning restore 1591
    #endregion
  }
  #endregion
}
