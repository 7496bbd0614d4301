namespace Elnolor.Configuration
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated with the StronglyTypedResourceBuilder class.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elnolor.Configuration.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Input.
        /// </summary>
        internal static string K8055_Analog_Input {
            get {
                return ResourceManager.GetString("K8055_Analog_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Output.
        /// </summary>
        internal static string K8055_Analog_Output {
            get {
                return ResourceManager.GetString("K8055_Analog_Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sampling Rate.
        /// </summary>
        internal static string K8055_Channel_Sampling_Rate {
            get {
                return ResourceManager.GetString("K8055_Channel_Sampling_Rate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter.
        /// </summary>
        internal static string K8055_Counter {
            get {
                return ResourceManager.GetString("K8055_Counter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter Input.
        /// </summary>
        internal static string K8055_Counter_Input {
            get {
                return ResourceManager.GetString("K8055_Counter_Input", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device is in use. Please select another device number.
        /// </summary>
        internal static string K8055_Device_In_Use {
            get {
                return ResourceManager.GetString("K8055_Device_In_Use", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Input.
        /// </summary>
        internal static string K8055_Digital_Input {
            get {
                return ResourceManager.GetString("K8055_Digital_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Output.
        /// </summary>
        internal static string K8055_Digital_Output {
            get {
                return ResourceManager.GetString("K8055_Digital_Output", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        internal static string K8055_Reset {
            get {
                return ResourceManager.GetString("K8055_Reset", resourceCulture);
            }
        }
    }
}
