/*
 * Covers PDO exchange and emergency messages between a manager and a node on the virtual bus. The
 * node injects frames with its PDO writer. On the manager, the PDO producer-consumer stores and
 * reports registered PDOs and sends remote requests for them. The emergency consumer decodes
 * emergency frames into a list that callers can only read and that keeps the ten newest messages.
 * Tests wait with WaitUntil on lists that the handlers and the conditions share under a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Belrilor.ProtocolEngines.CanOpen;
using Belrilor.ProtocolEngines.CanOpen.CanServices;
using Belrilor.ProtocolEngines.CanOpen.NetworkServices;
using Belrilor.ProtocolEngines.CanOpen.PdoServices;
using Xunit;

namespace Belrilor.Tests.ProtocolEngines
{
    public class PdoAndEmergencyTests
    {
        /// <summary>
        /// 0x180 plus the node ID is the CANopen default identifier of a node's first transmit PDO.
        /// </summary>
        private static readonly CanId Tpdo1 = new CanId(0x180 + VirtualBus.NodeId, false);

        [Fact]
        public void WrittenPdo_IsReadAndReported_ByTheRegisteredReceiver()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                PdoProducerConsumer pdos = bus.Manager.PdoProducerConsumer;
                List<byte[]> received = new List<byte[]>();
                pdos.PdoReceived += delegate(object sender, PdoEventArgs e) { lock (received) received.Add(e.GetData()); };
                // The length is given in bits: 12 bits round up to the 2-byte buffer asserted
                // below.
                pdos.RegisterPdo(Tpdo1, 12);
                byte[] stored = pdos.ReadPdo(Tpdo1);
                Assert.Equal(2, stored.Length);

                bus.Node.PdoProducerConsumer.WritePdo(Tpdo1, new byte[] { 0x34, 0x12 });

                VirtualBus.WaitUntil(() => { lock (received) return received.Count == 1; });
                Assert.Equal(new byte[] { 0x34, 0x12 }, received[0]);
                // ReadPdo returns the same array that receiving fills in place. So a reference
                // taken before the frame arrived sees the new data.
                Assert.Same(stored, pdos.ReadPdo(Tpdo1));
                Assert.Equal(new byte[] { 0x34, 0x12 }, stored);
            }
        }

        [Fact]
        public void RequestPdo_SendsARemoteRequestOfTheRegisteredLength()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                MessageQueue requests = VirtualBus.Listen(bus.Node, Tpdo1.Identifier);
                PdoProducerConsumer pdos = bus.Manager.PdoProducerConsumer;

                // Requesting an unregistered PDO throws PdoException.
                Assert.Throws<PdoException>(() => pdos.RequestPdo(Tpdo1));
                pdos.RegisterPdo(Tpdo1, 24);
                pdos.RequestPdo(Tpdo1);

                CanMessage request = VirtualBus.Read(requests, 1)[0];
                Assert.True(request.RemoteTransmissionRequest);
                // 24 registered bits give a data length of 3 bytes in the remote request.
                Assert.Equal(3, request.DataLength);
                // 65 bits exceed the 64 bits of an 8-byte frame; negative lengths are refused as
                // well.
                Assert.Throws<ArgumentOutOfRangeException>(() => pdos.RegisterPdo(Tpdo1, 65));
                Assert.Throws<ArgumentOutOfRangeException>(() => pdos.RegisterPdo(Tpdo1, -1));
            }
        }

        [Fact]
        public void EmergencyFrame_LandsInTheCollection_WithItsFields()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                EmergencyMessageCollection emergencies = bus.Manager.EmergencyConsumer.EmergencyMessages;
                List<ListChangedType> changes = new List<ListChangedType>();
                emergencies.ListChanged += delegate(object sender, ListChangedEventArgs e) { lock (changes) changes.Add(e.ListChangedType); };

                // 0x080 plus the node ID is the emergency identifier. The error code comes low
                // byte first, so 0x10, 0x81 become 0x8110. The third byte is the error register
                // 0x11, and the last five bytes are the error data.
                bus.Node.PdoProducerConsumer.WritePdo(new CanId(0x080 + VirtualBus.NodeId, false), new byte[] { 0x10, 0x81, 0x11, 1, 2, 3, 4, 5 });

                VirtualBus.WaitUntil(() => { lock (changes) return changes.Count == 1; });
                EmergencyMessage emergency = (EmergencyMessage)emergencies[0];
                Assert.Equal(ListChangedType.ItemAdded, changes[0]);
                Assert.Equal(VirtualBus.NodeId, emergency.NodeId);
                Assert.Equal(0x8110, emergency.ErrorCode);
                Assert.Equal(0x11, emergency.ErrorRegister);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, emergency.GetErrorData());
                // Add and RemoveAt throw NotSupportedException; only the consumer fills the
                // collection.
                Assert.Throws<NotSupportedException>(() => emergencies.Add(emergency));
                Assert.Throws<NotSupportedException>(() => emergencies.RemoveAt(0));
            }
        }

        [Fact]
        public void EmergencyCollection_KeepsTheLatestTenMessages()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                EmergencyMessageCollection emergencies = bus.Manager.EmergencyConsumer.EmergencyMessages;

                for (byte code = 1; code <= 12; code++)
                {
                    // Each frame puts code in the low byte of the error code, so the error codes
                    // run from 1 to 12.
                    bus.Node.PdoProducerConsumer.WritePdo(new CanId(0x080 + VirtualBus.NodeId, false), new byte[] { code, 0, 0, 0, 0, 0, 0, 0 });
                }

                // Waits until code 12 is at the end, which shows all twelve frames were taken in.
                VirtualBus.WaitUntil(() => emergencies.Count > 0 && ((EmergencyMessage)emergencies[emergencies.Count - 1]).ErrorCode == 12);
                Assert.Equal(10, emergencies.Count);
                // Twelve went in and ten were kept: codes 1 and 2 were dropped, so the oldest left
                // is 3.
                Assert.Equal(3, ((EmergencyMessage)emergencies[0]).ErrorCode);
            }
        }
    }
}
