namespace SdoTransfers
{
	/// <summary>
	/// The state of an SDO transfer.
	/// </summary>
	internal enum FrameState
	{
		/// <summary>
		/// The transfer has been aborted.
		/// </summary>
		Aborted
	}
}
