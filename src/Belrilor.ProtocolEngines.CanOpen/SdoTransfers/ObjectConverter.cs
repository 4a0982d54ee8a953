namespace SdoTransfers
{
	/// <summary>
	/// Base of the SDO frame parsers and checksums: the parse step, the frame state and the abort
	/// code of a transfer.
	/// </summary>
	internal abstract class ObjectConverter
	{
		/// <summary>
		/// The next step of the transfer.
		/// </summary>
		protected ParseStep nextStep;

		/// <summary>
		/// The state of the transfer.
		/// </summary>
		protected FrameState state;

		/// <summary>
		/// The abort code of the transfer.
		/// </summary>
		protected long abortCode;

		/// <summary>
		/// Reads the abort code of an SDO abort frame: bytes 4 to 7, least significant first.
		/// </summary>
		protected static long ReadAbortCode(byte[] frame)
		{
			return (long)frame[4] | ((long)frame[5] << 8) | ((long)frame[6] << 16) | ((long)frame[7] << 24);
		}
	}
}
