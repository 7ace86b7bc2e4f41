namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class ExactTarget {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal ExactTarget() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.ExactTarget", typeof(ExactTarget).Assembly);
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
            ///   Looks up a localized string similar to Data Extension Not Found {0}.
            /// </summary>
            internal static string DataExtensionNotFound {
                get {
                    return ResourceManager.GetString("DataExtensionNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Add Public Key File.
            /// </summary>
            internal static string FailedToAddPublicKeyFile {
                get {
                    return ResourceManager.GetString("FailedToAddPublicKeyFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Load Data Extension Folder.
            /// </summary>
            internal static string FailedToLoadDataExtensionFolder {
                get {
                    return ResourceManager.GetString("FailedToLoadDataExtensionFolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Message Length Exceeded160 Characters.
            /// </summary>
            internal static string MessageLengthExceeded160Characters {
                get {
                    return ResourceManager.GetString("MessageLengthExceeded160Characters", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Provide API Service Address.
            /// </summary>
            internal static string PleaseProvideAPIServiceAddress {
                get {
                    return ResourceManager.GetString("PleaseProvideAPIServiceAddress", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Provide Service Username.
            /// </summary>
            internal static string PleaseProvideServiceUsername {
                get {
                    return ResourceManager.GetString("PleaseProvideServiceUsername", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Provide The Service Password.
            /// </summary>
            internal static string PleaseProvideTheServicePassword {
                get {
                    return ResourceManager.GetString("PleaseProvideTheServicePassword", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Select Data Extension Subfolder.
            /// </summary>
            internal static string PleaseSelectDataExtensionSubfolder {
                get {
                    return ResourceManager.GetString("PleaseSelectDataExtensionSubfolder", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Received Notification Of An Error During Send From Salesforce Marketing Cloud {0}.
            /// </summary>
            internal static string ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud {
                get {
                    return ResourceManager.GetString("ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to SMS Message Failed Validation The Length Exceeded160 Characters.
            /// </summary>
            internal static string SMSMessageFailedValidationTheLengthExceeded160Characters {
                get {
                    return ResourceManager.GetString("SMSMessageFailedValidationTheLengthExceeded160Characters", resourceCulture);
                }
            }
        }
    }
}
