namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DigitalAssetManagement {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DigitalAssetManagement() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement", typeof(DigitalAssetManagement).Assembly);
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
        ///   Looks up a localized string similar to Attributes With Constant Values Are Not Supported In Dynamic Content.
        /// </summary>
        internal static string AttributesWithConstantValuesAreNotSupportedInDynamicContent {
            get {
                return ResourceManager.GetString("AttributesWithConstantValuesAreNotSupportedInDynamicContent", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To Add Audience To Dynamic Asset {0}.
        /// </summary>
        internal static string FailedToAddAudienceToDynamicAsset {
            get {
                return ResourceManager.GetString("FailedToAddAudienceToDynamicAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Choose External Folder {0}.
        /// </summary>
        internal static string FailedToChooseExternalFolder {
            get {
                return ResourceManager.GetString("FailedToChooseExternalFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Job To Publish Dynamic Asset {0}.
        /// </summary>
        internal static string FailedToCreateJobToPublishDynamicAsset {
            get {
                return ResourceManager.GetString("FailedToCreateJobToPublishDynamicAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Job To Publish Goal Driven Asset {0}.
        /// </summary>
        internal static string FailedToCreateJobToPublishGoalDrivenAsset {
            get {
                return ResourceManager.GetString("FailedToCreateJobToPublishGoalDrivenAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Generate External Web Page Scripts For The Dynamic Asset {0}.
        /// </summary>
        internal static string FailedToGenerateExternalWebPageScriptsForTheDynamicAsset {
            get {
                return ResourceManager.GetString("FailedToGenerateExternalWebPageScriptsForTheDynamicAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Generate External Web Page Scripts For The Goal Driven Asset {0}.
        /// </summary>
        internal static string FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset {
            get {
                return ResourceManager.GetString("FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Perform Find Within Content {0}.
        /// </summary>
        internal static string FailedToPerformFindWithinContent {
            get {
                return ResourceManager.GetString("FailedToPerformFindWithinContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh List Of Published Instances {0}.
        /// </summary>
        internal static string FailedToRefreshListOfPublishedInstances {
            get {
                return ResourceManager.GetString("FailedToRefreshListOfPublishedInstances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select Embedded Item {0}.
        /// </summary>
        internal static string FailedToSelectEmbeddedItem {
            get {
                return ResourceManager.GetString("FailedToSelectEmbeddedItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Html For Web Form {0}.
        /// </summary>
        internal static string FailedToViewHtmlForWebForm {
            get {
                return ResourceManager.GetString("FailedToViewHtmlForWebForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View List Of Published Instances {0}.
        /// </summary>
        internal static string FailedToViewListOfPublishedInstances {
            get {
                return ResourceManager.GetString("FailedToViewListOfPublishedInstances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Html Was Generated To Be Shown.
        /// </summary>
        internal static string NoHtmlWasGeneratedToBeShown {
            get {
                return ResourceManager.GetString("NoHtmlWasGeneratedToBeShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select External Folder.
        /// </summary>
        internal static string PleaseSelectExternalFolder {
            get {
                return ResourceManager.GetString("PleaseSelectExternalFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Script Generated Is Empty.
        /// </summary>
        internal static string ScriptGeneratedIsEmpty {
            get {
                return ResourceManager.GetString("ScriptGeneratedIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scripts Can Only Be Generated For Dynamic Assets Based On Realtime Decisions.
        /// </summary>
        internal static string ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions {
            get {
                return ResourceManager.GetString("ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scripts Can Only Be Generated For Goal Driven Assets Based On Realtime Decisions.
        /// </summary>
        internal static string ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions {
            get {
                return ResourceManager.GetString("ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Processor Server Address Configuration Realtime API Address Could Not Be Found To Generate Scripts.
        /// </summary>
        internal static string WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts {
            get {
                return ResourceManager.GetString("WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", resourceCulture);
            }
        }
    }
}
