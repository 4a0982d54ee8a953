/*
 * CANopen COB-ID constants; the SDO and heartbeat values are bases to which a node ID is added.
 */
namespace CobIds
{
	internal static class CobIdValues
	{
		public const int LssRxCobId = 0x7E5;
		public const int LssTxCobId = 0x7E4;
		public const int HeartbeatCobId  = 0x700;
		public const int SdoRxCobId = 0x600;
		public const int SdoTxCobId = 0x580;
		public const int NmtCobId = 0x000;
		public const int TimeCobId	= 0x100;
		public const int SyncCobId	= 0x080;
	}
}
