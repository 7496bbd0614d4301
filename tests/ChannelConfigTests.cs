/*
 * Builds a device with the example host's CreateDevice, picks one channel class by position, and
 * lets it prune a list of offered sampling rates. The test checks that only the rates at or below
 * the row's cap remain, in their original order.
 */
using System.Collections.Generic;
using System.Linq;
using Elnolor;
using Example;
using IPETRONIK.IPEmotion.Acquisition.MalApi;
using Xunit;

namespace Elnolor.Tests
{
    public class ChannelConfigTests
    {
        /// <summary>
        /// Position picks the channel class: 0 analog in, 2 analog out, 4 digital in, 9 digital
        /// out, 17 counter in, 19 counter reset.
        /// </summary>
        [Theory]
        [InlineData(0, "K8055", 20)]
        [InlineData(2, "K8055", 20)]
        [InlineData(4, "K8055", 10)]
        [InlineData(9, "K8055", 10)]
        [InlineData(17, "K8055", 10)]
        [InlineData(19, "K8055", double.MaxValue)]
        [InlineData(0, "K8055N", double.MaxValue)]
        [InlineData(2, "K8055N", double.MaxValue)]
        [InlineData(4, "K8055N", double.MaxValue)]
        [InlineData(9, "K8055N", double.MaxValue)]
        [InlineData(17, "K8055N", double.MaxValue)]
        public void AChannelOffersOnlyTheRatesUpToItsCap(int position, string deviceName, double cap)
        {
            double[] rates = { 1, 10, 20, 50 };
            List<IMalValueDefinition> valueList = rates.Select(rate => (IMalValueDefinition)new MalValueDefinition(rate)).ToList();
            // Both device names are built with CK8055DeviceConfig, so the different caps in the
            // K8055 and K8055N rows come from the name alone.
            IMalNodeExtension channel = Program.CreateDevice(new MalConfigurationNode("System", null), deviceName, new CK8055DeviceConfig())[position];

            ((dynamic)channel).ModifySampleRate(valueList);

            // Value is typed object, so the expected doubles are cast to match; with cap 10, the
            // rates 1, 10, 20, 50 must shrink to 1, 10.
            Assert.Equal(rates.Where(rate => rate <= cap).Cast<object>(), valueList.Select(value => value.Value));
        }
    }
}
