namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClientJobs {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ClientJobs() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClientJobs", typeof(ClientJobs).Assembly);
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
        ///   Looks up a localized string similar to Attribute Has Not Been Set.
        /// </summary>
        internal static string AttributeHasNotBeenSet {
            get {
                return ResourceManager.GetString("AttributeHasNotBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Not Found.
        /// </summary>
        internal static string AudienceDefinitionNotFound {
            get {
                return ResourceManager.GetString("AudienceDefinitionNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cached Attribute List Not Found.
        /// </summary>
        internal static string CachedAttributeListNotFound {
            get {
                return ResourceManager.GetString("CachedAttributeListNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Contact Key Does Not Reference No SQL Database Definition.
        /// </summary>
        internal static string ChannelContactKeyDoesNotReferenceNoSQLDatabaseDefinition {
            get {
                return ResourceManager.GetString("ChannelContactKeyDoesNotReferenceNoSQLDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Contact Key Is Not Parameter Attribute Unable To Determine Collection To Update.
        /// </summary>
        internal static string ChannelContactKeyIsNotParameterAttributeUnableToDetermineCollectionToUpdate {
            get {
                return ResourceManager.GetString("ChannelContactKeyIsNotParameterAttributeUnableToDetermineCollectionToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Contact Key References Missing No SQL Database Definition.
        /// </summary>
        internal static string ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition {
            get {
                return ResourceManager.GetString("ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Does Not Re Subscribe.
        /// </summary>
        internal static string ChannelDoesNotReSubscribe {
            get {
                return ResourceManager.GetString("ChannelDoesNotReSubscribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Not Found.
        /// </summary>
        internal static string ChannelNotFound {
            get {
                return ResourceManager.GetString("ChannelNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collection Type Not Valid.
        /// </summary>
        internal static string CollectionTypeNotValid {
            get {
                return ResourceManager.GetString("CollectionTypeNotValid", resourceCulture);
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
        ///   Looks up a localized string similar to Content Management Connector Not Found.
        /// </summary>
        internal static string ContentManagementConnectorNotFound {
            get {
                return ResourceManager.GetString("ContentManagementConnectorNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Referenced By Attribute Cannot Be Found {0}.
        /// </summary>
        internal static string DatabaseReferencedByAttributeCannotBeFound {
            get {
                return ResourceManager.GetString("DatabaseReferencedByAttributeCannotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Folder Has Not Been Configured.
        /// </summary>
        internal static string ExternalFolderHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("ExternalFolderHasNotBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Alter Table.
        /// </summary>
        internal static string FailedToAlterTable {
            get {
                return ResourceManager.GetString("FailedToAlterTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File ID Does Not Match An Offer.
        /// </summary>
        internal static string FileIDDoesNotMatchAnOffer {
            get {
                return ResourceManager.GetString("FileIDDoesNotMatchAnOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Output Directory Configuration Property Could Not Be Found.
        /// </summary>
        internal static string FileOutputDirectoryConfigurationPropertyCouldNotBeFound {
            get {
                return ResourceManager.GetString("FileOutputDirectoryConfigurationPropertyCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Output Directory Configuration Property Could Not Be Found To Execute Storage Item Export Job.
        /// </summary>
        internal static string FileOutputDirectoryConfigurationPropertyCouldNotBeFoundToExecuteStorageItemExportJob {
            get {
                return ResourceManager.GetString("FileOutputDirectoryConfigurationPropertyCouldNotBeFoundToExecuteStorageItemExportJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item To Test Not Found.
        /// </summary>
        internal static string ItemToTestNotFound {
            get {
                return ResourceManager.GetString("ItemToTestNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List Not Found.
        /// </summary>
        internal static string ListNotFound {
            get {
                return ResourceManager.GetString("ListNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lookup Key Does Not Contain Reference To No SQL Definition.
        /// </summary>
        internal static string LookupKeyDoesNotContainReferenceToNoSQLDefinition {
            get {
                return ResourceManager.GetString("LookupKeyDoesNotContainReferenceToNoSQLDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Email Address Attribute Has Been Configured For This Channel Or Offer.
        /// </summary>
        internal static string NoEmailAddressAttributeHasBeenConfiguredForThisChannelOrOffer {
            get {
                return ResourceManager.GetString("NoEmailAddressAttributeHasBeenConfiguredForThisChannelOrOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Offer Content Found.
        /// </summary>
        internal static string NoOfferContentFound {
            get {
                return ResourceManager.GetString("NoOfferContentFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Recipient Number Attribute Has Been Configured For This Channel Or Offer.
        /// </summary>
        internal static string NoRecipientNumberAttributeHasBeenConfiguredForThisChannelOrOffer {
            get {
                return ResourceManager.GetString("NoRecipientNumberAttributeHasBeenConfiguredForThisChannelOrOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Results Available.
        /// </summary>
        internal static string NoResultsAvailable {
            get {
                return ResourceManager.GetString("NoResultsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No SQL Databases Do Not Support Refreshing Of Attribute Value Counts.
        /// </summary>
        internal static string NoSQLDatabasesDoNotSupportRefreshingOfAttributeValueCounts {
            get {
                return ResourceManager.GetString("NoSQLDatabasesDoNotSupportRefreshingOfAttributeValueCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No SQL Offer History Definition Not Found.
        /// </summary>
        internal static string NoSQLOfferHistoryDefinitionNotFound {
            get {
                return ResourceManager.GetString("NoSQLOfferHistoryDefinitionNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Workflow Command Handler Has Been Registered.
        /// </summary>
        internal static string NoWorkflowCommandHandlerHasBeenRegistered {
            get {
                return ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Not Found.
        /// </summary>
        internal static string OfferNotFound {
            get {
                return ResourceManager.GetString("OfferNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offer Template Not Found.
        /// </summary>
        internal static string OfferTemplateNotFound {
            get {
                return ResourceManager.GetString("OfferTemplateNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Key Is Null.
        /// </summary>
        internal static string ResolutionKeyIsNull {
            get {
                return ResourceManager.GetString("ResolutionKeyIsNull", resourceCulture);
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
        ///   Looks up a localized string similar to Unable To Located No SQL Definition Unqique Key Attribute.
        /// </summary>
        internal static string UnableToLocatedNoSQLDefinitionUnqiqueKeyAttribute {
            get {
                return ResourceManager.GetString("UnableToLocatedNoSQLDefinitionUnqiqueKeyAttribute", resourceCulture);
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
