using System;
using System.ComponentModel;
using System.Threading;
using Belrilor.CanOpen;
using Belrilor.ProtocolEngines.CanOpen;
using Belrilor.ProtocolEngines.CanOpen.CanServices;
using Belrilor.ProtocolEngines.CanOpen.NetworkServices;
using Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices;
using Belrilor.ProtocolEngines.CanOpen.PdoServices;

namespace CanOpenExample
{
    /// <summary>
    /// Two CANopen engines on the two ports of the CAN interface: the first is the manager, the
    /// second plays node 5.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Node 5's identifiers all derive from this: NMT target 5, TPDO1 0x180 + 5 = 0x185,
        /// heartbeat 0x700 + 5 = 0x705, emergency 0x080 + 5 = 0x085.
        /// </summary>
        private const byte NodeId = 5;

        private static void Main()
        {
            using (CanOpenProtocolEngine manager = new CanOpenProtocolEngine(false, 1))
            using (CanOpenProtocolEngine node = new CanOpenProtocolEngine(false, 1))
            {
                ControllerCollection controllers = manager.CanAccess.AvailableControllers;
                foreach (Controller controller in controllers)
                {
                    Console.WriteLine("Controller: {0} {1}", controller.DeviceName, controller.ControllerName);
                }

                // The manager takes the first port at 125 kBit/s.
                manager.CanAccess.LockController(controllers[0]);
                // A controller must be locked before it can be selected, and selected before the
                // bit rate and connection apply to it.
                manager.CanAccess.SelectLockedController();
                manager.CanAccess.Bitrate = CanBitrate.Cia125KBit;
                // The bit rate is set before connecting, so the port goes on the bus at 125
                // kBit/s.
                manager.CanAccess.Connected = true;

                // Node 5 takes the second port and detects the bit rate the manager runs at.
                node.CanAccess.LockController(node.CanAccess.AvailableControllers[1]);
                node.CanAccess.SelectLockedController();
                // SearchBitrate needs traffic on the bus and throws CanAccessException without it,
                // so the manager's port must already be connected.
                Console.WriteLine("Node {0} detected {1}", NodeId, node.CanAccess.SearchBitrate().Name);
                node.CanAccess.Connected = true;

                // Node 5 receives the NMT command and the SYNC through its PDO service.
                CanId nmtId = new CanId(0x000, false);
                CanId syncId = new CanId(0x080, false);
                // Registered lengths are in bits. The NMT frame carries command and node ID (2
                // bytes, 16 bits), and a counted SYNC carries one counter byte (8 bits).
                node.PdoProducerConsumer.RegisterPdo(nmtId, 16);
                node.PdoProducerConsumer.RegisterPdo(syncId, 8);
                node.PdoProducerConsumer.PdoReceived += delegate(object sender, PdoEventArgs e)
                {
                    Console.WriteLine("Node {0} received 0x{1:X3}: {2}", NodeId, e.Identifier.Identifier, BitConverter.ToString(e.GetData()));
                };

                // The manager supervises node 5's heartbeat, receives its TPDO1 and its
                // emergency messages.
                ulong tpdo1CobId;
                // With node ID 5 this gives 0x185, the same COB-ID the test of TryEvaluate checks.
                new StatementEvaluator().TryEvaluate("0x180 + NodeId", NodeId, out tpdo1CobId);
                CanId tpdo1 = new CanId((int)tpdo1CobId, false);
                manager.NmtErrorControlMaster.StateChanged += delegate(object sender, NmtErrorControlEventArgs e)
                {
                    Console.WriteLine("Manager: node {0} is {1}", e.Device.NodeId, e.Device.NmtState);
                };
                // Supervision is set up before the node sends its heartbeat, so StateChanged
                // reports it.
                manager.NmtErrorControlMaster.SetHeartbeat(NodeId, 1000);
                manager.PdoProducerConsumer.RegisterPdo(tpdo1, 16);
                manager.PdoProducerConsumer.PdoReceived += delegate(object sender, PdoEventArgs e)
                {
                    Console.WriteLine("Manager received the PDO 0x{0:X3}: {1}", e.Identifier.Identifier, BitConverter.ToString(e.GetData()));
                };
                manager.EmergencyConsumer.EmergencyMessages.ListChanged += delegate(object sender, ListChangedEventArgs e)
                {
                    EmergencyMessage emergency = (EmergencyMessage)manager.EmergencyConsumer.EmergencyMessages[e.NewIndex];
                    Console.WriteLine("Manager received an emergency from node {0}: error code 0x{1:X4}, register 0x{2:X2}",
                                      emergency.NodeId, emergency.ErrorCode, emergency.ErrorRegister);
                };

                manager.NmtMaster.ExecuteNmtCommand(NodeId, NmtOperation.StartRemoteNode);
                // With the counter on, this first SYNC carries one byte, matching the 8 bits
                // registered on the node.
                manager.SyncProducer.UseCounter = true;
                manager.SyncProducer.SendSync();
                // Gives the node time to receive the NMT command and the SYNC before it answers.
                Thread.Sleep(200);

                // Node 5 answers: its heartbeat (operational), its TPDO1 and an emergency message.
                node.PdoProducerConsumer.WritePdo(new CanId(0x700 + NodeId, false), new byte[] { (byte)DeviceNmtState.Operational });
                node.PdoProducerConsumer.WritePdo(tpdo1, new byte[] { 0x34, 0x12 });
                // Bytes 0–1 are the error code, low byte first, and byte 2 is the error register,
                // so the manager prints error code 0x8110, register 0x11.
                node.PdoProducerConsumer.WritePdo(new CanId(0x080 + NodeId, false), new byte[] { 0x10, 0x81, 0x11, 0, 0, 0, 0, 0 });

                // Lets the manager's handlers run before both engines are disposed.
                Thread.Sleep(500);
            }

            // The vendor table needs no engine, so the lookup still works after disposal.
            Console.WriteLine("Vendor 0x00000002: {0}", new VendorIDs().GetVendorName(2));
        }
    }
}
