namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Salesforce {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Salesforce() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Salesforce", typeof(Salesforce).Assembly);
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
            ///   Looks up a localized string similar to Batch Monitoring Retries Have Reached Its Maximum Limit.
            /// </summary>
            internal static string BatchMonitoringRetriesHaveReachedItsMaximumLimit {
                get {
                    return ResourceManager.GetString("BatchMonitoringRetriesHaveReachedItsMaximumLimit", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Campaign Does Not Exists.
            /// </summary>
            internal static string CampaignDoesNotExists {
                get {
                    return ResourceManager.GetString("CampaignDoesNotExists", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Custom Field Not Created {0} {1}.
            /// </summary>
            internal static string CustomFieldNotCreated {
                get {
                    return ResourceManager.GetString("CustomFieldNotCreated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Data Fields Could Not Be Loaded.
            /// </summary>
            internal static string DataFieldsCouldNotBeLoaded {
                get {
                    return ResourceManager.GetString("DataFieldsCouldNotBeLoaded", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Document Database Is Not Supported.
            /// </summary>
            internal static string DocumentDatabaseIsNotSupported {
                get {
                    return ResourceManager.GetString("DocumentDatabaseIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Salesforce Channel Object.
            /// </summary>
            internal static string FailedToCreateANewSalesforceChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewSalesforceChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Get A Unique Name {0}.
            /// </summary>
            internal static string FailedToGetAUniqueName {
                get {
                    return ResourceManager.GetString("FailedToGetAUniqueName", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to File Info Is Null.
            /// </summary>
            internal static string FileInfoIsNull {
                get {
                    return ResourceManager.GetString("FileInfoIsNull", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Headers Is Null.
            /// </summary>
            internal static string HeadersIsNull {
                get {
                    return ResourceManager.GetString("HeadersIsNull", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Method Not Implemented.
            /// </summary>
            internal static string MethodNotImplemented {
                get {
                    return ResourceManager.GetString("MethodNotImplemented", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to NORTALIA Custom Fields Could Not Be Created.
            /// </summary>
            internal static string NORTALIACustomFieldsCouldNotBeCreated {
                get {
                    return ResourceManager.GetString("NORTALIACustomFieldsCouldNotBeCreated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to SOAP Document Is Not Valid.
            /// </summary>
            internal static string SOAPDocumentIsNotValid {
                get {
                    return ResourceManager.GetString("SOAPDocumentIsNotValid", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Salesforce Channel Is Missing.
            /// </summary>
            internal static string SalesforceChannelIsMissing {
                get {
                    return ResourceManager.GetString("SalesforceChannelIsMissing", resourceCulture);
                }
            }
        }
    }
}
