/*
 * Drives the CANopen network services between a manager engine and a node engine on the virtual
 * bus. It covers NMT commands, plain and counted SYNC frames, a 29-bit SYNC, a cyclic SYNC timer
 * and services used after disposal. Each test opens a listener on the node for one CAN identifier
 * and triggers the manager's service. It then reads back the given number of frames with
 * VirtualBus.Read and checks their contents.
 */
using System;
using System.Collections.Generic;
using Belrilor.ProtocolEngines.CanOpen;
using Belrilor.ProtocolEngines.CanOpen.CanServices;
using Belrilor.ProtocolEngines.CanOpen.NetworkServices;
using Xunit;

namespace Belrilor.Tests.ProtocolEngines
{
    public class NetworkServicesTests
    {
        [Fact]
        public void ExecuteNmtCommand_SendsCommandAndNodeId()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                // Identifier 0x000 is the CANopen NMT identifier.
                MessageQueue nmt = VirtualBus.Listen(bus.Node, 0x000);

                bus.Manager.NmtMaster.ExecuteNmtCommand(VirtualBus.NodeId, NmtOperation.StartRemoteNode);

                // The expected frame holds the command byte first and the node ID second. Node 128
                // is refused because CANopen node IDs end at 127.
                Assert.Equal(new byte[] { 0x01, 0x05 }, VirtualBus.Read(nmt, 1)[0].GetData());
                Assert.Throws<ArgumentOutOfRangeException>(() => bus.Manager.NmtMaster.ExecuteNmtCommand(128, NmtOperation.StartRemoteNode));
            }
        }

        [Fact]
        public void SendSync_CarriesTheCounterOnlyWhenUsed_AndWrapsAtTheOverflow()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                MessageQueue sync = VirtualBus.Listen(bus.Node, 0x080);
                SyncProducer producer = bus.Manager.SyncProducer;

                // This frame is sent before UseCounter is set, so it carries no data byte.
                producer.SendSync();
                producer.UseCounter = true;
                // With an overflow of 2, the counter runs 1, 2 and then starts over at 1, as the
                // three counted frames show.
                producer.SyncCounterOverflow = 2;
                producer.SendSync();
                producer.SendSync();
                producer.SendSync();

                List<CanMessage> frames = VirtualBus.Read(sync, 4);
                Assert.Equal(0, frames[0].DataLength);
                Assert.Equal(new byte[] { 1 }, frames[1].GetData());
                Assert.Equal(new byte[] { 2 }, frames[2].GetData());
                Assert.Equal(new byte[] { 1 }, frames[3].GetData());
                // The last frame carried 1, yet SyncCounter reads 2, so it holds the value for the
                // next frame.
                Assert.Equal(2, producer.SyncCounter);
                // 241 is refused because it lies above 240, the highest overflow value CANopen
                // allows.
                Assert.Throws<ArgumentOutOfRangeException>(() => producer.SyncCounterOverflow = 241);
            }
        }

        [Fact]
        public void SendSync_OfA29BitEngine_IsReceivedAsA29BitFrame()
        {
            using (CanOpenProtocolEngine manager = VirtualBus.Connect(0, CanBitrate.Cia125KBit, true))
            using (CanOpenProtocolEngine node = VirtualBus.Connect(1))
            {
                // The listener is opened for 29-bit identifiers to match the manager, which was
                // connected in 29-bit mode.
                MessageQueue sync = VirtualBus.Listen(node, 0x080, true);

                manager.SyncProducer.SendSync();

                Assert.True(VirtualBus.Read(sync, 1)[0].CanId.Is29Bit);
            }
        }

        [Fact]
        public void CyclicSync_ReachesTheBusUntilStopped()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                MessageQueue sync = VirtualBus.Listen(bus.Node, 0x080);
                SyncProducer producer = bus.Manager.SyncProducer;
                int runningChanges = 0;
                // Counts SyncRunningChanged raises; one is expected when the timer starts and one
                // when it stops.
                producer.SyncRunningChanged += delegate { runningChanges++; };

                producer.SyncInterval = 10;
                producer.SyncRunning = true;
                // Reading three frames shows that the timer sends repeatedly, not just once.
                VirtualBus.Read(sync, 3);
                producer.SyncInterval = 0;
                producer.SyncRunning = false;

                Assert.Equal(2, runningChanges);
            }
        }

        [Fact]
        public void DisposedEngine_RefusesItsServices()
        {
            CanOpenProtocolEngine engine = VirtualBus.Connect(0);
            NmtMaster nmtMaster = engine.NmtMaster;
            SyncProducer syncProducer = engine.SyncProducer;

            // Service objects fetched before Dispose must refuse work afterwards, and so must the
            // engine's own CanAccess.
            engine.Dispose();

            Assert.Throws<ObjectDisposedException>(() => engine.CanAccess);
            Assert.Throws<ObjectDisposedException>(() => nmtMaster.ExecuteNmtCommand(VirtualBus.NodeId, NmtOperation.StopRemoteNode));
            Assert.Throws<ObjectDisposedException>(() => syncProducer.SendSync());
        }
    }
}
