namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class AzurePushDirect {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal AzurePushDirect() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.AzurePushDirect", typeof(AzurePushDirect).Assembly);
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
            ///   Looks up a localized string similar to Azure Push Direct Id I Missing Sending Will Be Terminated.
            /// </summary>
            internal static string AzurePushDirectIdIMissingSendingWillBeTerminated {
                get {
                    return ResourceManager.GetString("AzurePushDirectIdIMissingSendingWillBeTerminated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed Cross Platform Notifications.
            /// </summary>
            internal static string FailedCrossPlatformNotifications {
                get {
                    return ResourceManager.GetString("FailedCrossPlatformNotifications", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed Sending Push Notification.
            /// </summary>
            internal static string FailedSendingPushNotification {
                get {
                    return ResourceManager.GetString("FailedSendingPushNotification", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Build Primary Offer Content.
            /// </summary>
            internal static string FailedToBuildPrimaryOfferContent {
                get {
                    return ResourceManager.GetString("FailedToBuildPrimaryOfferContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Offer Template.
            /// </summary>
            internal static string FailedToCreateOfferTemplate {
                get {
                    return ResourceManager.GetString("FailedToCreateOfferTemplate", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Mail Merge Has Been Generated Sending Will Be Terminated.
            /// </summary>
            internal static string NoMailMergeHasBeenGeneratedSendingWillBeTerminated {
                get {
                    return ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Send Queue Root Folder Can Be Retrieved.
            /// </summary>
            internal static string SendQueueRootFolderCanBeRetrieved {
                get {
                    return ResourceManager.GetString("SendQueueRootFolderCanBeRetrieved", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Sending Could Not Be Executed Outgoing List Path Does Not Exists Sending Will Be Terminated {0}.
            /// </summary>
            internal static string SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated {
                get {
                    return ResourceManager.GetString("SendingCouldNotBeExecutedOutgoingListPathDoesNotExistsSendingWillBeTerminated", resourceCulture);
                }
            }
        }
    }
}
