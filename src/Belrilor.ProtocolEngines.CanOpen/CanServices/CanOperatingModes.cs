using System;

namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
	/// <summary>
	/// Lists the CAN operating modes.
	/// </summary>
	/// <remarks>
	/// This represents the property CanOperatingMode in the underlying Belrilor CAN API (vcinet2).
	/// </remarks>
	[Flags]
	public enum CanOperatingModes
	{
		/// <summary>
		/// CAN Operating Mode is undefined
		/// </summary>
		/// <remarks>
		/// 	<para>To be able to represent the underlying vcinet2 properties, an entry for undefined mode is added.
		/// No online instance of a CAN controller object is able to respond with this value.</para>
		/// </remarks>
		Undefined = 0,

		/// <summary>
		/// CAN Standard-Mode
		/// </summary>
		Standard = 1,

		/// <summary>
		/// Extended Mode
		/// </summary>
		Extended = 2,

		/// <summary>
		/// Error Frame Mode
		/// </summary>
		ErrFrame = 4,

		/// <summary>
		/// Monitor Only Mode.
		/// </summary>
		/// <remarks>
		/// The CAN controller is prevented to send acknowledge on receiveing CAN messages. Each incoming message will be send
		/// with a transmit receipt directly after a successful transmit. No other CAN messages will be send.
		/// </remarks>
		ListOnly = 8,

		/// <summary>
		/// Low Speed Mode.
		/// </summary>
		/// <remarks>
		/// Not fully implemented. Supplied only for future use.
		/// </remarks>
		LowSpeed = 16
	}
}
