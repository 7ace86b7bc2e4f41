namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigurationShared {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigurationShared() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationShared", typeof(ConfigurationShared).Assembly);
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
        ///   Looks up a localized string similar to An Error Occurred While Creating Creating Share For Folder With Format {0} {1}.
        /// </summary>
        internal static string AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileCreatingCreatingShareForFolderWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application Settings Element Is Missing From The Installed NORTALIA Realtime API Web Config.
        /// </summary>
        internal static string ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig {
            get {
                return ResourceManager.GetString("ApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly For The Plugin Could Not Be Loaded With Format {0}.
        /// </summary>
        internal static string AssemblyForThePluginCouldNotBeLoadedWithFormat {
            get {
                return ResourceManager.GetString("AssemblyForThePluginCouldNotBeLoadedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config Sections Element Is Missing From The Installed NORTALIA Realtime API Web Config.
        /// </summary>
        internal static string ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig {
            get {
                return ResourceManager.GetString("ConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Job Plugin0 Could Not Be Loaded From1 No Error Information Was Provided {0} {1}.
        /// </summary>
        internal static string ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided {
            get {
                return ResourceManager.GetString("ConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Connect To The Service Control Manager.
        /// </summary>
        internal static string CouldNotConnectToTheServiceControlManager {
            get {
                return ResourceManager.GetString("CouldNotConnectToTheServiceControlManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Delete Service Error Code With Format {0} {1}.
        /// </summary>
        internal static string CouldNotDeleteServiceErrorCodeWithFormat {
            get {
                return ResourceManager.GetString("CouldNotDeleteServiceErrorCodeWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Find The Domain Account With Format {0} {1}.
        /// </summary>
        internal static string CouldNotFindTheDomainAccountWithFormat {
            get {
                return ResourceManager.GetString("CouldNotFindTheDomainAccountWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Open The Service To Start It With Format {0}.
        /// </summary>
        internal static string CouldNotOpenTheServiceToStartItWithFormat {
            get {
                return ResourceManager.GetString("CouldNotOpenTheServiceToStartItWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Open The Service To Stop It With Format {0}.
        /// </summary>
        internal static string CouldNotOpenTheServiceToStopItWithFormat {
            get {
                return ResourceManager.GetString("CouldNotOpenTheServiceToStopItWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directory Specified Does Not Exist With Format {0}.
        /// </summary>
        internal static string DirectorySpecifiedDoesNotExistWithFormat {
            get {
                return ResourceManager.GetString("DirectorySpecifiedDoesNotExistWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Token Failed With Format {0} {1}.
        /// </summary>
        internal static string DuplicateTokenFailedWithFormat {
            get {
                return ResourceManager.GetString("DuplicateTokenFailedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Extracting Security Descriptor Of The Shared Path Error Code With Format {0} {1}.
        /// </summary>
        internal static string ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat {
            get {
                return ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPathErrorCodeWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Extracting Security Descriptor Of The Shared Path With Format {0}.
        /// </summary>
        internal static string ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat {
            get {
                return ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPathWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Loading File.
        /// </summary>
        internal static string ErrorLoadingFile {
            get {
                return ResourceManager.GetString("ErrorLoadingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed Call To Change Service Config2 SERVICE CONFIG DESCRIPTION Error Code With Format {0}.
        /// </summary>
        internal static string FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat {
            get {
                return ResourceManager.GetString("FailedCallToChangeServiceConfig2SERVICE_CONFIG_DESCRIPTIONErrorCodeWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply The Read Write Delete Permissions To The Folder With Format {0}.
        /// </summary>
        internal static string FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat {
            get {
                return ResourceManager.GetString("FailedToApplyTheReadWriteDeletePermissionsToTheFolderWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create Share For Folder Return Code With Format {0} {1} {2}.
        /// </summary>
        internal static string FailedToCreateShareForFolderReturnCodeWithFormat {
            get {
                return ResourceManager.GetString("FailedToCreateShareForFolderReturnCodeWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get A Connection To The Local Node Manager Agent Service.
        /// </summary>
        internal static string FailedToGetAConnectionToTheLocalNodeManagerAgentService {
            get {
                return ResourceManager.GetString("FailedToGetAConnectionToTheLocalNodeManagerAgentService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get A Connection To The Node Manager Agent Service On With Format {0} {1}.
        /// </summary>
        internal static string FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat {
            get {
                return ResourceManager.GetString("FailedToGetAConnectionToTheNodeManagerAgentServiceOnWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Client Configuration Parameters As XML.
        /// </summary>
        internal static string FailedToGetTheClientConfigurationParametersAsXML {
            get {
                return ResourceManager.GetString("FailedToGetTheClientConfigurationParametersAsXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Configuration Parameters As XML.
        /// </summary>
        internal static string FailedToGetTheConfigurationParametersAsXML {
            get {
                return ResourceManager.GetString("FailedToGetTheConfigurationParametersAsXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Field0 From The List Of Fields Provided {0}.
        /// </summary>
        internal static string FailedToGetTheField0FromTheListOfFieldsProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheField0FromTheListOfFieldsProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Install The Service Error Code With Format {0} {1}.
        /// </summary>
        internal static string FailedToInstallTheServiceErrorCodeWithFormat {
            get {
                return ResourceManager.GetString("FailedToInstallTheServiceErrorCodeWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Client Configuration Parameters From The XML Provided.
        /// </summary>
        internal static string FailedToLoadTheClientConfigurationParametersFromTheXMLProvided {
            get {
                return ResourceManager.GetString("FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Collection.
        /// </summary>
        internal static string FailedToLoadTheCollection {
            get {
                return ResourceManager.GetString("FailedToLoadTheCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Configuration Job Plugin From With Format {0} {1}.
        /// </summary>
        internal static string FailedToLoadTheConfigurationJobPluginFromWithFormat {
            get {
                return ResourceManager.GetString("FailedToLoadTheConfigurationJobPluginFromWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Configuration Parameters From The XML Provided.
        /// </summary>
        internal static string FailedToLoadTheConfigurationParametersFromTheXMLProvided {
            get {
                return ResourceManager.GetString("FailedToLoadTheConfigurationParametersFromTheXMLProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Job Queue.
        /// </summary>
        internal static string FailedToLoadTheJobQueue {
            get {
                return ResourceManager.GetString("FailedToLoadTheJobQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load The Plugin From With Format {0} {1}.
        /// </summary>
        internal static string FailedToLoadThePluginFromWithFormat {
            get {
                return ResourceManager.GetString("FailedToLoadThePluginFromWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Overwrite The Connection String Details Name New Value New Provider Name With Format {0} {1} {2}.
        /// </summary>
        internal static string FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat {
            get {
                return ResourceManager.GetString("FailedToOverwriteTheConnectionStringDetailsNameNewValueNewProviderNameWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Overwrite The Service Base Address.
        /// </summary>
        internal static string FailedToOverwriteTheServiceBaseAddress {
            get {
                return ResourceManager.GetString("FailedToOverwriteTheServiceBaseAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Query The Config Of Service0 Using The Provided Service Handle {0}.
        /// </summary>
        internal static string FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle {
            get {
                return ResourceManager.GetString("FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Query The Status Of A Service Using The Provided Service Handle.
        /// </summary>
        internal static string FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle {
            get {
                return ResourceManager.GetString("FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Replace Parameters In The Root XML Element.
        /// </summary>
        internal static string FailedToReplaceParametersInTheRootXMLElement {
            get {
                return ResourceManager.GetString("FailedToReplaceParametersInTheRootXMLElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Save The Collection.
        /// </summary>
        internal static string FailedToSaveTheCollection {
            get {
                return ResourceManager.GetString("FailedToSaveTheCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Set The Description For The Service With Format {0}.
        /// </summary>
        internal static string FailedToSetTheDescriptionForTheServiceWithFormat {
            get {
                return ResourceManager.GetString("FailedToSetTheDescriptionForTheServiceWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Executing The Job Queue.
        /// </summary>
        internal static string FailedToStartExecutingTheJobQueue {
            get {
                return ResourceManager.GetString("FailedToStartExecutingTheJobQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logon User Failed With Format {0} {1}.
        /// </summary>
        internal static string LogonUserFailedWithFormat {
            get {
                return ResourceManager.GetString("LogonUserFailedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Http Client Could Be Created As There Is No Access Token Available And No Username Password Was Supplied To Retrieve A New One.
        /// </summary>
        internal static string NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne {
            get {
                return ResourceManager.GetString("NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pelne Rex Interaction Realtime Properties Settings Element Is Missing From The Installed Web Config.
        /// </summary>
        internal static string PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig {
            get {
                return ResourceManager.GetString("PelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section Group Element Is Missing From The Installed NORTALIA Realtime API Web Config.
        /// </summary>
        internal static string SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig {
            get {
                return ResourceManager.GetString("SectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Cannot Be Uninstalled As It Is Not Installed With Format {0}.
        /// </summary>
        internal static string ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat {
            get {
                return ResourceManager.GetString("ServiceCannotBeUninstalledAsItIsNotInstalledWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Is Not Installed To Get The Username With Format {0}.
        /// </summary>
        internal static string ServiceIsNotInstalledToGetTheUsernameWithFormat {
            get {
                return ResourceManager.GetString("ServiceIsNotInstalledToGetTheUsernameWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Status For Cannot Be Returned As It Is Not Installed With Format {0}.
        /// </summary>
        internal static string ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat {
            get {
                return ResourceManager.GetString("ServiceStatusForCannotBeReturnedAsItIsNotInstalledWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shared Folder With Given Name Does Not Exist.
        /// </summary>
        internal static string SharedFolderWithGivenNameDoesNotExist {
            get {
                return ResourceManager.GetString("SharedFolderWithGivenNameDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Allocate The SERVICEDESCRIPTION Buffer.
        /// </summary>
        internal static string UnableToAllocateTheSERVICEDESCRIPTIONBuffer {
            get {
                return ResourceManager.GetString("UnableToAllocateTheSERVICEDESCRIPTIONBuffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Error Saving The Collection.
        /// </summary>
        internal static string UnexpectedErrorSavingTheCollection {
            get {
                return ResourceManager.GetString("UnexpectedErrorSavingTheCollection", resourceCulture);
            }
        }
    }
}
