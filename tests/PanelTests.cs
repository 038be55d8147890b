/*
 * Drives the panel through the example's own helpers, playing the host. Each test gets a fresh
 * kernel, drive and panel (xUnit builds one class instance per test) and sets linked values or
 * parameter attributes. It then opens the window, which hands the panel the kernel. Finally it
 * reads back grid cells, captions, the Scope tab and the Oscilloscope function state. The assembly
 * attribute runs the tests one at a time, and Dispose disposes any window a test opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using ArchitectureLayer.Architecture.ParametersManager;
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
        /// <summary>
        /// Prefix of every identification attribute's linked path. An attribute's name follows
        /// "ATB#", as in Reference and FirmwareVersion below.
        /// </summary>
        private const string Identification = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#";
        private const string Reference = Identification + "Drive_Reference";
        private const string FirmwareVersion = Identification + "Drive_Firmware Version";
        /// <summary>
        /// Appended to an attribute's path, this gives the path of that attribute's list of
        /// supported values. The drive file stores such a list as a comma-split array, so the tests
        /// pass arrays.
        /// </summary>
        private const string SupportedValues = "|PPT#SupportedValues";

        private readonly Kernel kernel = new Kernel();
        private readonly DeviceBrick rootDevice;
        private readonly TopologyPanel panel = new TopologyPanel();
        /// <summary>
        /// Stays null in tests that never open a window, which is why Dispose checks it.
        /// </summary>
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

        private void Set(string path, object value)
        {
            kernel.LinkedData.SetValue(path, value);
        }

        /// <summary>
        /// The mode is written under System_New/Drive_New. This differs from the
        /// System_Current/Drive_Current parameter that gets the software release.
        /// </summary>
        private void SetDriveMode(string isStandardMode)
        {
            rootDevice.parametersManager.GetModel("Topology").GetConfiguration("System_New").GetSubConfiguration("Drive_New").
                GetParameter("Drive_Identification").AddAttribute("Drive_IsStandardMode", isStandardMode);
        }

        /// <summary>
        /// Row 0 is the Device row. By the column headers, column 1 is Reference and column 3 is
        /// Version.
        /// </summary>
        private DataGridViewCell DeviceCell(int column)
        {
            return ((DataGridView)panel.Controls["dataGridViewStructure"]).Rows[0].Cells[column];
        }

        private bool ScopeTabShown
        {
            get { return ((TabControl)window.Controls["System"]).TabPages.ContainsKey("ScopeTabPage"); }
        }

        /// <summary>
        /// Null until the panel has written the state.
        /// </summary>
        private string OscilloscopeHidden
        {
            get { return rootDevice.functionManager.GetFunctionState("SystemFunctions", "Oscilloscope", "Status.hidden"); }
        }

        /// <summary>
        /// Needs no kernel: the constructor alone fills the captions and the three rows. The
        /// release shown is the version of the panel's assembly.
        /// </summary>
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
    
        /// <summary>
        /// Each value reaches the panel as it is set, because the window is already open. The board
        /// rows take only their card's serial number and version; their reference and vendor cells
        /// stay empty. The characteristics get units: 230 becomes "230 V" and 0.75 becomes "0.75
        /// kW".
        /// </summary>
        [Fact]
        public void HostDataFillsGridAndCharacteristics()
        {
            Open();
            Set(Reference, "ATV12H075M2");
            Set(Identification + "Drive_Product serial number", "8B1234567890");
            Set(FirmwareVersion, "V1.1IE04");
            Set(Identification + "Drive_Vendor name", "Schneider Electric");
            Set(Identification + "Drive_Internal Card 1 Info.Serial number", "CB0042");
            Set(Identification + "Drive_Internal Card 1 Info.Version", "V1.1IE04");
            Set(Identification + "Drive_Internal Card 2 Info.Serial number", "PB0077");
            Set(Identification + "Drive_Internal Card 2 Info.Version", "V1.0IE02");
            Set(Identification + "Drive_Supply Voltage", "230");
            Set(Identification + "Drive_Nominal Power", "0.75");
            Set(Identification + "Drive_Nominal Current", "4.2");
            Set(Identification + "Drive_Max Transient Current", "6.3");

            Assert.Equal(new[] { "Device", "ATV12H075M2", "8B1234567890", "V1.1IE04", "Schneider Electric" }, panel.GetStructureRowCells(0));
            Assert.Equal(new[] { "Control board", "", "CB0042", "V1.1IE04", "" }, panel.GetStructureRowCells(1));
            Assert.Equal(new[] { "Power board", "", "PB0077", "V1.0IE02", "" }, panel.GetStructureRowCells(2));
            Assert.Equal("230 V", panel.SupplyVoltageValue);
            Assert.Equal("0.75 kW", panel.NominalPowerValue);
            Assert.Equal("4.2 A", panel.NominalCurrentValue);
            Assert.Equal("6.3 A", panel.MaxTransientCurrentValue);
        }

        /// <summary>
        /// The list is set before the value. ATV12H075M4 is not in it, so the cell reads
        /// "ATV12H075M4 Not supported" in red.
        /// </summary>
        [Fact]
        public void UnsupportedReferenceIsFlaggedInRed()
        {
            Open();
            Set(Reference + SupportedValues, new[] { "ATV12H075M2" });
            Set(Reference, "ATV12H075M4");

            Assert.Equal("ATV12H075M4 Not supported", DeviceCell(1).Value);
            Assert.Equal(Color.Red, DeviceCell(1).Style.ForeColor);
        }

        /// <summary>
        /// Setting a supported value after a flagged one restores plain text in ControlText. An
        /// empty reference reads plain even though a list exists.
        /// </summary>
        [Fact]
        public void SupportedOrEmptyReferenceReadsPlain()
        {
            Open();
            Set(Reference + SupportedValues, new[] { "ATV12H075M2" });
            Set(Reference, "ATV12H075M4");
            Set(Reference, "ATV12H075M2");
            Assert.Equal("ATV12H075M2", DeviceCell(1).Value);
            Assert.Equal(SystemColors.ControlText, DeviceCell(1).Style.ForeColor);

            Set(Reference, "ATV12H075M4");
            Set(Reference, "");
            Assert.Equal("", DeviceCell(1).Value);
            Assert.Equal(SystemColors.ControlText, DeviceCell(1).Style.ForeColor);
        }

        /// <summary>
        /// The version's last two characters become "XX" before it is compared with the list.
        /// "V1.1IE04" becomes "V1.1IEXX", which is in the list. "V1.3IE04" becomes "V1.3IEXX",
        /// which is not, so it is flagged. "V1.2XX" already ends in XX, is not in the list, and is
        /// flagged too.
        /// </summary>
        [Fact]
        public void FirmwareVersionIsFormattedThenChecked()
        {
            Open();
            Set(FirmwareVersion + SupportedValues, new[] { "V1.1IEXX" });
            Set(FirmwareVersion, "V1.1IE04");
            Assert.Equal("V1.1IEXX", DeviceCell(3).Value);
            Assert.Equal(SystemColors.ControlText, DeviceCell(3).Style.ForeColor);

            Set(FirmwareVersion, "V1.3IE04");
            Assert.Equal("V1.3IEXX Not supported", DeviceCell(3).Value);
            Assert.Equal(Color.Red, DeviceCell(3).Style.ForeColor);

            Set(FirmwareVersion, "V1.2XX");
            Assert.Equal("V1.2XX Not supported", DeviceCell(3).Value);
        }

        /// <summary>
        /// With no SupportedValues list set, neither cell is flagged.
        /// </summary>
        [Fact]
        public void ValuesBeforeAnyListReadPlain()
        {
            Open();
            Set(Reference, "ATV12H075M4");
            Set(FirmwareVersion, "V1.3IE04");

            Assert.Equal("ATV12H075M4", DeviceCell(1).Value);
            Assert.Equal("V1.3IE04", DeviceCell(3).Value);
            Assert.Equal(SystemColors.ControlText, DeviceCell(1).Style.ForeColor);
        }

        /// <summary>
        /// Everything is set before the window opens, the reference even before its list. Still, at
        /// SetKernel the reference is flagged and the voltage shown.
        /// </summary>
        [Fact]
        public void DataHeldBeforeSetKernelReachesThePanelListsFirst()
        {
            Set(Reference, "ATV12H075M4");
            Set(Reference + SupportedValues, new[] { "ATV12H075M2" });
            Set(Identification + "Drive_Supply Voltage", "230");
            Open();

            Assert.Equal("ATV12H075M4 Not supported", DeviceCell(1).Value);
            Assert.Equal("230 V", panel.SupplyVoltageValue);
        }

        [Fact]
        public void StandardModeHidesScopeAndPanelWritesItsSoftwareRelease()
        {
            SetDriveMode("YES");
            ParameterModel currentIdentification = rootDevice.parametersManager.GetModel("Topology").GetConfiguration("System_Current").
                GetSubConfiguration("Drive_Current").GetParameter("Drive_Identification");
            currentIdentification.AddAttribute("Drive_Software Version", "0.0.0.0");
            Open();

            Assert.False(ScopeTabShown);
            Assert.Equal("true", OscilloscopeHidden);
            Assert.Equal(panel.SoftwareReleaseValue, currentIdentification.GetAttribute("Drive_Software Version").AsString());
        }

        /// <summary>
        /// The Scope page is removed by hand before the window is shown. So its presence afterwards
        /// proves that mode "no" re-added it, and the state is "false".
        /// </summary>
        [Fact]
        public void NonStandardModeShowsScope()
        {
            SetDriveMode("no");
            window = Program.CreateWindow(kernel, panel);
            ((TabControl)window.Controls["System"]).TabPages.RemoveByKey("ScopeTabPage");
            window.Show();

            Assert.True(ScopeTabShown);
            Assert.Equal("false", OscilloscopeHidden);
        }

        /// <summary>
        /// A mode that is neither "YES" nor "no", or no mode attribute at all, leaves the page as
        /// built and writes no state.
        /// </summary>
        [Theory]
        [InlineData("MAYBE")]
        [InlineData(null)]
        public void OtherOrMissingModeLeavesScopeAlone(string isStandardMode)
        {
            if (isStandardMode != null)
            {
                SetDriveMode(isStandardMode);
            }
            Open();

            Assert.True(ScopeTabShown);
            Assert.Null(OscilloscopeHidden);
        }

        /// <summary>
        /// Closing the window runs Unload. The values set afterwards reach no cell or caption,
        /// which stay empty.
        /// </summary>
        [Fact]
        public void UnloadDropsEveryLink()
        {
            Open();
            window.Close();
            Set(Reference, "ATV12H075M2");
            Set(Identification + "Drive_Supply Voltage", "230");

            Assert.Equal("", panel.GetStructureRowCells(0)[1]);
            Assert.Equal("", panel.SupplyVoltageValue);
        }

        /// <summary>
        /// Row indexes outside 0 to 2 give five empty strings instead of throwing. A row's cells
        /// read "" until data arrives.
        /// </summary>
        [Fact]
        public void RowOutOfRangeGivesEmptyStrings()
        {
            Assert.Equal(new[] { "", "", "", "", "" }, panel.GetStructureRowCells(3));
            Assert.Equal(new[] { "", "", "", "", "" }, panel.GetStructureRowCells(-1));
            Assert.Equal("", panel.GetStructureRowCells(1)[1]);
        }
    }
}
