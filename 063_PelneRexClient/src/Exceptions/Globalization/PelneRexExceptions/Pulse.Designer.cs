namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Pulse {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Pulse() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse", typeof(Pulse).Assembly);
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
        ///   Looks up a localized string similar to An Error Occurred While Applying The Pulse Message Pagepart Configuration {0}.
        /// </summary>
        internal static string AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An Error Occurred While Opening The Pulse Message Pagepart Configuration {0}.
        /// </summary>
        internal static string AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply The Configuration Provided To The Pulse Message Pagepart {0}.
        /// </summary>
        internal static string FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart {
            get {
                return ResourceManager.GetString("FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply The Current Configuration To The Pulse Message Pagepart Model {0}.
        /// </summary>
        internal static string FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel {
            get {
                return ResourceManager.GetString("FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If The Current User Can Delete The Specified Pulse {0}.
        /// </summary>
        internal static string FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse {
            get {
                return ResourceManager.GetString("FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Register Events For The Pulse Message Page Part Model {0}.
        /// </summary>
        internal static string FailedToRegisterEventsForThePulseMessagePagePartModel {
            get {
                return ResourceManager.GetString("FailedToRegisterEventsForThePulseMessagePagePartModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show The Pulse Message Provided {0}.
        /// </summary>
        internal static string FailedToShowThePulseMessageProvided {
            get {
                return ResourceManager.GetString("FailedToShowThePulseMessageProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Or Queue The New Request To Load Pulses {0}.
        /// </summary>
        internal static string FailedToStartOrQueueTheNewRequestToLoadPulses {
            get {
                return ResourceManager.GetString("FailedToStartOrQueueTheNewRequestToLoadPulses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Unregister Events For The Pulse Message Page Part Model {0}.
        /// </summary>
        internal static string FailedToUnregisterEventsForThePulseMessagePagePartModel {
            get {
                return ResourceManager.GetString("FailedToUnregisterEventsForThePulseMessagePagePartModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Profile Images For The Pulse Message View Models Provided {0}.
        /// </summary>
        internal static string FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided {
            get {
                return ResourceManager.GetString("FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Pulse Profile Images For The Current List Of Messages {0}.
        /// </summary>
        internal static string FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages {
            get {
                return ResourceManager.GetString("FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulses Can Only Be Loaded Using A Load Messages Request Object.
        /// </summary>
        internal static string PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject {
            get {
                return ResourceManager.GetString("PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject", resourceCulture);
            }
        }
    }
}
