namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class OutboundDelivery {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal OutboundDelivery() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.OutboundDelivery", typeof(OutboundDelivery).Assembly);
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
            ///   Looks up a localized string similar to Attributes Used Part Channel Activity Configuration Resulted Zero Rows Being Exported.
            /// </summary>
            internal static string AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported {
                get {
                    return ResourceManager.GetString("AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to External Folder Must Be Selected.
            /// </summary>
            internal static string ExternalFolderMustBeSelected {
                get {
                    return ResourceManager.GetString("ExternalFolderMustBeSelected", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to FTP Settings Have Not Been Set.
            /// </summary>
            internal static string FTPSettingsHaveNotBeenSet {
                get {
                    return ResourceManager.GetString("FTPSettingsHaveNotBeenSet", resourceCulture);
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
            ///   Looks up a localized string similar to Join Cardinality Attributes Used Part This Channel Activity Resulted More Rows Being Exported Than Expected.
            /// </summary>
            internal static string JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected {
                get {
                    return ResourceManager.GetString("JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Default Content Location Has Been Configured.
            /// </summary>
            internal static string NoDefaultContentLocationHasBeenConfigured {
                get {
                    return ResourceManager.GetString("NoDefaultContentLocationHasBeenConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No SFTP Host Has Been Configured.
            /// </summary>
            internal static string NoSFTPHostHasBeenConfigured {
                get {
                    return ResourceManager.GetString("NoSFTPHostHasBeenConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No SFTP Password Has Been Configured.
            /// </summary>
            internal static string NoSFTPPasswordHasBeenConfigured {
                get {
                    return ResourceManager.GetString("NoSFTPPasswordHasBeenConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No SFTP User Name Has Been Configured.
            /// </summary>
            internal static string NoSFTPUserNameHasBeenConfigured {
                get {
                    return ResourceManager.GetString("NoSFTPUserNameHasBeenConfigured", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Only External Folders Can Be Used.
            /// </summary>
            internal static string OnlyExternalFoldersCanBeUsed {
                get {
                    return ResourceManager.GetString("OnlyExternalFoldersCanBeUsed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Export Template Has No Attributes Associated With It.
            /// </summary>
            internal static string TheExportTemplateHasNoAttributesAssociatedWithIt {
                get {
                    return ResourceManager.GetString("TheExportTemplateHasNoAttributesAssociatedWithIt", resourceCulture);
                }
            }
        }
    }
}
