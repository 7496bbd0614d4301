using System;
using System.Collections.Generic;
using System.Linq;
using Elnolor;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Example
{
    /// <summary>
    /// Does the host program's part on the stand-in API in stubs/: it builds the configuration
    /// tree, attaches the plug-in's extension classes to its nodes and calls them once for each job.
    /// </summary>
    public static class Program
    {
        #region Host

        /// <summary>
        /// Adds a device node named name under systemNode, with its byte parameter intDeviceNumber
        /// and its 20 channel nodes, each with its channel class. Then it attaches deviceConfig to
        /// the device and calls its set-up, as the host does for a device the user creates.
        /// Returns the channel classes in channel order.
        /// </summary>
        public static List<IMalNodeExtension> CreateDevice(IMalNode systemNode, string name, IMalNodeExtension deviceConfig)
        {
            MalConfigurationNode device = new MalConfigurationNode(name, systemNode);
            device.SetParameter("intDeviceNumber", (byte)0);

            List<IMalNodeExtension> channels = new List<IMalNodeExtension>();

            for (int i = 0; i < 20; i++)
            {
                IMalNodeExtension channel;

                if (i < 2)
                {
                    channel = new CK8055AnalogInConfig();
                }
                else if (i < 4)
                {
                    channel = new CK8055AnalogOutConfig();
                }
                else if (i < 9)
                {
                    channel = new CK8055DigitalInConfig();
                }
                else if (i < 17)
                {
                    channel = new CK8055DigitalOutConfig();
                }
                else if (i < 19)
                {
                    channel = new CK8055ConterInConfig();
                }
                else
                {
                    channel = new CK8055CounterResetConfig();
                }

                channel.MalNode = new MalConfigurationNode("", device);
                channels.Add(channel);
            }

            deviceConfig.MalNode = device;
            deviceConfig.InitAfterUserCreate();

            return channels;
        }

        #endregion

        #region Main

        public static void Main()
        {
            double[] rates = { 1, 10, 20, 50, 100 };

            // 1-2. The system node.
            MalConfigurationNode systemNode = new MalConfigurationNode("System", null);
            CElnolorConfig config = new CElnolorConfig();
            config.MalNode = systemNode;

            CElnolorSystemConfig systemConfig = new CElnolorSystemConfig();
            systemConfig.MalNode = systemNode;
            systemConfig.SampleRate = 100;
            Console.WriteLine("System sample rate: {0}; ParentMalNode is the system: {1}", systemNode.SampleRate, systemConfig.ParentMalNode == systemNode);

            // 3-4. A K8055 and a K8055N device.
            CK8055DeviceConfig k8055Config = new CK8055DeviceConfig();
            List<IMalNodeExtension> k8055Channels = CreateDevice(systemNode, "K8055", k8055Config);
            List<IMalNodeExtension> k8055NChannels = CreateDevice(systemNode, "K8055N", new CK8055NDeviceConfig());

            foreach (List<IMalNodeExtension> channels in new[] { k8055Channels, k8055NChannels })
            {
                IMalNode device = channels[0].MalNode.ParentMalNode;
                Console.WriteLine();
                Console.WriteLine("Device {0}: intDeviceNumber = {1}", device.Name, device.GetParameter("intDeviceNumber"));

                foreach (IMalNodeExtension channel in channels)
                {
                    IMalChannel node = (IMalChannel)channel.MalNode;
                    Console.WriteLine("  {0,-18} unit {1,-2} range {2}..{3} intOutValue {4}", node.Name, node.PhysicalUnit, node.PhysicalMin, node.PhysicalMax, node.GetParameter("intOutValue"));
                }
            }

            // 5. Device numbers: 1 and 2 are held, 3 is free.
            Console.WriteLine();
            Console.WriteLine("ValidateSerialNumber(2): \"{0}\"", k8055Config.ValidateSerialNumber((byte)2));
            Console.WriteLine("ValidateSerialNumber(3): \"{0}\"", k8055Config.ValidateSerialNumber((byte)3));

            // 6. The sampling rates each channel class offers.
            foreach (List<IMalNodeExtension> channels in new[] { k8055Channels, k8055NChannels })
            {
                Console.WriteLine();
                Console.WriteLine("Rates offered of {0} on {1}:", string.Join(", ", rates), channels[0].MalNode.ParentMalNode.Name);

                foreach (int position in new[] { 0, 2, 4, 9, 17, 19 })
                {
                    List<IMalValueDefinition> valueList = rates.Select(rate => (IMalValueDefinition)new MalValueDefinition(rate)).ToList();
                    ((dynamic)channels[position]).ModifySampleRate(valueList);
                    Console.WriteLine("  {0,-26} {1}", channels[position].GetType().Name, string.Join(", ", valueList.Select(value => value.Value)));
                }
            }

            // 7. The device change event, on channels whose rates are all 50.
            foreach (List<IMalNodeExtension> channels in new[] { k8055Channels, k8055NChannels })
            {
                IMalNode device = channels[0].MalNode.ParentMalNode;
                device.ChildMalNodeList.ForEach(channel => channel.SampleRate = 50);
                systemConfig.HandleChangeSystemEvent(device, null);

                Console.WriteLine();
                Console.WriteLine("{0}: comment \"{1}\", channel rates {2}", device.Name, device.Comment, string.Join(", ", device.ChildMalNodeList.Select(channel => channel.SampleRate)));
            }
        }

        #endregion
    }
}
