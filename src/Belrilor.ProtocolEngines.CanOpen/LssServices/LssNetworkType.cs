namespace Belrilor.ProtocolEngines.CanOpen.LssServices
{
	/// <summary>
	/// Provides the network type enum for LSS.
	/// </summary>
	public enum LssNetworkType
	{
		/// <summary>
		/// The used CANOpen object number is reserved and the device is not connected to CANOpen network.
		/// </summary>
		Dedicated = 0,

		/// <summary>
		/// The used CANOpen object number is variable and the device is connected to CANOpen network.
		/// </summary>
		Global = 0x01
	}
}
