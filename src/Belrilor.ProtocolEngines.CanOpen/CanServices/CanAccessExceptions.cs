//+****************************************************************************
//  Description     +Exceptions of CanServices namespace
//
//  File            :: CanAccessExceptions.cs
//-****************************************************************************

using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
  /// <summary>
  /// Exception that is thrown if a CAN net or device could not be accessed.
  /// </summary>
  [Serializable]
  public class CanAccessException : Exception 
  {
    /// <summary>
    /// Constructs a new instance of this class with default properties.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public CanAccessException()
    {
    }


    /// <summary>
    /// Constructs a new instance of this class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public CanAccessException(string message)
      : base(message)
    {
    }


    /// <summary>
    /// Constructs a new instance of this class with a specified error message 
    /// and a reference to the inner exception that is the cause of this exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public CanAccessException(string message, Exception innerException)
      : base(message, innerException)
    {
    }


    /// <summary>
    /// Constructs a new instance of this class from a specified serialization
    /// information and streaming context.
    /// </summary>
    /// <param name="info">Serialisation information object that store the serialized data.</param>
    /// <param name="context">The source and destination of the serialized stream.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected CanAccessException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }

  /// <summary>
  /// Exception that is thrown if the net or device was disconnected.
  /// </summary>
  [Serializable]
  public class DisconnectedException : CanAccessException
  {
    /// <summary>
    /// Constructs a new instance of this class with default properties.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DisconnectedException()
    {
    }

    /// <summary>
    /// Constructs a new instance of this class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DisconnectedException(string message)
      : base(message)
    {
    }

    /// <summary>
    /// Constructs a new instance of this class with a specified error message 
    /// and a reference to the inner exception that is the cause of this exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DisconnectedException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    /// <summary>
    /// Constructs a new instance of this class from a specified serialization
    /// information and streaming context.
    /// </summary>
    /// <param name="info">Serialisation information object that store the serialized data.</param>
    /// <param name="context">The source and destination of the serialized stream.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected DisconnectedException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }

  /// <summary>
  /// Exception that is thrown if the net or device is already accessed exclusively.
  /// </summary>
  [Serializable]
  public class ExclusiveAccessException : CanAccessException
  {
    /// <summary>
    /// Constructs a new instance of this class with default properties.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ExclusiveAccessException()
    {
    }

    /// <summary>
    /// Constructs a new instance of this class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ExclusiveAccessException(string message)
      : base(message)
    {
    }

    /// <summary>
    /// Constructs a new instance of this class with a specified error message 
    /// and a reference to the inner exception that is the cause of this exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ExclusiveAccessException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    /// <summary>
    /// Constructs a new instance of this class from a specified serialization
    /// information and streaming context.
    /// </summary>
    /// <param name="info">Serialisation information object that store the serialized data.</param>
    /// <param name="context">The source and destination of the serialized stream.</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected ExclusiveAccessException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
