/*
 * Shows identification data for a drive and its two internal boards, plus some electrical ratings,
 * in a WinForms panel fed by a parameter linker. Once a kernel is set, grid cells and value labels
 * are registered against attribute paths; the linker then calls NotificationLinkedDataHasChanged,
 * which formats each value and marks unsupported references or versions in red. Two lists of
 * supported values arrive through the same callback and are cached, so a cell is only checked once
 * its list has arrived. On load, the panel writes the assembly version into a drive attribute and
 * shows or hides a scope tab based on a standard-mode flag. Unload removes every registration that
 * SetKernel added.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using GUILibraryInterfaces.FunctionalPanel;
using ArchitectureLayer.Architecture.ParametersManager;
using ParametersManager.Valorizations.Attributes;
using Nano3InformationTopologyPanel.Properties;
using DD.SysDev.Architecture;

namespace Nano3InformationTopologyPanel
{
    /// <summary>
    /// Functional panel whose visible values come from the Linker registrations below; read-only
    /// properties at the end return the displayed texts and grid contents as strings.
    /// </summary>
    public class Nano3InformationTopologyPanel : FunctionalPanel
    {
        #region Fields

        private const string TOPOLOGY_PROVIDER_PATH = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|";
        private const string PATH_CURRENT_DRIVE_IDENTIFICATION = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|";
        /// <summary>
        /// Each attribute path shares the same model/configuration/parameter prefix and ends in an
        /// "ATB#" attribute name; the linker delivers that attribute's current value to the control
        /// registered against it.
        /// </summary>
        private const string SUPPLY_SELECTED_ITEM_VOLTAGE_PATH = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Supply Voltage";
        private const string NOMINAL_POWER_SELECTED_ITEM_PATH = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Nominal Power";
        private const string NOMINAL_CURRENT_SELECTED_ITEM_PATH = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Nominal Current";
        private const string MAX_TRANSIENT_CURRENT_SELECTED_ITEM_PATH = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Max Transient Current";
        private const string REFERENCE_SELECTED_ITEM_PATH = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference";
        private const string FIRMWARE_VERSION_SELECTED_ITEM_PATH = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";
        private const string ATTRIBUTE_DRIVE_SERIAL_NUMBER = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Product serial number";
        private const string ATTRIBUTE_DRIVE_VENDOR_NAME = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Vendor name";
        private const string ATTRIBUTE_CONTROL_BOARD_VERSION = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 1 Info.Version";
        private const string ATTRIBUTE_CONTROL_BOARD_SERIAL_NUMBER = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 1 Info.Serial number";
        private const string ATTRIBUTE_POWER_BOARD_VERSION = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 2 Info.Version";
        private const string ATTRIBUTE_POWER_BOARD_SERIAL_NUMBER = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 2 Info.Serial number";
        private const string SOFTWARE_VERSION = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Software Version";

        /// <summary>
        /// These two paths end in "PPT#SupportedValues" and deliver lists rather than single
        /// values; they are registered with the path string itself as the link key.
        /// </summary>
        private const string PROPERTY_DEVICE_REFERENCES_LIST = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference|PPT#SupportedValues";
        private const string PROPERTY_FIRMWARE_VERSION_LIST = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version|PPT#SupportedValues";

        /// <summary>
        /// Element id used in OnLoad to fetch the device brick whose root device holds the
        /// parameter models.
        /// </summary>
        public const string ATV12DeviceBrickId = "ATV12#DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Null until the first supported-references notification; while null, reference cells are
        /// shown as-is with no "not supported" check.
        /// </summary>
        private ArrayList deviceReferencesList;
        /// <summary>
        /// Null until the first supported-versions notification; while null, the version cell is
        /// neither reformatted nor checked.
        /// </summary>
        private ArrayList deviceVersionsList;

        /// <summary>
        /// Assigned in OnLoad from the "System_Current" topology configuration; stays null if that
        /// attribute is not found.
        /// </summary>
        private IAttribute softwareVersion;

        #endregion

        #region Designer Fields

        private IContainer components;
        private Label labelNominalPowerValue;
        private Label labelSupplyVoltageValue;
        private Label labelNominalPower;
        private Label labelSupplyVoltage;
        private Label labelMaxTransientCurrentValue;
        private Label labelNominalCurrentValue;
        private Label labelMaxTransientCurrent;
        private Label labelNominalCurrent;
        private DataGridView dataGridViewStructure;
        private Label labelCharacteristics;
        private Label labelStructure;
        private Label labelConfigurations;
        private Label labelSoftWareRelease;
        private Label labelSoftwareValue;
        private DataGridViewTextBoxColumn ColumnCard;
        private DataGridViewTextBoxColumn ColumnReference;
        private DataGridViewTextBoxColumn SerialNumber;
        private DataGridViewTextBoxColumn ColumnVersion;
        private DataGridViewTextBoxColumn ColumnVendorName;

        #endregion

        #region Ctor/Dtor

        public Nano3InformationTopologyPanel()
        {
            InitializeComponent();

            // Creates exactly three rows (device, control board, power board); AllowUserToAddRows
            // is false, so the count stays three, and the Rows[0..2] indices used for linking
            // depend on this.
            dataGridViewStructure.Rows.Add(3);

            dataGridViewStructure.Rows[0].Cells[0].Value = Resources.DeviceRowHeader;
            dataGridViewStructure.Rows[1].Cells[0].Value = Resources.ControlBoardHeader;
            dataGridViewStructure.Rows[2].Cells[0].Value = Resources.PowerBoardHeader;

            // Keep the grid's size equal to its content so it never needs scrollbars; the panel's
            // width follows the grid.
            dataGridViewStructure.ColumnWidthChanged += OnColumnWidthChanged;
            dataGridViewStructure.ColumnHeadersHeightChanged += dataGridViewStructure_ColumnHeadersHeightChanged;
            dataGridViewStructure.RowHeightChanged += OnRowHeightChanged;
            // Initial text is the assembly version; OnLoad later copies this text into the drive's
            // software version attribute.
            labelSoftwareValue.Text = FormatSoftwareVersion();
        }

        /// <summary>
        /// Returns the dotted Version of the assembly that defines this panel's runtime type.
        /// </summary>
        private string FormatSoftwareVersion()
        {
            return this.GetType().Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Header height is part of the grid height, so the row-height handler is reused; it
        /// ignores its arguments, which is why nulls are passed.
        /// </summary>
        private void dataGridViewStructure_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            OnRowHeightChanged(null, null);
        }

        /// <summary>
        /// Sets the grid height to header height plus the sum of all row heights; e.g. a 25 px
        /// header and three 22 px rows give 25 + 66 = 91.
        /// </summary>
        private void OnRowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            int newHeight = 0;
            for (int i = 0; i < dataGridViewStructure.Rows.Count; i++)
            {
                newHeight += dataGridViewStructure.Rows[i].Height;
            }

            dataGridViewStructure.Height = dataGridViewStructure.ColumnHeadersHeight + newHeight;
        }

        /// <summary>
        /// Sets the grid width to the sum of column widths and stretches the panel to end at the
        /// grid's right edge; e.g. Left 10 and five 100 px columns give a grid of 500 and a panel
        /// width of 510.
        /// </summary>
        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            int newWidth = 0;
            for (int i = 0; i < dataGridViewStructure.Columns.Count; i++)
            {
                newWidth += dataGridViewStructure.Columns[i].Width;
            }

            dataGridViewStructure.Width = newWidth;
            Width = dataGridViewStructure.Left + newWidth;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Links are removed before base.Unload, the reverse of SetKernel, where they are added
        /// after base.SetKernel.
        /// </summary>
        public override void Unload()
        {
            LinkNanoInformationTopologyInterface(false);

            base.Unload();
        }

        /// <summary>
        /// Linking is deferred to here rather than the constructor, so no registration exists until
        /// a kernel has been supplied.
        /// </summary>
        public override void SetKernel(IKernel kernel)
        {
            base.SetKernel(kernel);

            LinkNanoInformationTopologyInterface(true);
        }

        /// <summary>
        /// Uses the kernel member, so SetKernel must have run before the panel loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DD.SysDev.Architecture.DeviceBrick deviceBrick = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>
                (ATV12DeviceBrickId);
            // The cast throws InvalidCastException if the topmost parent is an IDeviceBrick that
            // is not a DeviceBrick.
            DD.SysDev.Architecture.DeviceBrick rootDevice = (DD.SysDev.Architecture.DeviceBrick)this.GetRootDevice(deviceBrick);

            // The mode flag is read from the "System_New"/"Drive_New" configuration, while the
            // software version below comes from "System_Current"/"Drive_Current"; only the final
            // attribute of each chain is null-checked.
            var isStandardMode = rootDevice.parametersManager.GetModel("Topology").GetConfiguration("System_New").
                                    GetSubConfiguration("Drive_New").GetParameter("Drive_Identification").
                                    GetAttribute("Drive_IsStandardMode");

            softwareVersion = rootDevice.parametersManager.GetModel("Topology").GetConfiguration("System_Current").
                                    GetSubConfiguration("Drive_Current").GetParameter("Drive_Identification").
                                    GetAttribute("Drive_Software Version");

            if (softwareVersion != null)
            {
                // Pushes the assembly version text into the attribute, with this panel passed as
                // the originator of the change.
                softwareVersion.ChangeFromString(this, labelSoftwareValue.Text);
            }

            if (isStandardMode != null)
            {
                // Comparison ignores case; "YES" hides the scope tab and marks the oscilloscope
                // function hidden, "NO" does the reverse, and any other value leaves both
                // unchanged.
                if (isStandardMode.AsString().Equals("YES", StringComparison.OrdinalIgnoreCase))
                {
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab",
                        "System", "ScopeTabPage", false);
                    rootDevice.functionManager.ChangeFunctionState("SystemFunctions",
                        "Oscilloscope", "Status.hidden", "true");
                }
                else if (isStandardMode.AsString().Equals("NO", StringComparison.OrdinalIgnoreCase))
                {
                    kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab",
                       "System", "ScopeTabPage", true);
                    rootDevice.functionManager.ChangeFunctionState("SystemFunctions",
                        "Oscilloscope", "Status.hidden", "false");
                }
            }
        }

        /// <summary>
        /// Walks ParentDevice links upward and returns the first device with no parent or whose
        /// parent is itself; a device with no parent is returned unchanged.
        /// </summary>
        protected DD.SysDev.Architecture.IDeviceBrick GetRootDevice(DD.SysDev.Architecture.DeviceBrick _deviceBrick)
        {
            DD.SysDev.Architecture.IDeviceBrick rootDevice = _deviceBrick;
            while (rootDevice.ParentDevice != null && rootDevice.ParentDevice != rootDevice)
            {
                rootDevice = rootDevice.ParentDevice;
            }

            return rootDevice;
        }

        /// <summary>
        /// true registers every link and false removes the same set; the two branches must list the
        /// same controls and keys, or stale links remain after Unload.
        /// </summary>
        private void LinkNanoInformationTopologyInterface(bool linkState)
        {
            if (linkState)
            {
                // Key and path are the same string, so the notification arrives with that string
                // as objectId and is matched by the first two checks in
                // NotificationLinkedDataHasChanged.
                Linker.RegisterLink(PROPERTY_DEVICE_REFERENCES_LIST, PROPERTY_DEVICE_REFERENCES_LIST);
                Linker.RegisterLink(PROPERTY_FIRMWARE_VERSION_LIST, PROPERTY_FIRMWARE_VERSION_LIST);

                // Row 0 links all four data columns (reference, serial, version, vendor); the
                // board rows below link only serial and version, so their reference and vendor
                // cells stay empty.
                Linker.RegisterLink(dataGridViewStructure.Rows[0].Cells[1], REFERENCE_SELECTED_ITEM_PATH);
                Linker.RegisterLink(dataGridViewStructure.Rows[0].Cells[2], ATTRIBUTE_DRIVE_SERIAL_NUMBER);
                Linker.RegisterLink(dataGridViewStructure.Rows[0].Cells[3], FIRMWARE_VERSION_SELECTED_ITEM_PATH);
                Linker.RegisterLink(dataGridViewStructure.Rows[0].Cells[4], ATTRIBUTE_DRIVE_VENDOR_NAME);

                Linker.RegisterLink(dataGridViewStructure.Rows[1].Cells[2], ATTRIBUTE_CONTROL_BOARD_SERIAL_NUMBER);
                Linker.RegisterLink(dataGridViewStructure.Rows[1].Cells[3], ATTRIBUTE_CONTROL_BOARD_VERSION);

                Linker.RegisterLink(dataGridViewStructure.Rows[2].Cells[2], ATTRIBUTE_POWER_BOARD_SERIAL_NUMBER);
                Linker.RegisterLink(dataGridViewStructure.Rows[2].Cells[3], ATTRIBUTE_POWER_BOARD_VERSION);

                // Value labels get the raw attribute value; the unit suffix is added when the
                // notification arrives.
                Linker.RegisterLink(labelSupplyVoltageValue, SUPPLY_SELECTED_ITEM_VOLTAGE_PATH);
                Linker.RegisterLink(labelNominalPowerValue, NOMINAL_POWER_SELECTED_ITEM_PATH);
                Linker.RegisterLink(labelNominalCurrentValue, NOMINAL_CURRENT_SELECTED_ITEM_PATH);
                Linker.RegisterLink(labelMaxTransientCurrentValue, MAX_TRANSIENT_CURRENT_SELECTED_ITEM_PATH);
            }
            else
            {
                Linker.UnRegisterLink(dataGridViewStructure.Rows[0].Cells[1]);
                Linker.UnRegisterLink(dataGridViewStructure.Rows[0].Cells[2]);
                Linker.UnRegisterLink(dataGridViewStructure.Rows[0].Cells[3]);
                Linker.UnRegisterLink(dataGridViewStructure.Rows[0].Cells[4]);

                Linker.UnRegisterLink(dataGridViewStructure.Rows[1].Cells[2]);
                Linker.UnRegisterLink(dataGridViewStructure.Rows[1].Cells[3]);

                Linker.UnRegisterLink(dataGridViewStructure.Rows[2].Cells[2]);
                Linker.UnRegisterLink(dataGridViewStructure.Rows[2].Cells[3]);

                Linker.UnRegisterLink(labelSupplyVoltageValue);
                Linker.UnRegisterLink(labelNominalPowerValue);
                Linker.UnRegisterLink(labelNominalCurrentValue);
                Linker.UnRegisterLink(labelMaxTransientCurrentValue);

                Linker.UnRegisterLink(PROPERTY_DEVICE_REFERENCES_LIST);
                Linker.UnRegisterLink(PROPERTY_FIRMWARE_VERSION_LIST);
            }

        }

        /// <summary>
        /// Single callback for every registered link; the type and identity of objectId decide
        /// which branch handles it, and the panel repaints after every call.
        /// </summary>
        public override void NotificationLinkedDataHasChanged(Object objectId, Object newValue)
        {
            // objectId is typed object, so == compares references and only matches the same string
            // instance that was used as the link key.
            if (objectId == PROPERTY_DEVICE_REFERENCES_LIST)
            {
                // Copies the delivered list; a null newValue here makes the ArrayList constructor
                // throw ArgumentNullException.
                deviceReferencesList = new ArrayList((IList)newValue);
            }

            if (objectId == PROPERTY_FIRMWARE_VERSION_LIST)
            {
                deviceVersionsList = new ArrayList((IList)newValue);
            }

            // Grid cells only receive string values; non-string or null values for a cell are
            // ignored and leave the previous content.
            if (objectId != null && newValue != null && objectId is DataGridViewCell
                && newValue is String)
            {
                if (
                    (objectId == dataGridViewStructure.Rows[0].Cells[3])
                    &&
                    (deviceVersionsList != null)
                )
                {
                    // The version is reformatted before the supported check below, so it is
                    // compared against the list in its "XX" form.
                    newValue = FormatVersion(newValue.ToString());
                }

                // ArrayList.Contains uses Equals, so a reference is supported only if a list entry
                // is an equal string; an empty value is never flagged. Example: "ABC" not in the
                // list becomes "ABC " followed by the NOT_SUPPORTED text, in red.
                if (
                    (objectId == dataGridViewStructure.Rows[0].Cells[1]) && (deviceReferencesList != null) && !deviceReferencesList.Contains(newValue) &&
                    (!String.IsNullOrEmpty(newValue.ToString()))
                )
                {
                    (objectId as DataGridViewCell).Value = newValue.ToString() + " " + Resources.NOT_SUPPORTED;
                    (objectId as DataGridViewCell).Style.ForeColor = Color.Red;
                }
                else if (
                    (objectId == dataGridViewStructure.Rows[0].Cells[3])
                    && (deviceVersionsList != null) && !deviceVersionsList.Contains(newValue) &&
                (!String.IsNullOrEmpty(newValue.ToString())))
                {
                    (objectId as DataGridViewCell).Value = newValue.ToString() + " " + Resources.NOT_SUPPORTED;
                    (objectId as DataGridViewCell).Style.ForeColor = Color.Red;
                }
                else
                {
                    (objectId as DataGridViewCell).Value = newValue.ToString();
                    (objectId as DataGridViewCell).Style.ForeColor = dataGridViewStructure.RowsDefaultCellStyle.ForeColor;
                }
            }

            // Appends the unit resource after a space; e.g. a supply voltage of "230" becomes "230
            // " plus UnityVoltage. Both current labels use the same current unit.
            if (objectId != null && objectId is Label && newValue != null)
            {
                Label currentLabel = objectId as Label;

                if (currentLabel == labelSupplyVoltageValue)
                {
                    labelSupplyVoltageValue.Text = newValue.ToString() + " " + Resources.UnityVoltage;
                }
                else if (currentLabel == labelNominalPowerValue)
                {
                    labelNominalPowerValue.Text = newValue.ToString() + " " + Resources.UnityPower;
                }
                else if (currentLabel == labelNominalCurrentValue)
                {
                    labelNominalCurrentValue.Text = newValue.ToString() + " " + Resources.UnityCurrent;
                }
                else if (currentLabel == labelMaxTransientCurrentValue)
                {
                    labelMaxTransientCurrentValue.Text = newValue.ToString() + " " + Resources.UnityCurrent;
                }
                else if (currentLabel == labelSoftwareValue)
                {
                    labelSoftwareValue.Text = newValue.ToString();
                }
            }

            // Repaints after every notification, including those for the two supported-value
            // lists, which change no visible control.
            Refresh();
        }
        #region Private Methods

        /// <summary>
        /// Splits on 'I' and 'E', dropping empty pieces, and replaces the second piece with "XX";
        /// e.g. "1.1IE12" splits into "1.1" and "12", giving "1.1IEXX". Values already containing
        /// "XX", null or empty are returned unchanged, so reformatting is idempotent.
        /// </summary>
        private string FormatVersion(String ver)
        {
            if (!String.IsNullOrEmpty(ver) && !ver.Contains("XX"))
            {
                String[] versionParts = ver.Split(new char[] { 'I', 'E' }, StringSplitOptions.RemoveEmptyEntries);
                ver = ver.Replace(versionParts[1], "XX");
            }
            return ver;
        }

        #endregion

        #region Properties

        public String CharacteristicsLabel
        {
            get { return labelCharacteristics.Text; }
        }

        public String MaxTransientCurrentLabel
        {
            get { return labelMaxTransientCurrent.Text; }
        }

        public String MaxTransientCurrentValue
        {
            get { return labelMaxTransientCurrentValue.Text; }
        }

        public String NominalCurrentLabel
        {
            get { return labelNominalCurrent.Text; }
        }

        public String NominalCurrentValue
        {
            get { return labelNominalCurrentValue.Text; }
        }

        public String SupplyVoltageLabel
        {
            get { return labelSupplyVoltage.Text; }
        }

        public String SupplyVoltageValue
        {
            get { return labelSupplyVoltageValue.Text; }
        }

        public String NominalPowerLabel
        {
            get { return labelNominalPower.Text; }
        }

        public String NominalPowerValue
        {
            get { return labelNominalPowerValue.Text; }
        }

        public String StructureLabel
        {
            get { return labelStructure.Text; }
        }

        /// <summary>
        /// Header texts in the designer's column order (card, reference, serial number, version,
        /// vendor), matching the cell order returned by GetStructureRowCells.
        /// </summary>
        public IList<String> StructureColumnHeaders
        {
            get
            {
                List<String> structureColumnHeaders = new List<string>();

                structureColumnHeaders.Add(
                    dataGridViewStructure.Columns["ColumnCard"].HeaderText);

                structureColumnHeaders.Add(
                    dataGridViewStructure.Columns["ColumnReference"].HeaderText);

                structureColumnHeaders.Add(
                    dataGridViewStructure.Columns["SerialNumber"].HeaderText);

                structureColumnHeaders.Add(
                    dataGridViewStructure.Columns["ColumnVersion"].HeaderText);

                structureColumnHeaders.Add(
                    dataGridViewStructure.Columns["ColumnVendorName"].HeaderText);

                return structureColumnHeaders;
            }
        }

        /// <summary>
        /// Three after construction, since the constructor adds three rows and user row adding is
        /// off.
        /// </summary>
        public int StructureRowsCount
        {
            get { return dataGridViewStructure.Rows.Count; }
        }

        /// <summary>
        /// Returns five strings for the given row in column order; cells with no value, and rows
        /// outside 0 to Count-1, give empty strings instead of throwing.
        /// </summary>
        public IList<String> GetStructureRowCells(int row)
        {
            List<String> rowCells = new List<string>();

            rowCells.Add(GetStructureCellValue(row, "ColumnCard"));

            rowCells.Add(GetStructureCellValue(row, "ColumnReference"));

            rowCells.Add(GetStructureCellValue(row, "SerialNumber"));

            rowCells.Add(GetStructureCellValue(row, "ColumnVersion"));

            rowCells.Add(GetStructureCellValue(row, "ColumnVendorName"));

            return rowCells;
        }

        public String ConfigurationsLabel
        {
            get { return labelConfigurations.Text; }
        }

        public String SoftwareReleaseLabel
        {
            get { return labelSoftWareRelease.Text; }
        }

        public String SoftwareReleaseValue
        {
            get { return labelSoftwareValue.Text; }
        }

        /// <summary>
        /// Looks the cell up by column Name, which must match the names assigned in
        /// InitializeComponent.
        /// </summary>
        private String GetStructureCellValue(int row, String columnName)
        {
            String value = String.Empty;
            if ((row >= 0 && row < dataGridViewStructure.Rows.Count)
                && (dataGridViewStructure.Rows[row].Cells[columnName].Value != null))
            {
                value = dataGridViewStructure.Rows[row].Cells[columnName].Value.ToString();
            }
            return value;
        }
        #endregion
        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then lets the base
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the controls and applies localized layout and texts from the resource file.
        /// Column order here defines the cell indices used for linking: 0 card, 1 reference, 2
        /// serial, 3 version, 4 vendor. The grid is read-only, single-select, without row headers
        /// or user-added rows, and auto-sizes rows and columns to their contents, which fires the
        /// size handlers that resize the grid and panel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Nano3InformationTopologyPanel));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.labelNominalPowerValue = new Label();
            this.labelSupplyVoltageValue = new Label();
            this.labelNominalPower = new Label();
            this.labelSupplyVoltage = new Label();
            this.labelMaxTransientCurrentValue = new Label();
            this.labelNominalCurrentValue = new Label();
            this.labelMaxTransientCurrent = new Label();
            this.labelNominalCurrent = new Label();
            this.dataGridViewStructure = new DataGridView();
            this.ColumnCard = new DataGridViewTextBoxColumn();
            this.ColumnReference = new DataGridViewTextBoxColumn();
            this.SerialNumber = new DataGridViewTextBoxColumn();
            this.ColumnVersion = new DataGridViewTextBoxColumn();
            this.ColumnVendorName = new DataGridViewTextBoxColumn();
            this.labelCharacteristics = new Label();
            this.labelStructure = new Label();
            this.labelConfigurations = new Label();
            this.labelSoftWareRelease = new Label();
            this.labelSoftwareValue = new Label();
            ((ISupportInitialize)(this.dataGridViewStructure)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNominalPowerValue
            // 
            resources.ApplyResources(this.labelNominalPowerValue, "labelNominalPowerValue");
            this.labelNominalPowerValue.ForeColor = SystemColors.ControlText;
            this.labelNominalPowerValue.MinimumSize = new Size(158, 25);
            this.labelNominalPowerValue.Name = "labelNominalPowerValue";
            // 
            // labelSupplyVoltageValue
            // 
            resources.ApplyResources(this.labelSupplyVoltageValue, "labelSupplyVoltageValue");
            this.labelSupplyVoltageValue.ForeColor = SystemColors.ControlText;
            this.labelSupplyVoltageValue.MinimumSize = new Size(158, 25);
            this.labelSupplyVoltageValue.Name = "labelSupplyVoltageValue";
            // 
            // labelNominalPower
            // 
            resources.ApplyResources(this.labelNominalPower, "labelNominalPower");
            this.labelNominalPower.BackColor = Color.Transparent;
            this.labelNominalPower.ForeColor = SystemColors.ControlText;
            this.labelNominalPower.MinimumSize = new Size(158, 25);
            this.labelNominalPower.Name = "labelNominalPower";
            // 
            // labelSupplyVoltage
            // 
            resources.ApplyResources(this.labelSupplyVoltage, "labelSupplyVoltage");
            this.labelSupplyVoltage.BackColor = Color.Transparent;
            this.labelSupplyVoltage.ForeColor = SystemColors.ControlText;
            this.labelSupplyVoltage.MinimumSize = new Size(158, 25);
            this.labelSupplyVoltage.Name = "labelSupplyVoltage";
            // 
            // labelMaxTransientCurrentValue
            // 
            resources.ApplyResources(this.labelMaxTransientCurrentValue, "labelMaxTransientCurrentValue");
            this.labelMaxTransientCurrentValue.ForeColor = SystemColors.ControlText;
            this.labelMaxTransientCurrentValue.MinimumSize = new Size(158, 25);
            this.labelMaxTransientCurrentValue.Name = "labelMaxTransientCurrentValue";
            // 
            // labelNominalCurrentValue
            // 
            resources.ApplyResources(this.labelNominalCurrentValue, "labelNominalCurrentValue");
            this.labelNominalCurrentValue.ForeColor = SystemColors.ControlText;
            this.labelNominalCurrentValue.MinimumSize = new Size(158, 25);
            this.labelNominalCurrentValue.Name = "labelNominalCurrentValue";
            // 
            // labelMaxTransientCurrent
            // 
            resources.ApplyResources(this.labelMaxTransientCurrent, "labelMaxTransientCurrent");
            this.labelMaxTransientCurrent.BackColor = Color.Transparent;
            this.labelMaxTransientCurrent.ForeColor = SystemColors.ControlText;
            this.labelMaxTransientCurrent.MinimumSize = new Size(158, 25);
            this.labelMaxTransientCurrent.Name = "labelMaxTransientCurrent";
            // 
            // labelNominalCurrent
            // 
            resources.ApplyResources(this.labelNominalCurrent, "labelNominalCurrent");
            this.labelNominalCurrent.BackColor = Color.Transparent;
            this.labelNominalCurrent.ForeColor = SystemColors.ControlText;
            this.labelNominalCurrent.MinimumSize = new Size(158, 25);
            this.labelNominalCurrent.Name = "labelNominalCurrent";
            // 
            // dataGridViewStructure
            // 
            this.dataGridViewStructure.AllowUserToAddRows = false;
            alternatingRowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alternatingRowsStyle.BackColor = Color.FromArgb(242, 242, 242);
            alternatingRowsStyle.ForeColor = SystemColors.ControlText;
            alternatingRowsStyle.SelectionBackColor = Color.FromArgb(242, 242, 242);
            alternatingRowsStyle.SelectionForeColor = SystemColors.ControlText;
            alternatingRowsStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewStructure.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridViewStructure.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewStructure.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewStructure.BackgroundColor = SystemColors.Control;
            this.dataGridViewStructure.BorderStyle = BorderStyle.None;
            this.dataGridViewStructure.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridViewStructure.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(204, 204, 204);
            columnHeadersStyle.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            columnHeadersStyle.ForeColor = SystemColors.ControlText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewStructure.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridViewStructure.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStructure.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnCard,
                this.ColumnReference,
                this.SerialNumber,
                this.ColumnVersion,
                this.ColumnVendorName});
            resources.ApplyResources(this.dataGridViewStructure, "dataGridViewStructure");
            this.dataGridViewStructure.EnableHeadersVisualStyles = false;
            this.dataGridViewStructure.GridColor = Color.FromArgb(230, 230, 230);
            this.dataGridViewStructure.MultiSelect = false;
            this.dataGridViewStructure.Name = "dataGridViewStructure";
            this.dataGridViewStructure.ReadOnly = true;
            this.dataGridViewStructure.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.dataGridViewStructure.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridViewStructure.RowHeadersVisible = false;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.BackColor = Color.FromArgb(230, 230, 230);
            rowsStyle.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rowsStyle.ForeColor = SystemColors.ControlText;
            rowsStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
            rowsStyle.SelectionForeColor = SystemColors.ControlText;
            rowsStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewStructure.RowsDefaultCellStyle = rowsStyle;
            // 
            // ColumnCard
            // 
            this.ColumnCard.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnCard, "ColumnCard");
            this.ColumnCard.Name = "ColumnCard";
            this.ColumnCard.ReadOnly = true;
            // 
            // ColumnReference
            // 
            this.ColumnReference.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnReference, "ColumnReference");
            this.ColumnReference.Name = "ColumnReference";
            this.ColumnReference.ReadOnly = true;
            // 
            // SerialNumber
            // 
            this.SerialNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.SerialNumber, "SerialNumber");
            this.SerialNumber.Name = "SerialNumber";
            this.SerialNumber.ReadOnly = true;
            // 
            // ColumnVersion
            // 
            this.ColumnVersion.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnVersion, "ColumnVersion");
            this.ColumnVersion.Name = "ColumnVersion";
            this.ColumnVersion.ReadOnly = true;
            // 
            // ColumnVendorName
            // 
            this.ColumnVendorName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnVendorName, "ColumnVendorName");
            this.ColumnVendorName.Name = "ColumnVendorName";
            this.ColumnVendorName.ReadOnly = true;
            // 
            // labelCharacteristics
            // 
            resources.ApplyResources(this.labelCharacteristics, "labelCharacteristics");
            this.labelCharacteristics.ForeColor = Color.FromArgb(39, 181, 229);
            this.labelCharacteristics.MinimumSize = new Size(131, 25);
            this.labelCharacteristics.Name = "labelCharacteristics";
            // 
            // labelStructure
            // 
            resources.ApplyResources(this.labelStructure, "labelStructure");
            this.labelStructure.ForeColor = Color.FromArgb(39, 181, 229);
            this.labelStructure.MinimumSize = new Size(131, 25);
            this.labelStructure.Name = "labelStructure";
            // 
            // labelConfigurations
            // 
            resources.ApplyResources(this.labelConfigurations, "labelConfigurations");
            this.labelConfigurations.ForeColor = Color.FromArgb(39, 181, 229);
            this.labelConfigurations.Name = "labelConfigurations";
            // 
            // labelSoftWareRelease
            // 
            resources.ApplyResources(this.labelSoftWareRelease, "labelSoftWareRelease");
            this.labelSoftWareRelease.BackColor = Color.Transparent;
            this.labelSoftWareRelease.ForeColor = SystemColors.ControlText;
            this.labelSoftWareRelease.MinimumSize = new Size(158, 25);
            this.labelSoftWareRelease.Name = "labelSoftWareRelease";
            // 
            // labelSoftwareValue
            // 
            resources.ApplyResources(this.labelSoftwareValue, "labelSoftwareValue");
            this.labelSoftwareValue.ForeColor = SystemColors.ControlText;
            this.labelSoftwareValue.MinimumSize = new Size(158, 25);
            this.labelSoftwareValue.Name = "labelSoftwareValue";
            // 
            // Nano3InformationTopologyPanel
            // 
            this.AccessibleRole = AccessibleRole.None;
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.labelSoftwareValue);
            this.Controls.Add(this.labelSoftWareRelease);
            this.Controls.Add(this.labelConfigurations);
            this.Controls.Add(this.labelStructure);
            this.Controls.Add(this.labelNominalPowerValue);
            this.Controls.Add(this.labelNominalCurrentValue);
            this.Controls.Add(this.labelNominalPower);
            this.Controls.Add(this.labelSupplyVoltageValue);
            this.Controls.Add(this.labelMaxTransientCurrentValue);
            this.Controls.Add(this.labelNominalCurrent);
            this.Controls.Add(this.labelSupplyVoltage);
            this.Controls.Add(this.labelCharacteristics);
            this.Controls.Add(this.dataGridViewStructure);
            this.Controls.Add(this.labelMaxTransientCurrent);
            this.ForeColor = Color.WhiteSmoke;
            this.Name = "Nano3InformationTopologyPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            ((ISupportInitialize)(this.dataGridViewStructure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
