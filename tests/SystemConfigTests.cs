/*
 * Checks the system-level classes. Attaching a node to CElnolorConfig must trace a diagnostics
 * line through that node, and the system config's sample rate must land on the system node. A
 * device change event must reset channel rates above their group's cap and set the device comment.
 */
using System;
using System.IO;
using System.Linq;
using Elnolor;
using Example;
using IPETRONIK.IPEmotion.Acquisition.MalApi;
using Xunit;

namespace Elnolor.Tests
{
    public class SystemConfigTests
    {
        [Fact]
        public void AttachingTheSystemNodeTracesDiagnosticsThroughIt()
        {
            // The stub's TraceInformation writes the node name and message to the console, so
            // output is captured here; finally restores it even if attaching throws.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);

            try
            {
                new CElnolorConfig().MalNode = new MalConfigurationNode("System", null);
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal("System: DIAGNOSTICS mode", output.ToString().Trim());
        }

        [Fact]
        public void SettingTheSampleRateSetsItOnTheSystemNode()
        {
            MalConfigurationNode systemNode = new MalConfigurationNode("System", null);
            CElnolorSystemConfig systemConfig = new CElnolorSystemConfig();
            systemConfig.MalNode = systemNode;

            systemConfig.SampleRate = 50;

            Assert.Equal(50, systemNode.SampleRate);
            // For the system config, the parent node is the system node itself.
            Assert.Same(systemNode, systemConfig.ParentMalNode);
        }

        /// <summary>
        /// All channels start at rate; the expected rates are those of positions 0-3, 4-16, 17-18
        /// and 19 after the event.
        /// </summary>
        [Theory]
        [InlineData("K8055", 50, 1, 1, 1, 50, "K8055 Device")]
        [InlineData("K8055", 20, 20, 1, 1, 20, "K8055 Device")]
        [InlineData("K8055", 10, 10, 10, 10, 10, "K8055 Device")]
        [InlineData("K8055N", 50, 50, 50, 50, 50, "K8055N Device")]
        public void DeviceChangeEventResetsRatesAboveTheirGroupsCap(string name, double rate, double analog, double digital, double counter, double reset, string comment)
        {
            MalConfigurationNode systemNode = new MalConfigurationNode("System", null);
            IMalNode device = Program.CreateDevice(systemNode, name, new CK8055DeviceConfig())[0].MalNode.ParentMalNode;
            device.ChildMalNodeList.ForEach(channel => channel.SampleRate = rate);

            // A fresh system config with no node attached handles the event, with null as its
            // second argument.
            new CElnolorSystemConfig().HandleChangeSystemEvent(device, null);

            // The groups are 4 analog, 13 digital, 2 counter and 1 reset channel. At rate 20 on a
            // K8055, the analog channels keep 20 (cap 20), while the digital and counter channels
            // (cap 10) drop to 1.
            double[] expected = Enumerable.Repeat(analog, 4).Concat(Enumerable.Repeat(digital, 13)).Concat(Enumerable.Repeat(counter, 2)).Concat(new[] { reset }).ToArray();
            Assert.Equal(expected, device.ChildMalNodeList.Select(channel => channel.SampleRate));
            Assert.Equal(comment, device.Comment);
        }
    }
}
