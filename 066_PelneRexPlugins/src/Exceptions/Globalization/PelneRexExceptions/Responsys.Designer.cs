namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Responsys {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Responsys() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Responsys", typeof(Responsys).Assembly);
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
            ///   Looks up a localized string similar to API Call Was Not Authorized.
            /// </summary>
            internal static string APICallWasNotAuthorized {
                get {
                    return ResourceManager.GetString("APICallWasNotAuthorized", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to API Endpoint Is Invalid Please Make Sure You Have Provided A Valid Credentials.
            /// </summary>
            internal static string APIEndpointIsInvalidPleaseMakeSureYouHaveProvidedAValidCredentials {
                get {
                    return ResourceManager.GetString("APIEndpointIsInvalidPleaseMakeSureYouHaveProvidedAValidCredentials", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Cannot Create Profile Extension Table With More Than30 Attributes.
            /// </summary>
            internal static string CannotCreateProfileExtensionTableWithMoreThan30Attributes {
                get {
                    return ResourceManager.GetString("CannotCreateProfileExtensionTableWithMoreThan30Attributes", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Email Template Image Not Found.
            /// </summary>
            internal static string EmailTemplateImageNotFound {
                get {
                    return ResourceManager.GetString("EmailTemplateImageNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Responsys Channel Object.
            /// </summary>
            internal static string FailedToCreateANewResponsysChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewResponsysChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Folder For Email Content.
            /// </summary>
            internal static string FailedToCreateFolderForEmailContent {
                get {
                    return ResourceManager.GetString("FailedToCreateFolderForEmailContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Html Content.
            /// </summary>
            internal static string FailedToCreateHtmlContent {
                get {
                    return ResourceManager.GetString("FailedToCreateHtmlContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Text Content.
            /// </summary>
            internal static string FailedToCreateTextContent {
                get {
                    return ResourceManager.GetString("FailedToCreateTextContent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve Document Item Reason {0}.
            /// </summary>
            internal static string FailedToRetrieveDocumentItemReason {
                get {
                    return ResourceManager.GetString("FailedToRetrieveDocumentItemReason", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve Folder Reason {0}.
            /// </summary>
            internal static string FailedToRetrieveFolderReason {
                get {
                    return ResourceManager.GetString("FailedToRetrieveFolderReason", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve Media Item Reason {0}.
            /// </summary>
            internal static string FailedToRetrieveMediaItemReason {
                get {
                    return ResourceManager.GetString("FailedToRetrieveMediaItemReason", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Profile Extension With Name0 Was Not Created {0}.
            /// </summary>
            internal static string ProfileExtensionWithName0WasNotCreated {
                get {
                    return ResourceManager.GetString("ProfileExtensionWithName0WasNotCreated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Resubscribe Contacts To Profile List0 {0}.
            /// </summary>
            internal static string UnableToResubscribeContactsToProfileList0 {
                get {
                    return ResourceManager.GetString("UnableToResubscribeContactsToProfileList0", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Upload Members Of Profile Extension List0 {0}.
            /// </summary>
            internal static string UnableToUploadMembersOfProfileExtensionList0 {
                get {
                    return ResourceManager.GetString("UnableToUploadMembersOfProfileExtensionList0", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Upload Members Of Profile List0 {0}.
            /// </summary>
            internal static string UnableToUploadMembersOfProfileList0 {
                get {
                    return ResourceManager.GetString("UnableToUploadMembersOfProfileList0", resourceCulture);
                }
            }
        }
    }
}
