namespace Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices
{
	/// <summary>
	/// Represents the types of error control protocols as specified in the CiA 301 standard.
	/// </summary>
	public enum NmtErrorControlType
	{
		/// <summary>
		/// Represents no error control protocol.
		/// </summary>
		None,

		/// <summary>
		/// Represents an error control protocol where the drive sends heartbeat messages.
		/// </summary>
		Heartbeat,

		/// <summary>
		/// Represents an error control protocol where a node guarding master monitors a remote node.
		/// </summary>
		Guarding
	}
}
