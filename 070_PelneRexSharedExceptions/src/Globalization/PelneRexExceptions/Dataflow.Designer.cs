namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Dataflow {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Dataflow() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow", typeof(Dataflow).Assembly);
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
        ///   Looks up a localized string similar to Block Filter Resolution Key Is Null.
        /// </summary>
        internal static string BlockFilterResolutionKeyIsNull {
            get {
                return ResourceManager.GetString("BlockFilterResolutionKeyIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Add Sample With Same Name To Sample List.
        /// </summary>
        internal static string CannotAddSampleWithSameNameToSampleList {
            get {
                return ResourceManager.GetString("CannotAddSampleWithSameNameToSampleList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Build Source Code Dimension Based {0}.
        /// </summary>
        internal static string CannotBuildSourceCodeDimensionBased {
            get {
                return ResourceManager.GetString("CannotBuildSourceCodeDimensionBased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Contact Key Should Be An Attribute Column {0}.
        /// </summary>
        internal static string ChannelContactKeyShouldBeAnAttributeColumn {
            get {
                return ResourceManager.GetString("ChannelContactKeyShouldBeAnAttributeColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Execution Activity References Deprecated Connector Plugin {0}.
        /// </summary>
        internal static string ChannelExecutionActivityReferencesDeprecatedConnectorPlugin {
            get {
                return ResourceManager.GetString("ChannelExecutionActivityReferencesDeprecatedConnectorPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Execution Field Not Found In Offer History Table Object {0}.
        /// </summary>
        internal static string ChannelExecutionFieldNotFoundInOfferHistoryTableObject {
            get {
                return ResourceManager.GetString("ChannelExecutionFieldNotFoundInOfferHistoryTableObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed Results Not Found For Waterfall Instance.
        /// </summary>
        internal static string CompletedResultsNotFoundForWaterfallInstance {
            get {
                return ResourceManager.GetString("CompletedResultsNotFoundForWaterfallInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dataflow References Deprecated Connector Plugin {0}.
        /// </summary>
        internal static string DataflowReferencesDeprecatedConnectorPlugin {
            get {
                return ResourceManager.GetString("DataflowReferencesDeprecatedConnectorPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Audience Must Set To Embedded Only.
        /// </summary>
        internal static string DocumentAudienceMustSetToEmbeddedOnly {
            get {
                return ResourceManager.GetString("DocumentAudienceMustSetToEmbeddedOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Definition Is Missing Audience Output Parameter.
        /// </summary>
        internal static string DocumentDefinitionIsMissingAudienceOutputParameter {
            get {
                return ResourceManager.GetString("DocumentDefinitionIsMissingAudienceOutputParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedded Audience Has Failed {0}.
        /// </summary>
        internal static string EmbeddedAudienceHasFailed {
            get {
                return ResourceManager.GetString("EmbeddedAudienceHasFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Worksheet Not Found For Waterfall Instance.
        /// </summary>
        internal static string ExcelWorksheetNotFoundForWaterfallInstance {
            get {
                return ResourceManager.GetString("ExcelWorksheetNotFoundForWaterfallInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Content Connector With Id Not Found {0}.
        /// </summary>
        internal static string ExternalContentConnectorWithIdNotFound {
            get {
                return ResourceManager.GetString("ExternalContentConnectorWithIdNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build Up Asset Specific Details For Process Batch Campaign.
        /// </summary>
        internal static string FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign {
            get {
                return ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Import Keys For Auxiliary Filters.
        /// </summary>
        internal static string FailedToImportKeysForAuxiliaryFilters {
            get {
                return ResourceManager.GetString("FailedToImportKeysForAuxiliaryFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Data Sampler Type.
        /// </summary>
        internal static string InvalidDataSamplerType {
            get {
                return ResourceManager.GetString("InvalidDataSamplerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List Is Missing.
        /// </summary>
        internal static string MessageListIsMissing {
            get {
                return ResourceManager.GetString("MessageListIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Audience Is Configured.
        /// </summary>
        internal static string NoAudienceIsConfigured {
            get {
                return ResourceManager.GetString("NoAudienceIsConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Command Invoker Found.
        /// </summary>
        internal static string NoCommandInvokerFound {
            get {
                return ResourceManager.GetString("NoCommandInvokerFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No External Content Connectors Have Been Configured.
        /// </summary>
        internal static string NoExternalContentConnectorsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoExternalContentConnectorsHaveBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer History Key Field Is Missing {0}.
        /// </summary>
        internal static string OfferHistoryKeyFieldIsMissing {
            get {
                return ResourceManager.GetString("OfferHistoryKeyFieldIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output Dimension Field Not Found In Audience Input Table.
        /// </summary>
        internal static string OutputDimensionFieldNotFoundInAudienceInputTable {
            get {
                return ResourceManager.GetString("OutputDimensionFieldNotFoundInAudienceInputTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent Audience Is Missing.
        /// </summary>
        internal static string ParentAudienceIsMissing {
            get {
                return ResourceManager.GetString("ParentAudienceIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Key Not Found In Pre Dedupe Offer History Table {0}.
        /// </summary>
        internal static string ResolutionKeyNotFoundInPreDedupeOfferHistoryTable {
            get {
                return ResourceManager.GetString("ResolutionKeyNotFoundInPreDedupeOfferHistoryTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results Instance Not Found For Instance {0}.
        /// </summary>
        internal static string ResultsInstanceNotFoundForInstance {
            get {
                return ResourceManager.GetString("ResultsInstanceNotFoundForInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rollback Failed.
        /// </summary>
        internal static string RollbackFailed {
            get {
                return ResourceManager.GetString("RollbackFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suppression Rule Is An Unexpected Type.
        /// </summary>
        internal static string SuppressionRuleIsAnUnexpectedType {
            get {
                return ResourceManager.GetString("SuppressionRuleIsAnUnexpectedType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing Exception Handling.
        /// </summary>
        internal static string TestingExceptionHandling {
            get {
                return ResourceManager.GetString("TestingExceptionHandling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timed Out Waiting For Realtime Cache Import Batches To Complete.
        /// </summary>
        internal static string TimedOutWaitingForRealtimeCacheImportBatchesToComplete {
            get {
                return ResourceManager.GetString("TimedOutWaitingForRealtimeCacheImportBatchesToComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction Key Column Is Null.
        /// </summary>
        internal static string TransactionKeyColumnIsNull {
            get {
                return ResourceManager.GetString("TransactionKeyColumnIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Create Action Export Directory.
        /// </summary>
        internal static string UnableToCreateActionExportDirectory {
            get {
                return ResourceManager.GetString("UnableToCreateActionExportDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Create External Root Export Path.
        /// </summary>
        internal static string UnableToCreateExternalRootExportPath {
            get {
                return ResourceManager.GetString("UnableToCreateExternalRootExportPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Located Copied Block0 {0}.
        /// </summary>
        internal static string UnableToLocatedCopiedBlock0 {
            get {
                return ResourceManager.GetString("UnableToLocatedCopiedBlock0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Located Copied Block On Name0 {0}.
        /// </summary>
        internal static string UnableToLocatedCopiedBlockOnName0 {
            get {
                return ResourceManager.GetString("UnableToLocatedCopiedBlockOnName0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Audience Definition Type.
        /// </summary>
        internal static string UnexpectedAudienceDefinitionType {
            get {
                return ResourceManager.GetString("UnexpectedAudienceDefinitionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Audience Defintion Type.
        /// </summary>
        internal static string UnexpectedAudienceDefintionType {
            get {
                return ResourceManager.GetString("UnexpectedAudienceDefintionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Audience Instance Type.
        /// </summary>
        internal static string UnexpectedAudienceInstanceType {
            get {
                return ResourceManager.GetString("UnexpectedAudienceInstanceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Audience Type.
        /// </summary>
        internal static string UnexpectedAudienceType {
            get {
                return ResourceManager.GetString("UnexpectedAudienceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Input Filter Rule Type.
        /// </summary>
        internal static string UnexpectedInputFilterRuleType {
            get {
                return ResourceManager.GetString("UnexpectedInputFilterRuleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waterfall Failed Unexpectedly No Error Reported.
        /// </summary>
        internal static string WaterfallFailedUnexpectedlyNoErrorReported {
            get {
                return ResourceManager.GetString("WaterfallFailedUnexpectedlyNoErrorReported", resourceCulture);
            }
        }
    }
}
