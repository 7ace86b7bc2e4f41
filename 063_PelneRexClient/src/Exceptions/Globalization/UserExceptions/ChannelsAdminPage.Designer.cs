namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ChannelsAdminPage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ChannelsAdminPage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.ChannelsAdminPage", typeof(ChannelsAdminPage).Assembly);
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
        ///   Looks up a localized string similar to Channel Does Not Support Re Subscriptions.
        /// </summary>
        internal static string ChannelDoesNotSupportReSubscriptions {
            get {
                return ResourceManager.GetString("ChannelDoesNotSupportReSubscriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Does Not Support Testing Connectivity.
        /// </summary>
        internal static string ChannelDoesNotSupportTestingConnectivity {
            get {
                return ResourceManager.GetString("ChannelDoesNotSupportTestingConnectivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Type Is Not Currently Supported.
        /// </summary>
        internal static string ChannelTypeIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("ChannelTypeIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Channel To Test Connectivity.
        /// </summary>
        internal static string ChooseChannelToTestConnectivity {
            get {
                return ResourceManager.GetString("ChooseChannelToTestConnectivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Folder Must Be Selected.
        /// </summary>
        internal static string ExternalFolderMustBeSelected {
            get {
                return ResourceManager.GetString("ExternalFolderMustBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Choose An Icon For Selected Project {0}.
        /// </summary>
        internal static string FailedToChooseAnIconForSelectedProject {
            get {
                return ResourceManager.GetString("FailedToChooseAnIconForSelectedProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clone Selected Channel {0}.
        /// </summary>
        internal static string FailedToCloneSelectedChannel {
            get {
                return ResourceManager.GetString("FailedToCloneSelectedChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Contacts To Clipboard {0}.
        /// </summary>
        internal static string FailedToCopyContactsToClipboard {
            get {
                return ResourceManager.GetString("FailedToCopyContactsToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Job To Re Subscribe The Chosen {0}.
        /// </summary>
        internal static string FailedToCreateJobToReSubscribeTheChosen {
            get {
                return ResourceManager.GetString("FailedToCreateJobToReSubscribeTheChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create The Job To Re Subscribe Chosen Contact Keys {0}.
        /// </summary>
        internal static string FailedToCreateTheJobToReSubscribeChosenContactKeys {
            get {
                return ResourceManager.GetString("FailedToCreateTheJobToReSubscribeChosenContactKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Paste Clipboard As Selected Values {0}.
        /// </summary>
        internal static string FailedToPasteClipboardAsSelectedValues {
            get {
                return ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show Browser For Authentication {0}.
        /// </summary>
        internal static string FailedToShowBrowserForAuthentication {
            get {
                return ResourceManager.GetString("FailedToShowBrowserForAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show The Re Subscribe Dialog {0}.
        /// </summary>
        internal static string FailedToShowTheReSubscribeDialog {
            get {
                return ResourceManager.GetString("FailedToShowTheReSubscribeDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Connectivity Test For Selected Channel {0}.
        /// </summary>
        internal static string FailedToStartConnectivityTestForSelectedChannel {
            get {
                return ResourceManager.GetString("FailedToStartConnectivityTestForSelectedChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Channel Designer Could Be Found For Chosen Channel Type Created.
        /// </summary>
        internal static string NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated {
            get {
                return ResourceManager.GetString("NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Make Sure Contact Keys Provided Are Not Blank.
        /// </summary>
        internal static string PleaseMakeSureContactKeysProvidedAreNotBlank {
            get {
                return ResourceManager.GetString("PleaseMakeSureContactKeysProvidedAreNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Make Sure Provided Are Not Blank {0}.
        /// </summary>
        internal static string PleaseMakeSureProvidedAreNotBlank {
            get {
                return ResourceManager.GetString("PleaseMakeSureProvidedAreNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select An External Folder.
        /// </summary>
        internal static string PleaseSelectAnExternalFolder {
            get {
                return ResourceManager.GetString("PleaseSelectAnExternalFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Channel Type Could Not Be Created.
        /// </summary>
        internal static string SelectedChannelTypeCouldNotBeCreated {
            get {
                return ResourceManager.GetString("SelectedChannelTypeCouldNotBeCreated", resourceCulture);
            }
        }
    }
}
