namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class AzureStorage {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal AzureStorage() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.AzureStorage", typeof(AzureStorage).Assembly);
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
            ///   Looks up a localized string similar to Cannot Add A Blank Metadata Key.
            /// </summary>
            internal static string CannotAddABlankMetadataKey {
                get {
                    return ResourceManager.GetString("CannotAddABlankMetadataKey", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Azure Storage Connector Object.
            /// </summary>
            internal static string FailedToCreateANewAzureStorageConnectorObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewAzureStorageConnectorObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create Folder In Parent Folder Provided {0}.
            /// </summary>
            internal static string FailedToCreateFolderInParentFolderProvided {
                get {
                    return ResourceManager.GetString("FailedToCreateFolderInParentFolderProvided", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create The Azure Container {0}.
            /// </summary>
            internal static string FailedToCreateTheAzureContainer {
                get {
                    return ResourceManager.GetString("FailedToCreateTheAzureContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Delete The Azure Container {0}.
            /// </summary>
            internal static string FailedToDeleteTheAzureContainer {
                get {
                    return ResourceManager.GetString("FailedToDeleteTheAzureContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Delete The Azure File From Container {0} {1}.
            /// </summary>
            internal static string FailedToDeleteTheAzureFileFromContainer {
                get {
                    return ResourceManager.GetString("FailedToDeleteTheAzureFileFromContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Download The Azure Blob File From Container {0} {1}.
            /// </summary>
            internal static string FailedToDownloadTheAzureBlobFileFromContainer {
                get {
                    return ResourceManager.GetString("FailedToDownloadTheAzureBlobFileFromContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Get File From Azure Using The Uri Filename Container {0} {1}.
            /// </summary>
            internal static string FailedToGetFileFromAzureUsingTheUriFilenameContainer {
                get {
                    return ResourceManager.GetString("FailedToGetFileFromAzureUsingTheUriFilenameContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Get The Metadata For The Azure File From Container {0} {1}.
            /// </summary>
            internal static string FailedToGetTheMetadataForTheAzureFileFromContainer {
                get {
                    return ResourceManager.GetString("FailedToGetTheMetadataForTheAzureFileFromContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Azure Storage Items.
            /// </summary>
            internal static string FailedToLoadAzureStorageItems {
                get {
                    return ResourceManager.GetString("FailedToLoadAzureStorageItems", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Return Folder Contents From Azure Container {0}.
            /// </summary>
            internal static string FailedToReturnFolderContentsFromAzureContainer {
                get {
                    return ResourceManager.GetString("FailedToReturnFolderContentsFromAzureContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Search Azure Storage File Item With Name {0}.
            /// </summary>
            internal static string FailedToSearchAzureStorageFileItemWithName {
                get {
                    return ResourceManager.GetString("FailedToSearchAzureStorageFileItemWithName", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update Azure File Meta For Filename In Container {0} {1}.
            /// </summary>
            internal static string FailedToUpdateAzureFileMetaForFilenameInContainer {
                get {
                    return ResourceManager.GetString("FailedToUpdateAzureFileMetaForFilenameInContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Update The Metadata For The Azure File In Container {0} {1}.
            /// </summary>
            internal static string FailedToUpdateTheMetadataForTheAzureFileInContainer {
                get {
                    return ResourceManager.GetString("FailedToUpdateTheMetadataForTheAzureFileInContainer", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Upload The Azure File To Container From File Path {0} {1} {2}.
            /// </summary>
            internal static string FailedToUploadTheAzureFileToContainerFromFilePath {
                get {
                    return ResourceManager.GetString("FailedToUploadTheAzureFileToContainerFromFilePath", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Upload The Azure File To The Container And Blob {0} {1}.
            /// </summary>
            internal static string FailedToUploadTheAzureFileToTheContainerAndBlob {
                get {
                    return ResourceManager.GetString("FailedToUploadTheAzureFileToTheContainerAndBlob", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Root Folder Not Found.
            /// </summary>
            internal static string RootFolderNotFound {
                get {
                    return ResourceManager.GetString("RootFolderNotFound", resourceCulture);
                }
            }
        }
    }
}
