// Plays the host program's part: the kernel, the ATV12 drive read from a drive file, the Scope tab service,
// and a window that shows the panel.
using System;
using System.IO;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using TopologyPanel = Nano3InformationTopologyPanel.Nano3InformationTopologyPanel;

namespace Example
{
    /// <summary>
    /// Starts the example host, which feeds the drive file's values into the kernel first and only
    /// then builds the window that gives the panel the kernel.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Kernel kernel = new Kernel();
            DeviceBrick rootDevice = AddDrive(kernel);
            // The first command-line argument must be the drive file's path.
            LoadDriveFile(kernel, rootDevice, args[0]);
            // Application.Run blocks until the window is closed; closing it makes the panel
            // unload.
            Application.Run(CreateWindow(kernel, new TopologyPanel()));
        }

        // The ATV12 root device, with its parameter model, and the Drive brick under it.
        public static DeviceBrick AddDrive(Kernel kernel)
        {
            // The drive file's parameter model goes on this root brick. The panel's element is the
            // Drive brick, which reaches the root through ParentDevice.
            DeviceBrick rootDevice = new DeviceBrick();
            DeviceBrick drive = new DeviceBrick();
            drive.ParentDevice = rootDevice;
            kernel.ElementsProvider.RegisterElement(TopologyPanel.ATV12DeviceBrickId, drive);
            return rootDevice;
        }

        // One path=value a line: a linked path (a SupportedValues list comma-separated),
        // or an attribute as model|configuration|sub-configuration|parameter|attribute.
        public static void LoadDriveFile(Kernel kernel, DeviceBrick rootDevice, string fileName)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                // Every line needs an '='. The path is the text before the first '=', so a value
                // may itself contain '='.
                int split = line.IndexOf('=');
                string path = line.Substring(0, split);
                string value = line.Substring(split + 1);
                // This test comes before the general '#' test because a SupportedValues path also
                // contains '#'. For example,
                // "...ATB#Drive_Reference|PPT#SupportedValues=ATV12H075M2,ATV12H075M4" stores a
                // two-element string array.
                if (path.EndsWith("|PPT#SupportedValues"))
                {
                    kernel.LinkedData.SetValue(path, value.Split(','));
                }
                else if (path.Contains("#"))
                {
                    kernel.LinkedData.SetValue(path, value);
                }
                else
                {
                    // A path without '#' needs at least five '|' parts, and any parts after the
                    // fifth are ignored. For example,
                    // "Topology|System_New|Drive_New|Drive_Identification|Drive_IsStandardMode=YES"
                    // adds that attribute with the value "YES".
                    string[] names = path.Split('|');
                    rootDevice.parametersManager.GetModel(names[0]).GetConfiguration(names[1]).
                        GetSubConfiguration(names[2]).GetParameter(names[3]).AddAttribute(names[4], value);
                }
            }
        }

        public static Form CreateWindow(Kernel kernel, TopologyPanel panel)
        {
            TabControl tabsPanel = new TabControl();
            // The ShowTab service matches against these names ("System" here and "ScopeTabPage"
            // below), and the tests find the controls by them.
            tabsPanel.Name = "System";
            tabsPanel.Dock = DockStyle.Fill;
            TabPage panelPage = new TabPage("Information/Topology");
            panelPage.AutoScroll = true;
            panelPage.Controls.Add(panel);
            TabPage scopePage = new TabPage("Scope");
            scopePage.Name = "ScopeTabPage";
            tabsPanel.TabPages.Add(panelPage);
            tabsPanel.TabPages.Add(scopePage);

            // The service is registered before SetKernel is called below, so the panel can already
            // hide or show Scope while it receives the kernel.
            kernel.ServicesManager.RegisterInternalService("DeviceView.TabsPanel.ShowTab", args =>
            {
                if (tabsPanel.Name.Equals(args[0]) && scopePage.Name.Equals(args[1]))
                {
                    // The page is removed first, so showing it never adds a second copy; a true
                    // third argument re-adds it as the last tab. Calls naming any other tab
                    // control or page do nothing.
                    tabsPanel.TabPages.Remove(scopePage);
                    if ((bool)args[2])
                    {
                        tabsPanel.TabPages.Add(scopePage);
                    }
                }
            });

            Form window = new Form();
            window.Text = "ATV12";
            window.ClientSize = new System.Drawing.Size(760, 420);
            window.Controls.Add(tabsPanel);
            panel.SetKernel(kernel);
            // Unload runs when the window closes. After that, values set in the kernel no longer
            // reach the panel.
            window.FormClosed += delegate { panel.Unload(); };
            return window;
        }
    }
}
