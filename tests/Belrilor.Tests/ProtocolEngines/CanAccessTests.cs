/*
 * Checks CAN controller handling on the virtual bus. A connected engine gets a controller and a
 * bitrate, and a second engine locks another controller and detects that bitrate from the bus
 * traffic. Detection fails with CanAccessException when nothing is on the bus. An access switched
 * to disconnected makes NMT sends throw DisconnectedException. Every engine and bus sits in a
 * using block, so each test ends with them disposed.
 */
using Belrilor.ProtocolEngines.CanOpen;
using Belrilor.ProtocolEngines.CanOpen.CanServices;
using Belrilor.ProtocolEngines.CanOpen.NetworkServices;
using Xunit;

namespace Belrilor.Tests.ProtocolEngines
{
    public class CanAccessTests
    {
        [Fact]
        public void ConnectedController_LetsTheOtherPortDetectItsBitrate()
        {
            using (CanOpenProtocolEngine manager = VirtualBus.Connect(0))
            using (CanOpenProtocolEngine node = new CanOpenProtocolEngine(false, 1))
            {
                Assert.True(manager.CanAccess.Connected);
                Assert.Equal(manager.CanAccess.AvailableControllers[0], manager.CanAccess.Controller);
                Assert.Equal(CanBitrate.Cia125KBit.Name, manager.CanAccess.Bitrate.Name);

                // The second engine must lock a controller and then select it before SearchBitrate
                // can run. Index 1 is a different controller from the one at index 0 that the
                // manager took.
                Assert.True(node.CanAccess.LockController(node.CanAccess.AvailableControllers[1]));
                node.CanAccess.SelectLockedController();
                CanBitrate detected = node.CanAccess.SearchBitrate();

                // The detected bitrate is compared by its Btr0 and Btr1 values, not by its name.
                Assert.Equal(CanBitrate.Cia125KBit.Btr0, detected.Btr0);
                Assert.Equal(CanBitrate.Cia125KBit.Btr1, detected.Btr1);
            }
        }

        [Fact]
        public void SearchBitrate_DetectsTheFirstRateOfTheTable()
        {
            // The first entry of the CiA table is used, to check that the search also finds the
            // rate at the start of its table.
            CanBitrate slowest = CanBitrate.GetCiaBitRates()[0];
            using (CanOpenProtocolEngine manager = VirtualBus.Connect(0, slowest, false))
            using (CanOpenProtocolEngine node = new CanOpenProtocolEngine(false, 1))
            {
                node.CanAccess.LockController(node.CanAccess.AvailableControllers[1]);
                node.CanAccess.SelectLockedController();

                Assert.Equal(slowest.Name, node.CanAccess.SearchBitrate().Name);
            }
        }

        [Fact]
        public void SearchBitrate_WithoutTrafficOnTheBus_Fails()
        {
            using (CanOpenProtocolEngine node = new CanOpenProtocolEngine(false, 1))
            {
                // The search fails both before any controller is selected and with one selected on
                // a silent bus.
                Assert.Throws<CanAccessException>(() => node.CanAccess.SearchBitrate());

                node.CanAccess.LockController(node.CanAccess.AvailableControllers[1]);
                node.CanAccess.SelectLockedController();
                Assert.Throws<CanAccessException>(() => node.CanAccess.SearchBitrate());
            }
        }

        [Fact]
        public void DisconnectedAccess_RefusesToSend()
        {
            using (VirtualBus bus = new VirtualBus())
            {
                // Turning Connected off is enough; the NMT command that follows must throw instead
                // of sending.
                bus.Manager.CanAccess.Connected = false;

                Assert.False(bus.Manager.CanAccess.Connected);
                Assert.Throws<DisconnectedException>(() => bus.Manager.NmtMaster.ExecuteNmtCommand(VirtualBus.NodeId, NmtOperation.StartRemoteNode));
            }
        }
    }
}
