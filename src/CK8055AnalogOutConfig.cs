/*
 * Holds its MAL node and removes, from a list of sample-rate value definitions, every rate above
 * the analog limit in SamplingRates. It does this only when the parent node's name is exactly
 * K8055.
 */
using System;
using System.Collections.Generic;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    public class CK8055AnalogOutConfig : IMalNodeExtension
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

        #region Public methods

        /// <summary>
        /// Throws NullReferenceException if MalNode has not been assigned yet.
        /// </summary>
        public IMalNode ParentMalNode
        {
            get
            {
                return malNode.ParentMalNode;
            }
        }

        public void AnalogOutNotification(Object newValue)
        {
        }

        public void ModifySampleRate(System.Collections.IList valueList)
        {
            if (this.ParentMalNode.Name == "K8055")
            {
                // Iterates backwards because RemoveAt shifts later items down. Example with limit
                // 20: [5, 25, 20] ends as [5, 20]. An item that is not an IMalValueDefinition
                // becomes null and throws on Value.
                for (int i = valueList.Count - 1; i >= 0; i--)
                {
                    IMalValueDefinition valueDef = valueList[i] as IMalValueDefinition;

                    if ((double)valueDef.Value > (double)SamplingRates.K8055_ANALOG_SAMPLING_RATE)
                    {
                        valueList.RemoveAt(i);
                    }
                }
            }
        }
        #endregion
    }
}
