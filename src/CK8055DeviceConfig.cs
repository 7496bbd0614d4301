/*
 * InitAfterUserCreate gives the device node the lowest device number from 1 to 4 not held by a
 * node under the same parent. It then names each child channel by its position in the child list
 * and sets units or ranges on the analog and counter channels. ValidateSerialNumber checks a
 * proposed device number against the same sibling nodes and returns a localized error text, or an
 * empty string when the number is free.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IPETRONIK.IPEmotion.Acquisition.MalApi;
using Elnolor.Configuration;

namespace Elnolor
{
    public class CK8055DeviceConfig : IMalNodeExtension
    {
        private IMalNode malNode = null;

        #region IMalConfigurationExtension

        public void InitAfterUserCreate()
        {
            int ucHeadNo = 0;
            int iChannelNo = 1;
            string strName = "";

            // Get K8055 devices 
            IMalNode kelvinDevice = this.MalNode;
            List<IMalNode> kelvinDeviceList = kelvinDevice.ParentMalNode.ChildMalNodeList;

            int iDevicesInUse = 0;
            int iDeviceNumberSelected = 0;

            // Verify devices in use (bits true) 
            foreach (IMalNode node in kelvinDeviceList)
            {
				// Builds a bitmask of taken numbers: number n sets bit n-1, so numbers 1 and 3
				// give 0b0101 = 5. A number of 0 gives 2^-1 = 0.5, which truncates to 0 and sets
				// no bit.
				byte deviceNumberUsed = (byte)node.ReadParameterValue("intDeviceNumber", 1);
                iDevicesInUse |= (int)Math.Pow(2, deviceNumberUsed - 1);
            }

            // Default device number (1-4) 
            for (int i = 0; i < 4; i++)
            {
                // Takes the lowest clear bit among the first four. With mask 5, bit 1 is clear, so
                // 2 is chosen. If all four bits are set, iDeviceNumberSelected stays 0 and 0 is
                // written.
                int mask = (int)Math.Pow(2, i);

                if ((iDevicesInUse & mask) == 0)
                {
                    iDeviceNumberSelected = i + 1;
                    break;
                }
            }

            kelvinDevice.Name = this.MalNode.Name;
            kelvinDevice.SetParameter("intDeviceNumber", iDeviceNumberSelected);

            // Get channels of the K8055 device
            List<IMalNode> kelvinDeviceChannelList = kelvinDevice.ChildMalNodeList;

            // ucHeadNo is the channel's position and decides its kind: 0-1 analog input, 2-3
            // analog output, 4-8 digital input, 9-16 digital output, 17-18 counter input, 19 and
            // later counter reset.
            foreach (IMalNode channel in kelvinDeviceChannelList)
            {
                if (ucHeadNo < 2)       // Analog input channels.
                {
                    strName = Resource.ResourceManager.GetString("K8055_Analog_Input");
                    strName = string.Format(strName + "-{0}", iChannelNo);
                }
                else if (ucHeadNo < 4)  // Analog output channels.
                {
                    strName = Resource.ResourceManager.GetString("K8055_Analog_Output");
                    strName = string.Format(strName + "-{0}", iChannelNo);

                    channel.SetParameter("intOutValue", 3); // 0 = Signal shape 1, 1 = Signal shape 2, 2 = Signal shape 3, 3 = No signal.
                }
                else if (ucHeadNo < 9)  // Digital input channels.
                {
                    strName = Resource.ResourceManager.GetString("K8055_Digital_Input");
                    strName = string.Format(strName + "-{0}", iChannelNo);
                }
                else if (ucHeadNo < 17) // Digital output channels.
                {
                    strName = Resource.ResourceManager.GetString("K8055_Digital_Output");
                    strName = string.Format(strName + "-{0}", iChannelNo);
                }
                else if (ucHeadNo < 19) // Counter input channels.
                {
                    strName = Resource.ResourceManager.GetString("K8055_Counter_Input");
                    strName = string.Format(strName + "-{0}", iChannelNo);
                }
                else                    // Counter reset channel.
                {
                    strName = Resource.ResourceManager.GetString("K8055_Counter");
                    string strReset = Resource.ResourceManager.GetString("K8055_Reset");
                    // iChannelNo and the reset text are joined first, so the result reads like
                    // "<counter text>-1 <reset text>".
                    strName = string.Format(strName + "-{0}", iChannelNo + " " + strReset);
                }

                ucHeadNo++; // Increment the channel no.

                // ucHeadNo now holds the next position. At each group start the count drops to 0,
                // and the increment below turns it into 1, so each group is numbered from 1;
                // position 1 is named -2 and position 2 starts again at -1.
                switch (ucHeadNo)
                {
                    case 2:
                    case 4:
                    case 9:
                    case 17:
                    case 19:
                            iChannelNo = 0; // Reset channel count.
                            break;
                    default:
                            break;
                }
                
                channel.Name = strName;
                iChannelNo++;   // Increment the channel count.
            }

            // Initialize physical units and scale options
            ucHeadNo = 0;

            foreach(IMalNode globalChannel in kelvinDeviceChannelList)
            {

                IMalChannel channel = (IMalChannel)globalChannel;

                // Same position scheme: the four analog channels get volts, and the two counter
                // inputs get 0 to 65535, the largest 16-bit unsigned value. All other channels
                // keep their defaults.
                if (ucHeadNo < 4)
                {
                    // Default value for analog in and out.
                    channel.PhysicalUnit = "V";
                }
                else if (ucHeadNo == 17 || ucHeadNo == 18)
                {
                    // Counter input and output unit
                    channel.PhysicalMin = 0.0;
                    channel.PhysicalMax = 65535;
                }
                ucHeadNo++;
            }
        }

        public void InitAfterLoad()
        {
        }

        public void CleanupBeforeUserDelete()
        {
        }

        #endregion

        #region IMalNodeExtension

        public IMalNode MalNode
        {
            get
            {
                return malNode;
            }
            set
            {
                malNode = value;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Returns the in-use text as soon as any node under the same parent holds newValue as
        /// intDeviceNumber; an empty string means the number is free. newValue is unboxed as byte,
        /// so any other boxed type throws InvalidCastException.
        /// </summary>
        public string ValidateSerialNumber(Object newValue)
        {
            string strError = Resource.ResourceManager.GetString("K8055_Device_In_Use");

            List<IMalNode> kelvinDeviceList = this.MalNode.ParentMalNode.ChildMalNodeList;

            foreach (IMalNode node in kelvinDeviceList)
            {
                byte deviceNumberUsed = (byte)node.GetParameter("intDeviceNumber");

                if ((deviceNumberUsed == (byte)(newValue)))
                {
                    return strError;
                }

                this.malNode.Name = this.MalNode.Name;
            }

            return string.Empty;
        }

        #endregion
    }
}
