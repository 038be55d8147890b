// Stand-in for the host program's parameter model (ArchitectureLayer.Architecture.ParametersManager) and its
// attributes (ParametersManager.Valorizations.Attributes): models, configurations, sub-configurations and
// parameters by name, each attribute keeping the value that the drive file gave it or that it was changed to.
using System.Collections.Generic;

using ParametersManager.Valorizations.Attributes;

namespace ArchitectureLayer.Architecture.ParametersManager
{
    public class ParameterModel
    {
        private readonly Dictionary<string, ParameterModel> parts = new Dictionary<string, ParameterModel>();
        private readonly Dictionary<string, IAttribute> attributes = new Dictionary<string, IAttribute>();

        public ParameterModel GetModel(string name)
        {
            return GetPart(name);
        }

        public ParameterModel GetConfiguration(string name)
        {
            return GetPart(name);
        }

        public ParameterModel GetSubConfiguration(string name)
        {
            return GetPart(name);
        }

        public ParameterModel GetParameter(string name)
        {
            return GetPart(name);
        }

        // Null for an attribute that the drive lacks.
        public IAttribute GetAttribute(string name)
        {
            IAttribute attribute;
            attributes.TryGetValue(name, out attribute);
            return attribute;
        }

        public void AddAttribute(string name, string value)
        {
            attributes[name] = new StringAttribute(value);
        }

        // A part that the drive file names nothing under is there, and empty.
        private ParameterModel GetPart(string name)
        {
            ParameterModel part;
            if (!parts.TryGetValue(name, out part))
            {
                part = new ParameterModel();
                parts[name] = part;
            }
            return part;
        }
    }
}

namespace ParametersManager.Valorizations.Attributes
{
    public interface IAttribute
    {
        string AsString();

        void ChangeFromString(object sender, string value);
    }

    public class StringAttribute : IAttribute
    {
        private string value;

        public StringAttribute(string value)
        {
            this.value = value;
        }

        public string AsString()
        {
            return value;
        }

        public void ChangeFromString(object sender, string value)
        {
            this.value = value;
        }
    }
}
