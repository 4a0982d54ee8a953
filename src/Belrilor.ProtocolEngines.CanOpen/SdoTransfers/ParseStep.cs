namespace SdoTransfers
{
	/// <summary>
	/// The next step of an SDO transfer after a frame has been parsed.
	/// </summary>
	internal enum ParseStep
	{
		/// <summary>
		/// The transfer is aborted with an abort frame to the peer.
		/// </summary>
		SendAbort,

		/// <summary>
		/// The peer has aborted the transfer.
		/// </summary>
		AbortReceived
	}
}
