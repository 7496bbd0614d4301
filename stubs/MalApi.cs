// Stand-in for the host program's API: the interfaces that the plug-in imports, with only the
// members that the plug-in calls.
using System.Collections.Generic;

namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    /// <summary>
    /// A node of the host's configuration tree: the system, a device or a channel.
    /// </summary>
    public interface IMalNode
    {
        string Name { get; set; }

        string Comment { get; set; }

        IMalNode ParentMalNode { get; }

        List<IMalNode> ChildMalNodeList { get; }

        IMalNode MalSystem { get; }

        double SampleRate { get; set; }

        object GetParameter(string name);

        void SetParameter(string name, object value);

        T ReadParameterValue<T>(string name, T defaultValue);

        void TraceInformation(string message);
    }

    public interface IMalChannel : IMalNode
    {
        string PhysicalUnit { get; set; }

        double PhysicalMin { get; set; }

        double PhysicalMax { get; set; }
    }

    public interface IMalValueDefinition
    {
        object Value { get; }
    }

    /// <summary>
    /// An extension class that the host attaches to a node and calls on it.
    /// </summary>
    public interface IMalNodeExtension
    {
        IMalNode MalNode { get; set; }

        void InitAfterUserCreate();
    }

    public interface IMalConfigurationExtensionV2 : IMalNodeExtension
    {
    }
}
