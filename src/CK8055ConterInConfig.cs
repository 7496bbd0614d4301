/*
 * Holds its MAL node and prunes a list of sample-rate value definitions against the counter limit
 * in SamplingRates. Pruning only happens when the parent node is named K8055.
 */
using System;
using System.Collections.Generic;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    public class CK8055ConterInConfig : IMalNodeExtension
    {
        private IMalNode malNode = null;

        #region IMalConfigurationExtension

        public void InitAfterUserCreate()
        {   }

        public void InitAfterLoad()
        {   }

        public void CleanupBeforeUserDelete()
        {   }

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
        /// Dereferences malNode, so MalNode must be set first.
        /// </summary>
        public IMalNode ParentMalNode
        {
            get
            {
                return malNode.ParentMalNode;
            }
        }

        public void CounterInNotification(Object newValue)
        {
        }

        public void ModifySampleRate(System.Collections.IList valueList)
        {
            // Any other parent name, including a different case, leaves the list untouched.
            if (this.ParentMalNode.Name == "K8055")
            {
                // Goes from the last index down so removals never skip an entry. With limit 10,
                // [5, 10, 20] becomes [5, 10]; a value equal to the limit is kept.
                for (int i = valueList.Count - 1; i >= 0; i--)
                {
                    IMalValueDefinition valueDef = valueList[i] as IMalValueDefinition;

                    if ((double)valueDef.Value > (double)SamplingRates.K8055_COUNTER_SAMPLING_RATE)
                    {
                        valueList.RemoveAt(i);
                    }
                }
            }
        }
        #endregion
    }
}
