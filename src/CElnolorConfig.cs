/*
 * Holds a reference to the MAL node it is attached to and writes a diagnostics trace line whenever
 * that reference is assigned. Every configuration and lifecycle hook has an empty body, so calls
 * from the host change no state here.
 */
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Elnolor
{
    public class CElnolorConfig : IMalConfigurationExtensionV2
    {
        /// <summary>
        /// Stays null until the host assigns MalNode.
        /// </summary>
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
                // Runs on every assignment. Assigning null stores null, and then this call throws
                // NullReferenceException.
                malNode.TraceInformation("DIAGNOSTICS mode");
            }
        }
        #endregion

        #region IMalConfigurationExtensionV2

        /// <summary>
        /// Like every Pre/Post hook below, this one has an empty body.
        /// </summary>
        public void PreDetectHardware()
        {

        }
        public void PostDetectHardware()
        {

        }

        public void PreInitHardware()
        {

        }

        public void PostInitHardware()
        {

        }
        public void PreResetHardware()
        {

        }

        public void PostResetHardware()
        {

        }
        public void PreSyncHardware()
        {

        }
        public void PostSyncHardware()
        {

        }
        public void PreExitConfiguration()
        {

        }
        public void PostExitConfiguration()
        {

        }
        public void PreStartAcquisition()
        {

        }
        public void PostStartAcquisition()
        {

        }
        public void PreStopAcquisition()
        {

        }
        public void PostStopAcquisition()
        {

        }
        
    #endregion
    }
}
