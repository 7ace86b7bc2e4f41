namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Messente {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Messente() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Messente", typeof(Messente).Assembly);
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
            ///   Looks up a localized string similar to Failed To Create A New Messente Channel Object.
            /// </summary>
            internal static string FailedToCreateANewMessenteChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewMessenteChannelObject", resourceCulture);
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
            ///   Looks up a localized string similar to Offer Content ID Is Missing Uploading Will Be Terminated.
            /// </summary>
            internal static string OfferContentIDIsMissingUploadingWillBeTerminated {
                get {
                    return ResourceManager.GetString("OfferContentIDIsMissingUploadingWillBeTerminated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to SMS Sending Could Not Be Executed Outgoing List Path0 Does Not Exists Sending Will Be Terminated {0}.
            /// </summary>
            internal static string SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated {
                get {
                    return ResourceManager.GetString("SMSSendingCouldNotBeExecutedOutgoingListPath0DoesNotExistsSendingWillBeTerminated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Upload Queue Root Folder Cannot Be Retrieved.
            /// </summary>
            internal static string UploadQueueRootFolderCannotBeRetrieved {
                get {
                    return ResourceManager.GetString("UploadQueueRootFolderCannotBeRetrieved", resourceCulture);
                }
            }
        }
    }
}
