namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class AmazonSes {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal AmazonSes() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.AmazonSes", typeof(AmazonSes).Assembly);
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
            ///   Looks up a localized string similar to Error Creating Email Result Folder {0}.
            /// </summary>
            internal static string ErrorCreatingEmailResultFolder {
                get {
                    return ResourceManager.GetString("ErrorCreatingEmailResultFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Email Template.
            /// </summary>
            internal static string FailedToCreateEmailTemplate {
                get {
                    return ResourceManager.GetString("FailedToCreateEmailTemplate", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create New Amazon SES Channel Object.
            /// </summary>
            internal static string FailedToCreateNewAmazonSESChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateNewAmazonSESChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Events External Provider Root Folders.
            /// </summary>
            internal static string FailedToLoadEventsExternalProviderRootFolders {
                get {
                    return ResourceManager.GetString("FailedToLoadEventsExternalProviderRootFolders", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Events External Provider Root Folders With Error {0}.
            /// </summary>
            internal static string FailedToLoadEventsExternalProviderRootFoldersWithError {
                get {
                    return ResourceManager.GetString("FailedToLoadEventsExternalProviderRootFoldersWithError", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Folder Path Is Not Valid.
            /// </summary>
            internal static string FolderPathIsNotValid {
                get {
                    return ResourceManager.GetString("FolderPathIsNotValid", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid Email Result Folder Path Format.
            /// </summary>
            internal static string InvalidEmailResultFolderPathFormat {
                get {
                    return ResourceManager.GetString("InvalidEmailResultFolderPathFormat", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Missing Email Tags.
            /// </summary>
            internal static string MissingEmailTags {
                get {
                    return ResourceManager.GetString("MissingEmailTags", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Offer Content ID Is Missing.
            /// </summary>
            internal static string OfferContentIDIsMissing {
                get {
                    return ResourceManager.GetString("OfferContentIDIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Operational Activity Config File Is Missing.
            /// </summary>
            internal static string OperationalActivityConfigFileIsMissing {
                get {
                    return ResourceManager.GetString("OperationalActivityConfigFileIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Selected Events External Content Provider Doesn T Have Any Valid JSON Configuration.
            /// </summary>
            internal static string TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration {
                get {
                    return ResourceManager.GetString("TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Generate Amazon SES Events Query Template.
            /// </summary>
            internal static string UnableToGenerateAmazonSESEventsQueryTemplate {
                get {
                    return ResourceManager.GetString("UnableToGenerateAmazonSESEventsQueryTemplate", resourceCulture);
                }
            }
        }
    }
}
