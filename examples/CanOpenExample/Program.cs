using System;
using System.Threading;
using Belrilor.ProtocolEngines.CanOpen;
using Belrilor.ProtocolEngines.CanOpen.CanServices;
using Belrilor.ProtocolEngines.CanOpen.NetworkServices;
using Belrilor.ProtocolEngines.CanOpen.PdoServices;

namespace CanOpenExample
{
    /// <summary>
    /// Two CANopen engines on the two ports of the CAN interface: the first is the manager, the
    /// second plays node 5.
    /// </summary>
    internal static class Program
    {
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
                manager.CanAccess.SelectLockedController();
                manager.CanAccess.Bitrate = CanBitrate.Cia125KBit;
                manager.CanAccess.Connected = true;

                // Node 5 takes the second port and detects the bit rate the manager runs at.
                node.CanAccess.LockController(node.CanAccess.AvailableControllers[1]);
                node.CanAccess.SelectLockedController();
                Console.WriteLine("Node {0} detected {1}", NodeId, node.CanAccess.SearchBitrate().Name);
                node.CanAccess.Connected = true;

                // Node 5 receives the NMT command and the SYNC through its PDO service.
                CanId nmtId = new CanId(0x000, false);
                CanId syncId = new CanId(0x080, false);
                node.PdoProducerConsumer.RegisterPdo(nmtId, 16);
                node.PdoProducerConsumer.RegisterPdo(syncId, 8);
                node.PdoProducerConsumer.PdoReceived += delegate(object sender, PdoEventArgs e)
                {
                    Console.WriteLine("Node {0} received 0x{1:X3}: {2}", NodeId, e.Identifier.Identifier, BitConverter.ToString(e.GetData()));
                };

                manager.NmtMaster.ExecuteNmtCommand(NodeId, NmtOperation.StartRemoteNode);
                manager.SyncProducer.UseCounter = true;
                manager.SyncProducer.SendSync();

                Thread.Sleep(500);
            }
        }
    }
}
