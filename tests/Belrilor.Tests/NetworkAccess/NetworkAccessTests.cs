/*
 * Tests the network download settings of the manager configuration tool. The two configuration
 * classes must restore saved values on Load. The CANopen option page and configuration control
 * must show a configuration's values in their controls and write edits back to it. Calculators
 * from the CRC factory must agree whether they are fed a block or single bytes. The GUI tests use
 * Moq mocks with SetupAllProperties so that property writes are stored and can be asserted, and
 * they reach the inner controls through Find.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Belrilor.IO;
using Belrilor.ManagerConfigurationTool.NetworkAccess;
using Belrilor.Windows.Forms;
using Moq;
using Xunit;

namespace Belrilor.Tests.NetworkAccess
{
    public class NetworkAccessTests
    {
        /// <summary>
        /// Collects every control of type T under parent, depth-first in Controls order. A match is
        /// not searched further, so a T nested inside another T is not returned. The option page
        /// test relies on this order to tell the download box from the execution box.
        /// </summary>
        private static T[] Find<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => c is T ? new[] { (T)c } : Find<T>(c)).ToArray();
        }

        [Fact]
        public void Configurations_KeepTheirValuesAcrossSaveAndReload()
        {
            TorrelioCanOpenNetworkDownloadConfiguration canOpen = new TorrelioCanOpenNetworkDownloadConfiguration();
            canOpen.NodeID = 7;
            canOpen.DownloadTimeout = 700;
            canOpen.ExecutionTimeout = 7000;
            canOpen.Save();
            TorrelioUsbNetworkDownloadConfiguration usb = new TorrelioUsbNetworkDownloadConfiguration();
            usb.DownloadTimeout = 800;
            usb.SwitchModeTimeout = 8000;
            usb.Save();

            // Overwrites some saved values in memory so the asserts below can pass only if Load
            // reads them back. The download timeouts are left unchanged, so their asserts only
            // check that Load does not alter them.
            canOpen.NodeID = 1;
            canOpen.ExecutionTimeout = 1;
            usb.SwitchModeTimeout = 1;
            canOpen.Load();
            usb.Load();

            Assert.Equal(7, canOpen.NodeID);
            Assert.Equal(700, canOpen.DownloadTimeout);
            Assert.Equal(7000, canOpen.ExecutionTimeout);
            Assert.Equal(800, usb.DownloadTimeout);
            Assert.Equal(8000, usb.SwitchModeTimeout);
        }

        [Fact]
        public void OptionPage_ShowsTheTimeoutsOnLoad_AndWritesEditedOnesOnSave()
        {
            Mock<ITorrelioCanOpenNetworkDownloadConfiguration> configuration = new Mock<ITorrelioCanOpenNetworkDownloadConfiguration>();
            configuration.SetupAllProperties();
            configuration.Object.DownloadTimeout = 500;
            configuration.Object.ExecutionTimeout = 20000;
            TorrelioCanOpenNetworkDownloadOptionsControl page = new TorrelioCanOpenNetworkDownloadOptionsControl(configuration.Object);

            // Load copies the mock's 500 and 20000 into the two boxes, in that order.
            page.Load();
            NumeralSystemTextBox[] boxes = Find<NumeralSystemTextBox>(page.Gui);
            Assert.Equal(new[] { "500", "20000" }, boxes.Select(b => b.Text).ToArray());
            // The box accepts a hex prefix, so "0x100" is expected to reach DownloadTimeout as 256
            // once Save runs.
            boxes[0].Text = "0x100";
            boxes[1].Text = "30000";
            page.Save();

            Assert.Equal("CANopen download", page.OptionsName);
            Assert.Equal(0x100, configuration.Object.DownloadTimeout);
            Assert.Equal(30000, configuration.Object.ExecutionTimeout);
        }

        [Fact]
        public void ConfigurationControl_OffersTheNodeIds_AndWritesTheChosenOne()
        {
            Mock<ITorrelioCanOpenNetworkDownloadConfiguration> configuration = new Mock<ITorrelioCanOpenNetworkDownloadConfiguration>();
            configuration.SetupAllProperties();
            configuration.Object.NodeID = 5;
            // The control is built without a configuration; the configuration it edits is handed
            // over through SetConfiguration.
            TorrelioCanOpenNetworkDownloadConfigurationControl control = new TorrelioCanOpenNetworkDownloadConfigurationControl(null);

            control.SetConfiguration(configuration.Object);
            ComboBox nodeIds = Find<ComboBox>(control.Gui).Single();
            Assert.Equal(127, nodeIds.Items.Count);
            Assert.Equal((byte)5, nodeIds.SelectedItem);
            // Choosing an item writes NodeID at once, with no separate save step. The items are
            // boxed bytes, so the selection is set and compared as byte rather than int.
            nodeIds.SelectedItem = (byte)9;
            Assert.Equal(9, configuration.Object.NodeID);

            // Clear only drops the selection; the configuration keeps the 9 written before.
            control.Clear();
            Assert.Equal(-1, nodeIds.SelectedIndex);
            Assert.Equal(9, configuration.Object.NodeID);

            control.Dispose();
            Assert.True(nodeIds.IsDisposed);
        }

        [Fact]
        public void CrcCalculator_GivesTheCcittCrc_InOneBlockAndByteByByte()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            ICrcCalculator<ushort> block = new TorrelioCrcCalculatorFactory().Create();
            // Each Create call gives its own calculator, so the block run and the byte-wise run
            // keep separate running values.
            ICrcCalculator<ushort> bytes = new TorrelioCrcCalculatorFactory().Create();

            block.Calculate(data);
            foreach (byte value in data)
            {
                bytes.Calculate(value);
            }

            Assert.Equal(0x31C3, block.Crc);
            Assert.Equal(0x31C3, bytes.Crc);
            // Reset brings the running value back to 0.
            block.Reset();
            Assert.Equal(0, block.Crc);
        }
    }
}
