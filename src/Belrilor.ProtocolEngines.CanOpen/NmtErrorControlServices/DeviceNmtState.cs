namespace Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices
{
	/// <summary>
	/// Lists the node states sent with a guard messages.
	/// </summary>
	public enum DeviceNmtState
	{
		/// <summary>
		/// The node is in state preoperational.
		/// </summary>
		Preoperational = 0x7F,

		/// <summary>
		/// The node is in state operational.
		/// </summary>
		Operational = 0x05,

		/// <summary>
		/// The node is in state Stopped.
		/// </summary>
		Stopped = 0x04,

		/// <summary>
		/// The node is in boot process
		/// </summary>
		BootUp = 0x00,
		/// <summary>
		/// Unknown State
		/// </summary>
		Unknown = 0xFF
	}
}
