namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse", typeof(Pulse).Assembly);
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
        ///   Looks up a localized string similar to Attachment Could Not Be Loaded.
        /// </summary>
        internal static string AttachmentCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("AttachmentCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add An Attachment To This Message {0}.
        /// </summary>
        internal static string FailedToAddAnAttachmentToThisMessage {
            get {
                return ResourceManager.GetString("FailedToAddAnAttachmentToThisMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add File As Attachment To Current Message {0}.
        /// </summary>
        internal static string FailedToAddFileAsAttachmentToCurrentMessage {
            get {
                return ResourceManager.GetString("FailedToAddFileAsAttachmentToCurrentMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Cancel Current Pending Post {0}.
        /// </summary>
        internal static string FailedToCancelCurrentPendingPost {
            get {
                return ResourceManager.GetString("FailedToCancelCurrentPendingPost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Attachments From Current Message {0}.
        /// </summary>
        internal static string FailedToClearAttachmentsFromCurrentMessage {
            get {
                return ResourceManager.GetString("FailedToClearAttachmentsFromCurrentMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create A New Pulse Using The Content Provided {0}.
        /// </summary>
        internal static string FailedToCreateANewPulseUsingTheContentProvided {
            get {
                return ResourceManager.GetString("FailedToCreateANewPulseUsingTheContentProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Delete Selected Message {0}.
        /// </summary>
        internal static string FailedToDeleteSelectedMessage {
            get {
                return ResourceManager.GetString("FailedToDeleteSelectedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load More Messages From Server {0}.
        /// </summary>
        internal static string FailedToLoadMoreMessagesFromServer {
            get {
                return ResourceManager.GetString("FailedToLoadMoreMessagesFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load New Messages From Server {0}.
        /// </summary>
        internal static string FailedToLoadNewMessagesFromServer {
            get {
                return ResourceManager.GetString("FailedToLoadNewMessagesFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Post New Message {0}.
        /// </summary>
        internal static string FailedToPostNewMessage {
            get {
                return ResourceManager.GetString("FailedToPostNewMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Messages {0}.
        /// </summary>
        internal static string FailedToRefreshMessages {
            get {
                return ResourceManager.GetString("FailedToRefreshMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Attachment From Current Message {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedAttachmentFromCurrentMessage {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedAttachmentFromCurrentMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove The Selected Attachment From This Message {0}.
        /// </summary>
        internal static string FailedToRemoveTheSelectedAttachmentFromThisMessage {
            get {
                return ResourceManager.GetString("FailedToRemoveTheSelectedAttachmentFromThisMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show Pulse Browser Using Conversation Provided {0}.
        /// </summary>
        internal static string FailedToShowPulseBrowserUsingConversationProvided {
            get {
                return ResourceManager.GetString("FailedToShowPulseBrowserUsingConversationProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show Pulse Browser With Latest Messages {0}.
        /// </summary>
        internal static string FailedToShowPulseBrowserWithLatestMessages {
            get {
                return ResourceManager.GetString("FailedToShowPulseBrowserWithLatestMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show Pulse Browser With Latest Messages Related To File Provided {0}.
        /// </summary>
        internal static string FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided {
            get {
                return ResourceManager.GetString("FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Or Queue New Request To Load Pulses {0}.
        /// </summary>
        internal static string FailedToStartOrQueueNewRequestToLoadPulses {
            get {
                return ResourceManager.GetString("FailedToStartOrQueueNewRequestToLoadPulses", resourceCulture);
            }
        }
    }
}
