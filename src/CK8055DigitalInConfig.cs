/*
 * Holds its MAL node and removes sample-rate value definitions above the digital limit in
 * SamplingRates, but only when the parent node is named exactly K8055.
 */
using System;
using System.Collections.Generic;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    public class CK8055DigitalInConfig : IMalNodeExtension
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
        /// Throws NullReferenceException until MalNode has been assigned.
        /// </summary>
        public IMalNode ParentMalNode
        {
            get
            {
                return malNode.ParentMalNode;
            }
        }

        public void DigitalInNotification(Object newValue)
        {
        }

        public void ModifySampleRate(System.Collections.IList valueList)
        {
            // Case-sensitive comparison; for any other parent the method returns without touching
            // the list.
            if (this.ParentMalNode.Name == "K8055")
            {
                // Reverse order keeps indices valid after RemoveAt. With limit 10, [1, 10, 11,
                // 100] becomes [1, 10]. A non-IMalValueDefinition item turns into null and throws
                // on Value.
                for (int i = valueList.Count - 1; i >= 0; i--)
                {
                    IMalValueDefinition valueDef = valueList[i] as IMalValueDefinition;

                    if ((double)valueDef.Value > (double)SamplingRates.K8055_DIGITAL_SAMPLING_RATE)
                    {
                        valueList.RemoveAt(i);
                    }
                }
            }
        }
        #endregion
    }
}
