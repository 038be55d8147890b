using System;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using Example;
using Xunit;
using TopologyPanel = Nano3InformationTopologyPanel.Nano3InformationTopologyPanel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The host's part as example/ plays it: the kernel, the drive and the window with the panel.
    public class PanelTests : IDisposable
    {
        private readonly Kernel kernel = new Kernel();
        private readonly DeviceBrick rootDevice;
        private readonly TopologyPanel panel = new TopologyPanel();
        private Form window;

        public PanelTests()
        {
            rootDevice = Program.AddDrive(kernel);
        }

        public void Dispose()
        {
            if (window != null)
            {
                window.Dispose();
            }
        }

        private void Open()
        {
            window = Program.CreateWindow(kernel, panel);
            window.Show();
        }

        [Fact]
        public void NewPanelShowsCaptionsStructureAndSoftwareRelease()
        {
            Assert.Equal("Characteristics", panel.CharacteristicsLabel);
            Assert.Equal("Supply voltage", panel.SupplyVoltageLabel);
            Assert.Equal("Nominal power", panel.NominalPowerLabel);
            Assert.Equal("Nominal current", panel.NominalCurrentLabel);
            Assert.Equal("Max transient current", panel.MaxTransientCurrentLabel);
            Assert.Equal("Structure", panel.StructureLabel);
            Assert.Equal("Configurations", panel.ConfigurationsLabel);
            Assert.Equal("Software release", panel.SoftwareReleaseLabel);
            Assert.Equal(new[] { "Card", "Reference", "Serial number", "Version", "Vendor name" }, panel.StructureColumnHeaders);
            Assert.Equal(3, panel.StructureRowsCount);
            Assert.Equal("Device", panel.GetStructureRowCells(0)[0]);
            Assert.Equal("Control board", panel.GetStructureRowCells(1)[0]);
            Assert.Equal("Power board", panel.GetStructureRowCells(2)[0]);
            Assert.Equal(typeof(TopologyPanel).Assembly.GetName().Version.ToString(), panel.SoftwareReleaseValue);
        }
    }
}
