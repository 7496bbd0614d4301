/*
 * Holds its MAL node and trims a list of sample-rate value definitions against the analog limit in
 * SamplingRates. The trimming only happens when the parent node is named K8055.
 */
using System;
using System.Collections.Generic;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    public class CK8055AnalogInConfig : IMalNodeExtension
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
        /// Reads through malNode, so it throws NullReferenceException before MalNode is assigned.
        /// </summary>
        public IMalNode ParentMalNode
        {
            get
            {
                return malNode.ParentMalNode;
            }
        }

        public void AnalogInNotification(Object newValue)
        {
        }

        public void ModifySampleRate(System.Collections.IList valueList)
        {
            // This is an exact, case-sensitive name check. Under any other parent the list is
            // returned as given.
            if (this.ParentMalNode.Name == "K8055")
            {
                // Walks from the end so RemoveAt only shifts entries already checked. With limit
                // 20, [1, 10, 20, 50] becomes [1, 10, 20]; 20 stays because the test is strict.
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
