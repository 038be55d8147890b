// Stand-in for the host program's ArchitectureLayer: the kernel that it hands to its panels, with the elements
// it registers, its internal services and the linked data that it sets for the panels' links.
using System;
using System.Collections.Generic;

using ArchitectureLayer.Services;

namespace ArchitectureLayer.Architecture
{
    public interface IKernel
    {
        ElementsProvider ElementsProvider { get; }

        ServicesManager ServicesManager { get; }

        LinkedData LinkedData { get; }
    }

    public class Kernel : IKernel
    {
        public Kernel()
        {
            ElementsProvider = new ElementsProvider();
            ServicesManager = new ServicesManager();
            LinkedData = new LinkedData();
        }

        public ElementsProvider ElementsProvider { get; private set; }

        public ServicesManager ServicesManager { get; private set; }

        public LinkedData LinkedData { get; private set; }
    }

    public class ElementsProvider
    {
        private readonly Dictionary<string, object> elements = new Dictionary<string, object>();

        public void RegisterElement(string id, object element)
        {
            elements[id] = element;
        }

        public T GetElement<T>(string id)
        {
            return (T)elements[id];
        }
    }

    // The data that the host holds at each linked path; Changed tells the linkers when the host sets it.
    public class LinkedData
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event Action<string, object> Changed;

        public void SetValue(string path, object value)
        {
            values[path] = value;
            if (Changed != null)
            {
                Changed(path, value);
            }
        }

        public bool TryGetValue(string path, out object value)
        {
            return values.TryGetValue(path, out value);
        }
    }
}

namespace ArchitectureLayer.Services
{
    public class ServicesManager
    {
        private readonly Dictionary<string, Action<object[]>> internalServices = new Dictionary<string, Action<object[]>>();

        public void RegisterInternalService(string name, Action<object[]> service)
        {
            internalServices[name] = service;
        }

        public void ExecuteInternalService(string name, params object[] args)
        {
            internalServices[name](args);
        }
    }
}
