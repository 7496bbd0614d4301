/*
 * Holds its MAL node and trims a list of sample-rate value definitions to the digital limit in
 * SamplingRates. The trimming applies only when the parent node's name is exactly K8055.
 */
using System;
using System.Collections.Generic;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    public class CK8055DigitalOutConfig : IMalNodeExtension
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
        /// Requires MalNode to be assigned, or it throws NullReferenceException.
        /// </summary>
        public IMalNode ParentMalNode
        {
            get
            {
                return malNode.ParentMalNode;
            }
        }

        public void DigitialOutNotification(Object newValue)
        {
        }

        public void ModifySampleRate(System.Collections.IList valueList)
        {
            // Only this exact parent name triggers pruning; otherwise the list stays as passed.
            if (this.ParentMalNode.Name == "K8055")
            {
                // Removing from the back means each RemoveAt moves only entries already examined.
                // Limit 10: [2, 12, 10] ends as [2, 10], since only values strictly greater are
                // dropped.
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
