namespace IoControlCodes
{
	/// <summary>
	/// Every code here fits in 32 bits even though it is typed long.
	/// </summary>
	internal static class IoControlCodes2
	{
		public const long ReadCode = 0x05040001L;
		public const long QueryCode = 0x05030000L;
		/// <summary>
		/// 0x08000000 has only bit 27 set.
		/// </summary>
		public const long FlagBit = 0x08000000;
		public const long WriteCode = 0x05040002L;
		public const long ResetCode = 0x05040003L;
		public const long ExtendedCode = 0x06040043L;
		public const long ClearCode       = 0x05040004L;
		public const long BaseCode = 0x05040000L;
		public const long ExtendedFlagCode = 0x06060000L;
	}
}
