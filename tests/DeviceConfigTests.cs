/*
 * Checks what a device configuration does when the host creates a device. It picks a device number
 * from those its siblings under the system node hold, and it sets the channels' names, units,
 * ranges and output parameters. ValidateSerialNumber must answer differently for held and free
 * numbers. Each test builds its own system node, so devices from other tests are never siblings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elnolor;
using Example;
using IPETRONIK.IPEmotion.Acquisition.MalApi;
using Xunit;

namespace Elnolor.Tests
{
    public class DeviceConfigTests
    {
        /// <summary>
        /// The 20 channel names in channel order; CreateDevice gives every channel node an empty
        /// name, so these names must come from the device's set-up.
        /// </summary>
        private static readonly string[] channelNames =
        {
            "Analog Input-1", "Analog Input-2", "Analog Output-1", "Analog Output-2",
            "Digital Input-1", "Digital Input-2", "Digital Input-3", "Digital Input-4", "Digital Input-5",
            "Digital Output-1", "Digital Output-2", "Digital Output-3", "Digital Output-4",
            "Digital Output-5", "Digital Output-6", "Digital Output-7", "Digital Output-8",
            "Counter Input-1", "Counter Input-2", "Counter-1 Reset"
        };

        /// <summary>
        /// Returns the device node through the first channel's parent; the device is always named
        /// K8055 here.
        /// </summary>
        private static IMalNode CreateDevice(IMalNode systemNode, IMalNodeExtension deviceConfig)
        {
            return Program.CreateDevice(systemNode, "K8055", deviceConfig)[0].MalNode.ParentMalNode;
        }

        [Theory]
        [InlineData("K8055", typeof(CK8055DeviceConfig))]
        [InlineData("K8055N", typeof(CK8055NDeviceConfig))]
        public void CreatingADeviceNumbersItAndSetsUpItsChannels(string name, Type deviceConfigType)
        {
            MalConfigurationNode systemNode = new MalConfigurationNode("System", null);
            List<IMalChannel> channels = Program.CreateDevice(systemNode, name, (IMalNodeExtension)Activator.CreateInstance(deviceConfigType))
                .Select(channel => (IMalChannel)channel.MalNode).ToList();

            Assert.Equal((byte)1, channels[0].ParentMalNode.GetParameter("intDeviceNumber"));
            Assert.Equal(channelNames, channels.Select(channel => channel.Name));
            // Only the analog outputs, positions 2 and 3, carry intOutValue, as 3; CreateDevice
            // sets no such parameter itself.
            Assert.Equal(new object[] { null, null, 3, 3, null }, channels.Take(5).Select(channel => channel.GetParameter("intOutValue")));
            Assert.Equal(new[] { "V", "V", "V", "V", null }, channels.Take(5).Select(channel => channel.PhysicalUnit));
            // Positions 16 to 19: the last digital output and the reset channel end at 0, and both
            // counter inputs end at 65535.
            Assert.Equal(new double[] { 0, 65535, 65535, 0 }, channels.Skip(16).Select(channel => channel.PhysicalMax));
        }

        /// <summary>
        /// The held numbers sit on bare sibling nodes, and the new device takes the lowest free
        /// number from 1: {1, 3} gives 2 and {3, 1, 2} gives 4. With 1 to 4 all held, the row
        /// expects 0.
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 1, 3 }, 2)]
        [InlineData(new byte[] { 3, 1, 2 }, 4)]
        [InlineData(new byte[] { 4, 2, 3, 1 }, 0)]
        public void ANewDeviceTakesTheFirstFreeNumber(byte[] heldNumbers, byte expected)
        {
            MalConfigurationNode systemNode = new MalConfigurationNode("System", null);

            foreach (byte number in heldNumbers)
            {
                new MalConfigurationNode("K8055", systemNode).SetParameter("intDeviceNumber", number);
            }

            Assert.Equal(expected, CreateDevice(systemNode, new CK8055DeviceConfig()).GetParameter("intDeviceNumber"));
        }

        [Fact]
        public void ANodeWithoutADeviceNumberHoldsNumberOne()
        {
            MalConfigurationNode systemNode = new MalConfigurationNode("System", null);
            // This sibling has no intDeviceNumber at all, yet the new device is still expected to
            // take 2.
            new MalConfigurationNode("K8055", systemNode);

            Assert.Equal((byte)2, CreateDevice(systemNode, new CK8055DeviceConfig()).GetParameter("intDeviceNumber"));
        }

        [Fact]
        public void ValidatingANumberThatADeviceHoldsGivesTheInUseMessage()
        {
            MalConfigurationNode systemNode = new MalConfigurationNode("System", null);
            CreateDevice(systemNode, new CK8055DeviceConfig());
            CK8055DeviceConfig deviceConfig = new CK8055DeviceConfig();
            // The two devices take 1 and 2, so this config sees both as in use, including the
            // number its own device holds.
            CreateDevice(systemNode, deviceConfig);

            const string inUse = "The device is in use. Please select another device number.";
            Assert.Equal(inUse, deviceConfig.ValidateSerialNumber((byte)1));
            Assert.Equal(inUse, deviceConfig.ValidateSerialNumber((byte)2));
            Assert.Equal("", deviceConfig.ValidateSerialNumber((byte)3));
        }
    }
}
