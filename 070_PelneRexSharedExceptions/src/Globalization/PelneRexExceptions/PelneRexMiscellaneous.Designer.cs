namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PelneRexMiscellaneous {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PelneRexMiscellaneous() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.PelneRexMiscellaneous", typeof(PelneRexMiscellaneous).Assembly);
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
        ///   Looks up a localized string similar to Attribute Type Not Found.
        /// </summary>
        internal static string AttributeTypeNotFound {
            get {
                return ResourceManager.GetString("AttributeTypeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client With Id Not Found {0}.
        /// </summary>
        internal static string ClientWithIdNotFound {
            get {
                return ResourceManager.GetString("ClientWithIdNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Version Is Null.
        /// </summary>
        internal static string ClusterVersionIsNull {
            get {
                return ResourceManager.GetString("ClusterVersionIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Convert To Property Of Type {0} {1} {2}.
        /// </summary>
        internal static string CouldNotConvertToPropertyOfType {
            get {
                return ResourceManager.GetString("CouldNotConvertToPropertyOfType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Value Of This Counter Cannot Be Loaded As There Is No Category Name Or Counter Name.
        /// </summary>
        internal static string CurrentValueOfThisCounterCannotBeLoadedAsThereIsNoCategoryNameOrCounterName {
            get {
                return ResourceManager.GetString("CurrentValueOfThisCounterCannotBeLoadedAsThereIsNoCategoryNameOrCounterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DM Run Command Management.
        /// </summary>
        internal static string DMRunCommandManagement {
            get {
                return ResourceManager.GetString("DMRunCommandManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Management Execution Server.
        /// </summary>
        internal static string DataManagementExecutionServer {
            get {
                return ResourceManager.GetString("DataManagementExecutionServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Management OAPI Web Service Address.
        /// </summary>
        internal static string DataManagementOAPIWebServiceAddress {
            get {
                return ResourceManager.GetString("DataManagementOAPIWebServiceAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directory Does Not Exist {0}.
        /// </summary>
        internal static string DirectoryDoesNotExist {
            get {
                return ResourceManager.GetString("DirectoryDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Occurred While Building Up And Adding New System Health Event Notification.
        /// </summary>
        internal static string ErrorOccurredWhileBuildingUpAndAddingNewSystemHealthEventNotification {
            get {
                return ResourceManager.GetString("ErrorOccurredWhileBuildingUpAndAddingNewSystemHealthEventNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Occurred While Persisting Current System Health Monitor XML.
        /// </summary>
        internal static string ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML {
            get {
                return ResourceManager.GetString("ErrorOccurredWhilePersistingCurrentSystemHealthMonitorXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Package Details Not Recognised.
        /// </summary>
        internal static string ExternalPackageDetailsNotRecognised {
            get {
                return ResourceManager.GetString("ExternalPackageDetailsNotRecognised", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Close All The Clients.
        /// </summary>
        internal static string FailedToCloseAllTheClients {
            get {
                return ResourceManager.GetString("FailedToCloseAllTheClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy The Properties From The Source Object To The Destination Object.
        /// </summary>
        internal static string FailedToCopyThePropertiesFromTheSourceObjectToTheDestinationObject {
            get {
                return ResourceManager.GetString("FailedToCopyThePropertiesFromTheSourceObjectToTheDestinationObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create And Return User From The Membership User Provided.
        /// </summary>
        internal static string FailedToCreateAndReturnUserFromTheMembershipUserProvided {
            get {
                return ResourceManager.GetString("FailedToCreateAndReturnUserFromTheMembershipUserProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If User Has All Of Provided Permissions.
        /// </summary>
        internal static string FailedToDetermineIfUserHasAllOfProvidedPermissions {
            get {
                return ResourceManager.GetString("FailedToDetermineIfUserHasAllOfProvidedPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If User Has Any Of Provided Permissions.
        /// </summary>
        internal static string FailedToDetermineIfUserHasAnyOfProvidedPermissions {
            get {
                return ResourceManager.GetString("FailedToDetermineIfUserHasAnyOfProvidedPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If User Has Permission {0}.
        /// </summary>
        internal static string FailedToDetermineIfUserHasPermission {
            get {
                return ResourceManager.GetString("FailedToDetermineIfUserHasPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Specified Plugins.
        /// </summary>
        internal static string FailedToGetTheSpecifiedPlugins {
            get {
                return ResourceManager.GetString("FailedToGetTheSpecifiedPlugins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh List Of Counter Values.
        /// </summary>
        internal static string FailedToRefreshListOfCounterValues {
            get {
                return ResourceManager.GetString("FailedToRefreshListOfCounterValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The Membership Comment XML From The Current User.
        /// </summary>
        internal static string FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The System Health.
        /// </summary>
        internal static string FailedToRetrieveTheSystemHealth {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheSystemHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Top Copy Property From Source Object To Destination Object {0}.
        /// </summary>
        internal static string FailedTopCopyPropertyFromSourceObjectToDestinationObject {
            get {
                return ResourceManager.GetString("FailedTopCopyPropertyFromSourceObjectToDestinationObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Not Found.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect Number Of Query Arguments.
        /// </summary>
        internal static string IncorrectNumberOfQueryArguments {
            get {
                return ResourceManager.GetString("IncorrectNumberOfQueryArguments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Batch Limit Found {0}.
        /// </summary>
        internal static string InvalidBatchLimitFound {
            get {
                return ResourceManager.GetString("InvalidBatchLimitFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Has An Order Of Zero.
        /// </summary>
        internal static string ItemHasAnOrderOfZero {
            get {
                return ResourceManager.GetString("ItemHasAnOrderOfZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading The File Will Result In Circular File Dependency Load Was Cancelled {0}.
        /// </summary>
        internal static string LoadingTheFileWillResultInCircularFileDependencyLoadWasCancelled {
            get {
                return ResourceManager.GetString("LoadingTheFileWillResultInCircularFileDependencyLoadWasCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Cluster Details Found.
        /// </summary>
        internal static string NoClusterDetailsFound {
            get {
                return ResourceManager.GetString("NoClusterDetailsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Cluster Version Details Found.
        /// </summary>
        internal static string NoClusterVersionDetailsFound {
            get {
                return ResourceManager.GetString("NoClusterVersionDetailsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No End Command Marker Found In The Query.
        /// </summary>
        internal static string NoEndCommandMarkerFoundInTheQuery {
            get {
                return ResourceManager.GetString("NoEndCommandMarkerFoundInTheQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Insert Possible With An Order Index Of Less Than One.
        /// </summary>
        internal static string NoInsertPossibleWithAnOrderIndexOfLessThanOne {
            get {
                return ResourceManager.GetString("NoInsertPossibleWithAnOrderIndexOfLessThanOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Operational Database Connection Configured For Client With Id Not Found {0}.
        /// </summary>
        internal static string NoOperationalDatabaseConnectionConfiguredForClientWithIdNotFound {
            get {
                return ResourceManager.GetString("NoOperationalDatabaseConnectionConfiguredForClientWithIdNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Total Paramater Has Been Found Percent Cannot Be Calculated.
        /// </summary>
        internal static string NoTotalParamaterHasBeenFoundPercentCannotBeCalculated {
            get {
                return ResourceManager.GetString("NoTotalParamaterHasBeenFoundPercentCannotBeCalculated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node Already Exists On {0} {1}.
        /// </summary>
        internal static string NodeAlreadyExistsOn {
            get {
                return ResourceManager.GetString("NodeAlreadyExistsOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node Not Found In Local Collection.
        /// </summary>
        internal static string NodeNotFoundInLocalCollection {
            get {
                return ResourceManager.GetString("NodeNotFoundInLocalCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Already Exists In The Workspace {0}.
        /// </summary>
        internal static string ObjectAlreadyExistsInTheWorkspace {
            get {
                return ResourceManager.GetString("ObjectAlreadyExistsInTheWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Index Must Be Greater Than Zero.
        /// </summary>
        internal static string OrderIndexMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("OrderIndexMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path Does Not Exist {0}.
        /// </summary>
        internal static string PathDoesNotExist {
            get {
                return ResourceManager.GetString("PathDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query Paramater Has Been Found {0}.
        /// </summary>
        internal static string QueryParamaterHasBeenFound {
            get {
                return ResourceManager.GetString("QueryParamaterHasBeenFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resource Was Not Found.
        /// </summary>
        internal static string ResourceWasNotFound {
            get {
                return ResourceManager.GetString("ResourceWasNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL Command Bracket Not Found.
        /// </summary>
        internal static string SQLCommandBracketNotFound {
            get {
                return ResourceManager.GetString("SQLCommandBracketNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source Directory Does Not Exist {0}.
        /// </summary>
        internal static string SourceDirectoryDoesNotExist {
            get {
                return ResourceManager.GetString("SourceDirectoryDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Directory Does Not Exist {0}.
        /// </summary>
        internal static string TargetDirectoryDoesNotExist {
            get {
                return ResourceManager.GetString("TargetDirectoryDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Create File Output Folder {0}.
        /// </summary>
        internal static string UnableToCreateFileOutputFolder {
            get {
                return ResourceManager.GetString("UnableToCreateFileOutputFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Get Next Process Instance Seed.
        /// </summary>
        internal static string UnableToGetNextProcessInstanceSeed {
            get {
                return ResourceManager.GetString("UnableToGetNextProcessInstanceSeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Load Assembly {0}.
        /// </summary>
        internal static string UnableToLoadAssembly {
            get {
                return ResourceManager.GetString("UnableToLoadAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Open MSMQ {0}.
        /// </summary>
        internal static string UnableToOpenMSMQ {
            get {
                return ResourceManager.GetString("UnableToOpenMSMQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Parse The Cluster Version.
        /// </summary>
        internal static string UnableToParseTheClusterVersion {
            get {
                return ResourceManager.GetString("UnableToParseTheClusterVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Number If Nthing Arguments.
        /// </summary>
        internal static string UnexpectedNumberIfNthingArguments {
            get {
                return ResourceManager.GetString("UnexpectedNumberIfNthingArguments", resourceCulture);
            }
        }
    }
}
