namespace Belrilor.ProtocolEngines.CanOpen
{
	/// <summary>
	/// Provides an enumeration for the different CAN frame types.
	/// </summary>
	public enum CanMsgFrameType
	{
		/// <summary>
		/// CAN data frame
		/// </summary>
		Data = 0,

		/// <summary>
		/// CAN info frame
		/// </summary>
		Info = 1,

		/// <summary>
		/// CAN error frame
		/// </summary>
		Error = 2,

		/// <summary>
		/// CAN status frame
		/// </summary>
		Status = 3,

		/// <summary>
		/// occured time between to CAN messages was too high
		/// </summary>
		TimeOverrun = 5,
	}
}
