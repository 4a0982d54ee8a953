/*
 * Tests heartbeat and node-guarding supervision by the manager's NMT error control master against
 * a node on the virtual bus. The node fakes error control replies by writing raw frames with its
 * PDO writer to 0x700 plus the node ID. The test then waits through VirtualBus.WaitUntil for the
 * StateChanged or ListChanged events it needs. The handlers and the wait conditions lock the same
 * lists, because events can be raised while the test thread reads them. A last test checks that
 * out-of-range node IDs and times are refused and leave no entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Belrilor.ProtocolEngines.CanOpen;
using Belrilor.ProtocolEngines.CanOpen.CanServices;
using Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices;
using Xunit;

namespace Belrilor.Tests.ProtocolEngines
{
    public class NmtErrorControlTests
    {
        /// <summary>
        /// In CANopen, both heartbeat messages and node guarding replies use 0x700 plus the node
        /// ID.
        /// </summary>
        private static readonly CanId ErrorControlId = new CanId(0x700 + VirtualBus.NodeId, false);

        [Fact]
        public void Heartbeat_SetsTheNodeState_AndItsTimeoutResetsTheEntry()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                NmtErrorControlMaster master = bus.Manager.NmtErrorControlMaster;
                List<DeviceNmtState> states = new List<DeviceNmtState>();
                List<ListChangedType> changes = new List<ListChangedType>();
                master.StateChanged += delegate(object sender, NmtErrorControlEventArgs e) { lock (states) states.Add(e.Device.NmtState); };
                master.NmtErrorControlEntries.ListChanged += delegate(object sender, ListChangedEventArgs e) { lock (changes) changes.Add(e.ListChangedType); };

                // Expected sequence: adding the entry reports Unknown with ItemAdded. The
                // heartbeat carrying the Operational byte then reports Operational with
                // ItemChanged. When no further heartbeat comes within 100, the entry falls back to
                // Unknown with another ItemChanged.
                master.SetHeartbeat(VirtualBus.NodeId, 100);
                bus.Node.PdoProducerConsumer.WritePdo(ErrorControlId, new byte[] { (byte)DeviceNmtState.Operational });

                VirtualBus.WaitUntil(() => { lock (states) return states.Count >= 3; });
                Assert.Equal(new[] { DeviceNmtState.Unknown, DeviceNmtState.Operational, DeviceNmtState.Unknown }, states.GetRange(0, 3).ToArray());
                Assert.Equal(new[] { ListChangedType.ItemAdded, ListChangedType.ItemChanged, ListChangedType.ItemChanged }, changes.GetRange(0, 3).ToArray());

                // Deactivating removes the node's entry, which leaves the list empty.
                master.DeactivateErrorControl(VirtualBus.NodeId);
                Assert.Empty(master.NmtErrorControlEntries);
            }
        }

        [Fact]
        public void NodeGuarding_RequestsAtTheProducerTime_AndEvaluatesToggledReplies()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                NmtErrorControlMaster master = bus.Manager.NmtErrorControlMaster;
                MessageQueue requests = VirtualBus.Listen(bus.Node, ErrorControlId.Identifier);
                List<NmtErrorControlEntry> reports = new List<NmtErrorControlEntry>();
                master.StateChanged += delegate(object sender, NmtErrorControlEventArgs e) { lock (reports) reports.Add(e.Device); };

                // Reading one frame on the listener shows that, once guarding is set, the master
                // polls the node with a remote request.
                master.SetNodeGuarding(VirtualBus.NodeId, 20, 1000, 3);
                CanMessage request = VirtualBus.Read(requests, 1)[0];
                Assert.True(request.RemoteTransmissionRequest);

                // The node answers with its state; the second reply has the toggle bit set.
                bus.Node.PdoProducerConsumer.WritePdo(ErrorControlId, new byte[] { (byte)DeviceNmtState.Preoperational });
                // The first report came when guarding was set up. So the first reply gives the
                // second report, and the toggled reply gives the third.
                VirtualBus.WaitUntil(() => { lock (reports) return reports.Count >= 2; });
                // 0x80 is the toggle bit, ORed over the Operational state.
                bus.Node.PdoProducerConsumer.WritePdo(ErrorControlId, new byte[] { 0x80 | (byte)DeviceNmtState.Operational });
                VirtualBus.WaitUntil(() => { lock (reports) return reports.Count >= 3; });

                Assert.Equal(DeviceNmtState.Preoperational, reports[1].NmtState);
                Assert.False(reports[1].MonitoringError);
                Assert.Equal(DeviceNmtState.Operational, reports[2].NmtState);
                // The toggled reply is still decoded as Operational, yet it is flagged as a
                // monitoring error while the untoggled one is not.
                Assert.True(reports[2].MonitoringError);
            }
        }

        [Fact]
        public void SetHeartbeatAndSetNodeGuarding_RefuseArgumentsOutOfRange()
        {
            using (CanOpenProtocolEngine engine = new CanOpenProtocolEngine(false, 1))
            {
                NmtErrorControlMaster master = engine.NmtErrorControlMaster;

                // Node IDs 0 and 128 lie outside 1 to 127. Heartbeat times 0 and 65536 lie outside
                // 1 to 65535.
                Assert.Throws<ArgumentOutOfRangeException>(() => master.SetHeartbeat(0, 100));
                Assert.Throws<ArgumentOutOfRangeException>(() => master.SetHeartbeat(128, 100));
                Assert.Throws<ArgumentOutOfRangeException>(() => master.SetHeartbeat(VirtualBus.NodeId, 0));
                Assert.Throws<ArgumentOutOfRangeException>(() => master.SetHeartbeat(VirtualBus.NodeId, 65536));
                // For SetNodeGuarding, 0 in the last or the second argument and 65536 in the third
                // are refused.
                Assert.Throws<ArgumentOutOfRangeException>(() => master.SetNodeGuarding(VirtualBus.NodeId, 100, 100, 0));
                Assert.Throws<ArgumentOutOfRangeException>(() => master.SetNodeGuarding(VirtualBus.NodeId, 0, 100, 3));
                Assert.Throws<ArgumentOutOfRangeException>(() => master.SetNodeGuarding(VirtualBus.NodeId, 100, 65536, 3));
                // None of the refused calls left an entry behind.
                Assert.Empty(master.NmtErrorControlEntries);
            }
        }
    }
}
