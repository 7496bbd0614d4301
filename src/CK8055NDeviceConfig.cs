/*
 * Subclass of CK8055DeviceConfig whose members hide the non-virtual base members rather than
 * override them. Calls made through the base type or its interface still run the base code.
 */
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    public class CK8055NDeviceConfig : CK8055DeviceConfig
    {
        #region IMalConfigurationExtension

        public void InitAfterUserCreate()
        { }

        public void InitAfterLoad()
        { }

        public void CleanupBeforeUserDelete()
        { }

        #endregion

        #region IMalNodeExtension

        /// <summary>
        /// This field is separate from the base class's private malNode field.
        /// </summary>
        private IMalNode malNode = null;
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
    }
}
