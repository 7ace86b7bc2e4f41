namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class QueryComponent {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal QueryComponent() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.QueryComponent", typeof(QueryComponent).Assembly);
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
        ///   Looks up a localized string similar to Active Join Already Exists.
        /// </summary>
        internal static string ActiveJoinAlreadyExists {
            get {
                return ResourceManager.GetString("ActiveJoinAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Join Not Found {0}.
        /// </summary>
        internal static string ActiveJoinNotFound {
            get {
                return ResourceManager.GetString("ActiveJoinNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggregate Attribute Table Requires Primary Key To Be Configured.
        /// </summary>
        internal static string AggregateAttributeTableRequiresPrimaryKeyToBeConfigured {
            get {
                return ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliary Database Not Found {0}.
        /// </summary>
        internal static string AuxiliaryDatabaseNotFound {
            get {
                return ResourceManager.GetString("AuxiliaryDatabaseNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliary Database Plugin Not Found {0}.
        /// </summary>
        internal static string AuxiliaryDatabasePluginNotFound {
            get {
                return ResourceManager.GetString("AuxiliaryDatabasePluginNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Both Range Operators Are Set To No Limit.
        /// </summary>
        internal static string BothRangeOperatorsAreSetToNoLimit {
            get {
                return ResourceManager.GetString("BothRangeOperatorsAreSetToNoLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Job Not Found.
        /// </summary>
        internal static string ClientJobNotFound {
            get {
                return ResourceManager.GetString("ClientJobNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command Object Is Missing.
        /// </summary>
        internal static string CommandObjectIsMissing {
            get {
                return ResourceManager.GetString("CommandObjectIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criteria ID Does Not Match To Object Of Allowed Type.
        /// </summary>
        internal static string CriteriaIDDoesNotMatchToObjectOfAllowedType {
            get {
                return ResourceManager.GetString("CriteriaIDDoesNotMatchToObjectOfAllowedType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criteria ID Not Found.
        /// </summary>
        internal static string CriteriaIDNotFound {
            get {
                return ResourceManager.GetString("CriteriaIDNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Dataware House Has No Support For Distribution Key.
        /// </summary>
        internal static string CurrentDatawareHouseHasNoSupportForDistributionKey {
            get {
                return ResourceManager.GetString("CurrentDatawareHouseHasNoSupportForDistributionKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Samplers Cannot Be Created For No SQL Databases.
        /// </summary>
        internal static string DataSamplersCannotBeCreatedForNoSQLDatabases {
            get {
                return ResourceManager.GetString("DataSamplersCannotBeCreatedForNoSQLDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Column With Name0 Cannot Be Used As Distribution Key {0}.
        /// </summary>
        internal static string DatabaseColumnWithName0CannotBeUsedAsDistributionKey {
            get {
                return ResourceManager.GetString("DatabaseColumnWithName0CannotBeUsedAsDistributionKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Does Not Support Sub Queries.
        /// </summary>
        internal static string DatabaseDoesNotSupportSubQueries {
            get {
                return ResourceManager.GetString("DatabaseDoesNotSupportSubQueries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Found With Join Between {0} {1}.
        /// </summary>
        internal static string ErrorFoundWithJoinBetween {
            get {
                return ResourceManager.GetString("ErrorFoundWithJoinBetween", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Template Has No Resolution Set.
        /// </summary>
        internal static string ExportTemplateHasNoResolutionSet {
            get {
                return ResourceManager.GetString("ExportTemplateHasNoResolutionSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build Up Asset Specific Details For Attribute.
        /// </summary>
        internal static string FailedToBuildUpAssetSpecificDetailsForAttribute {
            get {
                return ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build Up Asset Specific Details For Selection Rule.
        /// </summary>
        internal static string FailedToBuildUpAssetSpecificDetailsForSelectionRule {
            get {
                return ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Job Definition For Job {0}.
        /// </summary>
        internal static string InvalidJobDefinitionForJob {
            get {
                return ResourceManager.GetString("InvalidJobDefinitionForJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Not Found {0}.
        /// </summary>
        internal static string ItemNotFound {
            get {
                return ResourceManager.GetString("ItemNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Not Found {0}.
        /// </summary>
        internal static string JobNotFound {
            get {
                return ResourceManager.GetString("JobNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Join Could Not Be Created Column Not Found In Table {0} {1}.
        /// </summary>
        internal static string JoinCouldNotBeCreatedColumnNotFoundInTable {
            get {
                return ResourceManager.GetString("JoinCouldNotBeCreatedColumnNotFoundInTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meta Item Already Exists.
        /// </summary>
        internal static string MetaItemAlreadyExists {
            get {
                return ResourceManager.GetString("MetaItemAlreadyExists", resourceCulture);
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
        ///   Looks up a localized string similar to No Command Executor Available.
        /// </summary>
        internal static string NoCommandExecutorAvailable {
            get {
                return ResourceManager.GetString("NoCommandExecutorAvailable", resourceCulture);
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
        ///   Looks up a localized string similar to No Primary Key Is Defined For Table {0}.
        /// </summary>
        internal static string NoPrimaryKeyIsDefinedForTable {
            get {
                return ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Primary Or Resolution Key Found On The Table {0}.
        /// </summary>
        internal static string NoPrimaryOrResolutionKeyFoundOnTheTable {
            get {
                return ResourceManager.GetString("NoPrimaryOrResolutionKeyFoundOnTheTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Argument Connection Strings Are Null.
        /// </summary>
        internal static string QueueArgumentConnectionStringsAreNull {
            get {
                return ResourceManager.GetString("QueueArgumentConnectionStringsAreNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Key Field For Resolution Level {0}.
        /// </summary>
        internal static string ResolutionKeyFieldForResolutionLevel {
            get {
                return ResourceManager.GetString("ResolutionKeyFieldForResolutionLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule Not Found.
        /// </summary>
        internal static string ScheduleNotFound {
            get {
                return ResourceManager.GetString("ScheduleNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout Exceeded Reading Message Queue.
        /// </summary>
        internal static string TimeoutExceededReadingMessageQueue {
            get {
                return ResourceManager.GetString("TimeoutExceededReadingMessageQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Convert Plugin To A Data Adapter {0}.
        /// </summary>
        internal static string UnableToConvertPluginToADataAdapter {
            get {
                return ResourceManager.GetString("UnableToConvertPluginToADataAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Find Custom Encoding {0}.
        /// </summary>
        internal static string UnableToFindCustomEncoding {
            get {
                return ResourceManager.GetString("UnableToFindCustomEncoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Load Custom Encoding Exception {0} {1}.
        /// </summary>
        internal static string UnableToLoadCustomEncodingException {
            get {
                return ResourceManager.GetString("UnableToLoadCustomEncodingException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Entry Id.
        /// </summary>
        internal static string UnexpectedEntryId {
            get {
                return ResourceManager.GetString("UnexpectedEntryId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Number Of Columns Returned Ine Analyze Result Set.
        /// </summary>
        internal static string UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet {
            get {
                return ResourceManager.GetString("UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Rule Type.
        /// </summary>
        internal static string UnexpectedRuleType {
            get {
                return ResourceManager.GetString("UnexpectedRuleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML Attributes Are Not Currently Supported On This Database Type.
        /// </summary>
        internal static string XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType {
            get {
                return ResourceManager.GetString("XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType", resourceCulture);
            }
        }
    }
}
