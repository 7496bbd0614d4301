/*
 * Holds its MAL node and exposes that node's parent. Its notification and configuration hooks are
 * empty, and ModifySampleRate leaves the given list as it is, whatever the parent's name.
 */
using System;
using System.Collections.Generic;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    public class CK8055CounterResetConfig : IMalNodeExtension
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

        public IMalNode ParentMalNode
        {
            get
            {
                // Reading this before MalNode is assigned throws NullReferenceException.
                return malNode.ParentMalNode;
            }
        }

        /// <summary>
        /// Receives the new value and does nothing with it.
        /// </summary>
        public void CounterResetNotification(Object newValue)
        {
        }

        public void ModifySampleRate(System.Collections.IList valueList)
        {
            // There aren't sample frequency for this module
        }
        #endregion
    }
}
