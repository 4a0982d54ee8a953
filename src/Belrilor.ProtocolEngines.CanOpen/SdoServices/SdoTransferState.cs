namespace Belrilor.ProtocolEngines.CanOpen.SdoServices
{
	/// <summary>
	/// Lists the transfer states of a CanOpenSdo transfer
	/// </summary>
	public enum SdoTransferState
	{
		/// <summary>
		/// Transfer completed successfull
		/// </summary>
		Complete = 0,

		/// <summary>
		/// SDO transfer aborted by source node
		/// </summary>
		Error = 1,

		/// <summary>
		/// Connecting with the SDO slave failed
		/// </summary>
		Disconnected = 2,

		/// <summary>
		/// SDO Channel locked by another SDO client
		/// </summary>
		ExclusiveLocked = 3,

		/// <summary>
		/// Aborted by command
		/// </summary>
		UserAbort = 4
	}
}
