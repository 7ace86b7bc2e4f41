namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SingleCustomerView {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SingleCustomerView() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView", typeof(SingleCustomerView).Assembly);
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
        ///   Looks up a localized string similar to Customer View Does Not Contain An Audience Definition.
        /// </summary>
        internal static string CustomerViewDoesNotContainAnAudienceDefinition {
            get {
                return ResourceManager.GetString("CustomerViewDoesNotContainAnAudienceDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer View Not Found.
        /// </summary>
        internal static string CustomerViewNotFound {
            get {
                return ResourceManager.GetString("CustomerViewNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Connection Details Not Loaded.
        /// </summary>
        internal static string DatabaseConnectionDetailsNotLoaded {
            get {
                return ResourceManager.GetString("DatabaseConnectionDetailsNotLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Audience Definition Has Been Configured.
        /// </summary>
        internal static string NoAudienceDefinitionHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoAudienceDefinitionHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No No SQL Offer History Definition Has Been Configured.
        /// </summary>
        internal static string NoNoSQLOfferHistoryDefinitionHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoNoSQLOfferHistoryDefinitionHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Search Arguments Provided.
        /// </summary>
        internal static string NoSearchArgumentsProvided {
            get {
                return ResourceManager.GetString("NoSearchArgumentsProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator Is Not Currently Supported With Data Type {0} {1}.
        /// </summary>
        internal static string OperatorIsNotCurrentlySupportedWithDataType {
            get {
                return ResourceManager.GetString("OperatorIsNotCurrentlySupportedWithDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Realtime Masterkey Override Should Be A Parameter Attribute Created From The Document Definition Associated With The View S Offer History DB Definition.
        /// </summary>
        internal static string RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition {
            get {
                return ResourceManager.GetString("RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searchable Attribute Group Not Found.
        /// </summary>
        internal static string SearchableAttributeGroupNotFound {
            get {
                return ResourceManager.GetString("SearchableAttributeGroupNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Operator Is Not Currently Supported {0}.
        /// </summary>
        internal static string TheOperatorIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("TheOperatorIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Parse Value To Boolean.
        /// </summary>
        internal static string UnableToParseValueToBoolean {
            get {
                return ResourceManager.GetString("UnableToParseValueToBoolean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Parse Value To Datetime.
        /// </summary>
        internal static string UnableToParseValueToDatetime {
            get {
                return ResourceManager.GetString("UnableToParseValueToDatetime", resourceCulture);
            }
        }
    }
}
