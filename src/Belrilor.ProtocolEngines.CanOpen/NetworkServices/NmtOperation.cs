using Belrilor.ProtocolEngines.CanOpen.NetworkServices;

namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
	/// <summary>
	/// Lists the node control commands for the NmtMasterService.
	/// </summary>
	public enum NmtOperation
	{
		/// <summary>
		/// Node State will be set to Preoperational
		/// </summary>
		EnterPreoperational = 0x80,

		/// <summary>
		/// Node State will be set to start remote device
		/// </summary>
		StartRemoteNode = 0x01,

		/// <summary>
		/// Node State will be set to stop remote node
		/// </summary>
		StopRemoteNode = 0x02,

		/// <summary>
		/// Node will be reset
		/// </summary>
		ResetNode = 0x81,

		/// <summary>
		/// Communication interface of this node will be reset
		/// </summary>
		ResetCommunication = 0x82
	}
}
