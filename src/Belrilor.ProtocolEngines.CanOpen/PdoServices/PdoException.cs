namespace Belrilor.ProtocolEngines.CanOpen.PdoServices
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Represents an exception that occurred during the handling and building of 
	/// a Pdo.
	/// </summary>
	[Serializable()]
	public class PdoException : Exception
	{
		/// <summary>
		/// Constructs a new exception object.
		/// </summary>
		public PdoException()
			:
			base()
		{
		}


		/// <summary>
		/// Constructs a new exception object with a message.
		/// </summary>
		/// <param name="message">
		/// Message associated with the exception.
		/// </param>
		public PdoException(string message)
			:
			base(message)
		{
		}


		/// <summary>
		/// Constructs a new exception object with a message and inner exception.
		/// </summary>
		/// <param name="message">
		/// Message associated with the exception.
		/// </param>
		/// <param name="innerException">
		/// The inner exception that is the cause of the PDO exception.
		/// </param>
		public PdoException(string message, Exception innerException)
			:
			base(message, innerException) 
		{
		}


		/// <summary>
		/// Initializes a new instance of the <c>PdoException</c> class, 
		/// serialized with the provided the serialization information and context.
		/// </summary>
		/// <param name="info">
		/// The information required to serialize the exception object.
		/// </param>
		/// <param name="context">
		/// The StreamingContext is reserved for future use.
		/// </param>
		protected PdoException(SerializationInfo info, StreamingContext context)
			: 
			base(info, context)
		{
		}
	}
}
