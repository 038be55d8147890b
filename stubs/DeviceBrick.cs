// Stand-in for the host program's DD.SysDev.Architecture: the device bricks (the ATV12 root device and the
// Drive brick under it), with the root's parameter model and its function manager.
using System.Collections.Generic;

using ArchitectureLayer.Architecture.ParametersManager;

namespace DD.SysDev.Architecture
{
    public interface IDeviceBrick
    {
        IDeviceBrick ParentDevice { get; }
    }

    public class DeviceBrick : IDeviceBrick
    {
        public ParameterModel parametersManager = new ParameterModel();
        public FunctionManager functionManager = new FunctionManager();

        public IDeviceBrick ParentDevice { get; set; }
    }

    // Keeps each function's state values.
    public class FunctionManager
    {
        private readonly Dictionary<string, string> states = new Dictionary<string, string>();

        public void ChangeFunctionState(string group, string function, string state, string value)
        {
            states[group + "|" + function + "|" + state] = value;
        }

        public string GetFunctionState(string group, string function, string state)
        {
            string value;
            states.TryGetValue(group + "|" + function + "|" + state, out value);
            return value;
        }
    }
}
