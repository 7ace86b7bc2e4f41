namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class InteractionCommands {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InteractionCommands() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands", typeof(InteractionCommands).Assembly);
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
        ///   Looks up a localized string similar to EVBEBEX Command Is Null.
        /// </summary>
        internal static string EVBEBEXCommandIsNull {
            get {
                return ResourceManager.GetString("EVBEBEXCommandIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EVBEBEX Server Value Is Null.
        /// </summary>
        internal static string EVBEBEXServerValueIsNull {
            get {
                return ResourceManager.GetString("EVBEBEXServerValueIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Named DM Execution Server Is Not Active Or Available In DM Environment {0}.
        /// </summary>
        internal static string NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment {
            get {
                return ResourceManager.GetString("NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Available Machine Connection Could Not Be Established.
        /// </summary>
        internal static string NoAvailableMachineConnectionCouldNotBeEstablished {
            get {
                return ResourceManager.GetString("NoAvailableMachineConnectionCouldNotBeEstablished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SFTP Login Failed.
        /// </summary>
        internal static string SFTPLoginFailed {
            get {
                return ResourceManager.GetString("SFTPLoginFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Connect To FTP.
        /// </summary>
        internal static string UnableToConnectToFTP {
            get {
                return ResourceManager.GetString("UnableToConnectToFTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Connect To SFTP Host.
        /// </summary>
        internal static string UnableToConnectToSFTPHost {
            get {
                return ResourceManager.GetString("UnableToConnectToSFTPHost", resourceCulture);
            }
        }
    }
}
