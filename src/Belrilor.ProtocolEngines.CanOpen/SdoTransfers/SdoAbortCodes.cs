namespace SdoTransfers
{
	/// <summary>
	/// SDO abort codes. Every code here fits in 32 bits even though it is typed long.
	/// </summary>
	internal static class SdoAbortCodes
	{
		public const long InvalidCommandSpecifier = 0x05040001L;
		public const long ToggleBitNotAlternated = 0x05030000L;
		/// <summary>
		/// 0x08000000 has only bit 27 set.
		/// </summary>
		public const long GeneralError = 0x08000000;
		public const long InvalidBlockSize = 0x05040002L;
		public const long InvalidSequenceNumber = 0x05040003L;
		public const long GeneralParameterIncompatibility = 0x06040043L;
		public const long CrcError       = 0x05040004L;
		public const long ProtocolTimedOut = 0x05040000L;
		public const long HardwareError = 0x06060000L;

	}
}
