// Stand-in for the host program's GUILibraryInterfaces: the FunctionalPanel base class of its plug-in panels,
// the linker that hands the host's linked data on to a panel, and the designer's property models.
using System.Collections.Generic;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using GUILibraryInterfaces.Common;

namespace GUILibraryInterfaces.FunctionalPanel
{
    public class FunctionalPanel : UserControl
    {
        protected IKernel kernel;

        public FunctionalPanel()
        {
            Linker = new Linker(this);
            PSBackColor = new PropertyModel();
            PSVisible = new PropertyModel();
            PSWidgetIdentifer = new PropertyModel();
        }

        public Linker Linker { get; private set; }

        public PropertyModel PSBackColor { get; private set; }

        public PropertyModel PSVisible { get; private set; }

        public PropertyModel PSWidgetIdentifer { get; private set; }

        public virtual void SetKernel(IKernel kernel)
        {
            this.kernel = kernel;
            Linker.Attach(kernel.LinkedData);
        }

        public virtual void Unload()
        {
        }

        public virtual void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
        }
    }

    // Keeps the panel's links (object to path) and hands the host's data at a path to each object linked to it.
    public class Linker
    {
        private readonly FunctionalPanel panel;
        private readonly Dictionary<object, string> links = new Dictionary<object, string>();
        private LinkedData linkedData;

        internal Linker(FunctionalPanel panel)
        {
            this.panel = panel;
        }

        internal void Attach(LinkedData linkedData)
        {
            this.linkedData = linkedData;
            linkedData.Changed += OnLinkedDataChanged;
        }

        public void RegisterLink(object objectId, string path)
        {
            links[objectId] = path;
            object value;
            if (linkedData.TryGetValue(path, out value))
            {
                panel.NotificationLinkedDataHasChanged(objectId, value);
            }
        }

        public void UnRegisterLink(object objectId)
        {
            links.Remove(objectId);
        }

        private void OnLinkedDataChanged(string path, object value)
        {
            foreach (KeyValuePair<object, string> link in links)
            {
                if (link.Value == path)
                {
                    panel.NotificationLinkedDataHasChanged(link.Key, value);
                }
            }
        }
    }
}

namespace GUILibraryInterfaces.Common
{
    public class PropertyModel
    {
        public enum OperationValue
        {
            None
        }

        public string AttributeName { get; set; }

        public string AttributeType { get; set; }

        public OperationValue Operation { get; set; }
    }
}
