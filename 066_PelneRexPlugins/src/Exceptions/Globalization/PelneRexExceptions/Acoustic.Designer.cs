namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Acoustic {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Acoustic() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Acoustic", typeof(Acoustic).Assembly);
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
            ///   Looks up a localized string similar to Error Code And HTTP Request Returns Invalid Response {0} {1}.
            /// </summary>
            internal static string ErrorCodeAndHTTPRequestReturnsInvalidResponse {
                get {
                    return ResourceManager.GetString("ErrorCodeAndHTTPRequestReturnsInvalidResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Executing Export Job {0}.
            /// </summary>
            internal static string ErrorExecutingExportJob {
                get {
                    return ResourceManager.GetString("ErrorExecutingExportJob", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Export Job Has Been Cancelled {0}.
            /// </summary>
            internal static string ExportJobHasBeenCancelled {
                get {
                    return ResourceManager.GetString("ExportJobHasBeenCancelled", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Calculate Mail Merge Content Hashcode.
            /// </summary>
            internal static string FailedToCalculateMailMergeContentHashcode {
                get {
                    return ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Convert Row To A Mail Merge Row Format.
            /// </summary>
            internal static string FailedToConvertRowToAMailMergeRowFormat {
                get {
                    return ResourceManager.GetString("FailedToConvertRowToAMailMergeRowFormat", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Convert Row To A Mail Merge S Row Format.
            /// </summary>
            internal static string FailedToConvertRowToAMailMergeSRowFormat {
                get {
                    return ResourceManager.GetString("FailedToConvertRowToAMailMergeSRowFormat", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Mailing List.
            /// </summary>
            internal static string FailedToCreateMailingList {
                get {
                    return ResourceManager.GetString("FailedToCreateMailingList", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Delete Remote Files.
            /// </summary>
            internal static string FailedToDeleteRemoteFiles {
                get {
                    return ResourceManager.GetString("FailedToDeleteRemoteFiles", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Parse Asset Content On A Given Row.
            /// </summary>
            internal static string FailedToParseAssetContentOnAGivenRow {
                get {
                    return ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Re Construct Asset Content On A Given Row.
            /// </summary>
            internal static string FailedToReConstructAssetContentOnAGivenRow {
                get {
                    return ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Re Tag All Custom Formatting Functions.
            /// </summary>
            internal static string FailedToReTagAllCustomFormattingFunctions {
                get {
                    return ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Search Custom Formatting Functions.
            /// </summary>
            internal static string FailedToSearchCustomFormattingFunctions {
                get {
                    return ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Transfer File Into FTP.
            /// </summary>
            internal static string FailedToTransferFileIntoFTP {
                get {
                    return ResourceManager.GetString("FailedToTransferFileIntoFTP", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Unzip File Because The File Is No Longer Available {0}.
            /// </summary>
            internal static string FailedToUnzipFileBecauseTheFileIsNoLongerAvailable {
                get {
                    return ResourceManager.GetString("FailedToUnzipFileBecauseTheFileIsNoLongerAvailable", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to HTTP Request Returns Invalid Response {0}.
            /// </summary>
            internal static string HTTPRequestReturnsInvalidResponse {
                get {
                    return ResourceManager.GetString("HTTPRequestReturnsInvalidResponse", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Template Has Been Generated For Mail Merge.
            /// </summary>
            internal static string NoTemplateHasBeenGeneratedForMailMerge {
                get {
                    return ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Valid Email Address Es Have Been Found In Seeds.
            /// </summary>
            internal static string NoValidEmailAddressEsHaveBeenFoundInSeeds {
                get {
                    return ResourceManager.GetString("NoValidEmailAddressEsHaveBeenFoundInSeeds", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Not Expected HTTP Response Body.
            /// </summary>
            internal static string NotExpectedHTTPResponseBody {
                get {
                    return ResourceManager.GetString("NotExpectedHTTPResponseBody", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Personalization Templates Not Found.
            /// </summary>
            internal static string PersonalizationTemplatesNotFound {
                get {
                    return ResourceManager.GetString("PersonalizationTemplatesNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Some Of The Email Addresses Found In Seeds Are Invalid.
            /// </summary>
            internal static string SomeOfTheEmailAddressesFoundInSeedsAreInvalid {
                get {
                    return ResourceManager.GetString("SomeOfTheEmailAddressesFoundInSeedsAreInvalid", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Save XML Files External Content Provider Is Not Configured.
            /// </summary>
            internal static string UnableToSaveXMLFilesExternalContentProviderIsNotConfigured {
                get {
                    return ResourceManager.GetString("UnableToSaveXMLFilesExternalContentProviderIsNotConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Unable To Save XML Files External Content Provider Not Found.
            /// </summary>
            internal static string UnableToSaveXMLFilesExternalContentProviderNotFound {
                get {
                    return ResourceManager.GetString("UnableToSaveXMLFilesExternalContentProviderNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to XML Files External Folder Is Not Configured.
            /// </summary>
            internal static string XMLFilesExternalFolderIsNotConfigured {
                get {
                    return ResourceManager.GetString("XMLFilesExternalFolderIsNotConfigured", resourceCulture);
                }
            }
        }
    }
}
