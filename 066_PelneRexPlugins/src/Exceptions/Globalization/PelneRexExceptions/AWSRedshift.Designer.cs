namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class AWSRedshift {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal AWSRedshift() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.AWSRedshift", typeof(AWSRedshift).Assembly);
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
            ///   Looks up a localized string similar to At Least One Content Provider Is Configured.
            /// </summary>
            internal static string AtLeastOneContentProviderIsConfigured {
                get {
                    return ResourceManager.GetString("AtLeastOneContentProviderIsConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Bucket With Name Does Not Exists {0}.
            /// </summary>
            internal static string BucketWithNameDoesNotExists {
                get {
                    return ResourceManager.GetString("BucketWithNameDoesNotExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Content Provider And Bucket Name Is Missing.
            /// </summary>
            internal static string ContentProviderAndBucketNameIsMissing {
                get {
                    return ResourceManager.GetString("ContentProviderAndBucketNameIsMissing", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Content Provider Root Folder Does Not Exists.
            /// </summary>
            internal static string ContentProviderRootFolderDoesNotExists {
                get {
                    return ResourceManager.GetString("ContentProviderRootFolderDoesNotExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Content Provider Root Folders Are Not Available.
            /// </summary>
            internal static string ContentProviderRootFoldersAreNotAvailable {
                get {
                    return ResourceManager.GetString("ContentProviderRootFoldersAreNotAvailable", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Content Provider With Name Does Not Exists {0}.
            /// </summary>
            internal static string ContentProviderWithNameDoesNotExists {
                get {
                    return ResourceManager.GetString("ContentProviderWithNameDoesNotExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Invalid Value Format For Content Provider And Bucket Name.
            /// </summary>
            internal static string InvalidValueFormatForContentProviderAndBucketName {
                get {
                    return ResourceManager.GetString("InvalidValueFormatForContentProviderAndBucketName", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Attribute Key Value Is Specified.
            /// </summary>
            internal static string NoAttributeKeyValueIsSpecified {
                get {
                    return ResourceManager.GetString("NoAttributeKeyValueIsSpecified", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Map Column Is Specified.
            /// </summary>
            internal static string NoMapColumnIsSpecified {
                get {
                    return ResourceManager.GetString("NoMapColumnIsSpecified", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to One Or More Table Joins Not Found.
            /// </summary>
            internal static string OneOrMoreTableJoinsNotFound {
                get {
                    return ResourceManager.GetString("OneOrMoreTableJoinsNotFound", resourceCulture);
                }
            }
        }
    }
}
