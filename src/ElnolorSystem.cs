/*
 * Defines the per-kind sample-rate limits and a system-level extension that applies them.
 * HandleChangeSystemEvent sets the new node's Comment; for a node named K8055 it walks the
 * channels by position and resets any rate above its kind's limit to 1.0.
 */
using System.Collections.Generic;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    /// <summary>
    /// These are upper bounds in the units of node.SampleRate. Every test uses strict &gt;, so a
    /// rate equal to a limit passes.
    /// </summary>
    public enum SamplingRates : int
    {
        K8055_ANALOG_SAMPLING_RATE = 20,
        K8055_DIGITAL_SAMPLING_RATE = 10,
        K8055_COUNTER_SAMPLING_RATE = 10
    }

    public class CElnolorSystemConfig : IMalNodeExtension
    {
        private IMalNode malNode = null;

        #region IMalConfigurationExtension

        public void InitAfterUserCreate()
        {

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

        #region Private Methods        

        public IMalNode ParentMalNode
        {
            get
            {
                // Returns the system node, not a tree parent.
                return malNode.MalSystem;
            }
        }

        /// <summary>
        /// Write-only; forwards to MalNode, which must already be assigned.
        /// </summary>
        public double SampleRate
        {
            set
            {
                this.MalNode.SampleRate = value;
            }
        }

        #endregion

        #region Public Methods

        public void HandleChangeSystemEvent(IMalNode newChildNode, IMalNode oldChildNode)
        {
            int iNodeCounter = 0;
            double dSampleRate = 0;

            // Check Device 
            if (newChildNode.Name == "K8055")
            {
                // Update channels SR
                newChildNode.Comment = "K8055 Device";

                List<IMalNode> kelvinDeviceChannelList = newChildNode.ChildMalNodeList;

                // Positions follow CK8055DeviceConfig: 0-3 limit 20, 4-16 limit 10, 17-18 limit
                // 10, and 19 onward is unchecked. For example, position 5 at 50 drops to 1.0,
                // while position 0 at 20 stays.
                foreach (IMalNode node in kelvinDeviceChannelList)
                {
                    dSampleRate = node.SampleRate; 

			        if ((iNodeCounter < 4) && (dSampleRate > (double)SamplingRates.K8055_ANALOG_SAMPLING_RATE))
					{
						node.SampleRate = 1.0;
					}
					else if ((iNodeCounter >= 4) && (iNodeCounter < 17) && (dSampleRate > (double)SamplingRates.K8055_DIGITAL_SAMPLING_RATE))
					{
						node.SampleRate = 1.0;
					}
					else if ((iNodeCounter >= 17) && (iNodeCounter < 19) && (dSampleRate > (double)SamplingRates.K8055_COUNTER_SAMPLING_RATE))
					{
						node.SampleRate = 1.0;
					}

                    iNodeCounter++;
                }
            }
            else
            {
                // Any other name only gets this comment, and its channels are not checked.
                newChildNode.Comment = "K8055N Device";
            }
        }
        #endregion
    }
}
