// Stand-in for the host program's API: the host's configuration node, a plain tree node that keeps
// its parameters by name.
using System;
using System.Collections.Generic;

namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    public class MalConfigurationNode : IMalChannel
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>
        /// Makes a node named name and adds it to the child list of parent, when there is one.
        /// </summary>
        public MalConfigurationNode(string name, IMalNode parent)
        {
            Name = name;
            ParentMalNode = parent;
            ChildMalNodeList = new List<IMalNode>();

            if (parent != null)
            {
                parent.ChildMalNodeList.Add(this);
            }
        }

        public string Name { get; set; }

        public string Comment { get; set; }

        public IMalNode ParentMalNode { get; }

        public List<IMalNode> ChildMalNodeList { get; }

        /// <summary>
        /// The root of the tree that this node stands in.
        /// </summary>
        public IMalNode MalSystem
        {
            get
            {
                return ParentMalNode == null ? this : ParentMalNode.MalSystem;
            }
        }

        public double SampleRate { get; set; }

        public string PhysicalUnit { get; set; }

        public double PhysicalMin { get; set; }

        public double PhysicalMax { get; set; }

        /// <summary>
        /// Returns the parameter's value, or null when the node has no parameter of that name.
        /// </summary>
        public object GetParameter(string name)
        {
            object value;
            return parameters.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>
        /// Sets the parameter, converted to the type of the value that the node already holds for
        /// that name, so that a parameter declared as a byte stays a byte.
        /// </summary>
        public void SetParameter(string name, object value)
        {
            object held = GetParameter(name);
            parameters[name] = held == null ? value : Convert.ChangeType(value, held.GetType());
        }

        /// <summary>
        /// Returns the parameter converted to T, or defaultValue when the node has no such
        /// parameter.
        /// </summary>
        public T ReadParameterValue<T>(string name, T defaultValue)
        {
            object value = GetParameter(name);
            return value == null ? defaultValue : (T)Convert.ChangeType(value, typeof(T));
        }

        public void TraceInformation(string message)
        {
            Console.WriteLine(Name + ": " + message);
        }
    }
}
