namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow", typeof(Dataflow).Assembly);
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
        ///   Looks up a localized string similar to Attribute Already Exists.
        /// </summary>
        internal static string AttributeAlreadyExists {
            get {
                return ResourceManager.GetString("AttributeAlreadyExists", resourceCulture);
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
        ///   Looks up a localized string similar to Audience Definition Channel Table Found Make Sure Services Running With Sufficient Permission Create Tables Data Warehouse.
        /// </summary>
        internal static string AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse {
            get {
                return ResourceManager.GetString("AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Event Table Found Make Sure Services Running With Sufficient Permission Create Tables Data Warehouse.
        /// </summary>
        internal static string AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse {
            get {
                return ResourceManager.GetString("AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Is Missing Meta Table Reference.
        /// </summary>
        internal static string AudienceDefinitionIsMissingMetaTableReference {
            get {
                return ResourceManager.GetString("AudienceDefinitionIsMissingMetaTableReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Is Missing Offer History Table Reference.
        /// </summary>
        internal static string AudienceDefinitionIsMissingOfferHistoryTableReference {
            get {
                return ResourceManager.GetString("AudienceDefinitionIsMissingOfferHistoryTableReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Is Missing Resolution Key Reference.
        /// </summary>
        internal static string AudienceDefinitionIsMissingResolutionKeyReference {
            get {
                return ResourceManager.GetString("AudienceDefinitionIsMissingResolutionKeyReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Is Missing Resolution Level Reference.
        /// </summary>
        internal static string AudienceDefinitionIsMissingResolutionLevelReference {
            get {
                return ResourceManager.GetString("AudienceDefinitionIsMissingResolutionLevelReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Is Not Valid.
        /// </summary>
        internal static string AudienceDefinitionIsNotValid {
            get {
                return ResourceManager.GetString("AudienceDefinitionIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Offer History Meta Table Found Make Sure Services Running With Sufficient Permission Create Tables Data Warehouse.
        /// </summary>
        internal static string AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse {
            get {
                return ResourceManager.GetString("AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Definition Offer History Table Found Make Sure Services Running With Sufficient Permission Create Tables Data Warehouse.
        /// </summary>
        internal static string AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse {
            get {
                return ResourceManager.GetString("AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Must Saved Before Executing.
        /// </summary>
        internal static string AudienceMustSavedBeforeExecuting {
            get {
                return ResourceManager.GetString("AudienceMustSavedBeforeExecuting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Segment Dimension Already Exists.
        /// </summary>
        internal static string AudienceSegmentDimensionAlreadyExists {
            get {
                return ResourceManager.GetString("AudienceSegmentDimensionAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audience Snapshot Cannot Be Found.
        /// </summary>
        internal static string AudienceSnapshotCannotBeFound {
            get {
                return ResourceManager.GetString("AudienceSnapshotCannotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Availability Test Detected An Issue Please Resolve Before Re Executing.
        /// </summary>
        internal static string ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting {
            get {
                return ResourceManager.GetString("ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedding This Audience Will Cause Circular Reference.
        /// </summary>
        internal static string EmbeddingThisAudienceWillCauseCircularReference {
            get {
                return ResourceManager.GetString("EmbeddingThisAudienceWillCauseCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedding This Cell List Will Cause Circular Reference.
        /// </summary>
        internal static string EmbeddingThisCellListWillCauseCircularReference {
            get {
                return ResourceManager.GetString("EmbeddingThisCellListWillCauseCircularReference", resourceCulture);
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
        ///   Looks up a localized string similar to Input Sample Not Found.
        /// </summary>
        internal static string InputSampleNotFound {
            get {
                return ResourceManager.GetString("InputSampleNotFound", resourceCulture);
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
        ///   Looks up a localized string similar to Join Not Found Between {0} {1}.
        /// </summary>
        internal static string JoinNotFoundBetween {
            get {
                return ResourceManager.GetString("JoinNotFoundBetween", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key Does Not Exist In Table And No Other Join Is Specified Between {0} {1} {2}.
        /// </summary>
        internal static string KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween {
            get {
                return ResourceManager.GetString("KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing Page0 Is Not Currently Published Link Will Valid {0}.
        /// </summary>
        internal static string LandingPage0IsNotCurrentlyPublishedLinkWillValid {
            get {
                return ResourceManager.GetString("LandingPage0IsNotCurrentlyPublishedLinkWillValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landing Page Referenced In Link Has Not Been Published.
        /// </summary>
        internal static string LandingPageReferencedInLinkHasNotBeenPublished {
            get {
                return ResourceManager.GetString("LandingPageReferencedInLinkHasNotBeenPublished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List Details Are Missing.
        /// </summary>
        internal static string MessageListDetailsAreMissing {
            get {
                return ResourceManager.GetString("MessageListDetailsAreMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List Has Been Disabled To Use Latest Version Must Be Re Activated In Message List Tracker.
        /// </summary>
        internal static string MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker {
            get {
                return ResourceManager.GetString("MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List Has Not Been Enabled.
        /// </summary>
        internal static string MessageListHasNotBeenEnabled {
            get {
                return ResourceManager.GetString("MessageListHasNotBeenEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Approved Version Of Message List Could Be Found.
        /// </summary>
        internal static string NoApprovedVersionOfMessageListCouldBeFound {
            get {
                return ResourceManager.GetString("NoApprovedVersionOfMessageListCouldBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Approved Version Of Offer Has Been Found.
        /// </summary>
        internal static string NoApprovedVersionOfOfferHasBeenFound {
            get {
                return ResourceManager.GetString("NoApprovedVersionOfOfferHasBeenFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Cross Database Join Found Between {0} {1}.
        /// </summary>
        internal static string NoCrossDatabaseJoinFoundBetween {
            get {
                return ResourceManager.GetString("NoCrossDatabaseJoinFoundBetween", resourceCulture);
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
        ///   Looks up a localized string similar to No Join Found Between {0} {1}.
        /// </summary>
        internal static string NoJoinFoundBetween {
            get {
                return ResourceManager.GetString("NoJoinFoundBetween", resourceCulture);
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
        ///   Looks up a localized string similar to No Seeds Exist In Selected Seed Group.
        /// </summary>
        internal static string NoSeedsExistInSelectedSeedGroup {
            get {
                return ResourceManager.GetString("NoSeedsExistInSelectedSeedGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outbound Message Lists Are Only Supported On Relation Database Audiences.
        /// </summary>
        internal static string OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences {
            get {
                return ResourceManager.GetString("OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Cannot Be Found In Campaign Table.
        /// </summary>
        internal static string ResolutionCannotBeFoundInCampaignTable {
            get {
                return ResourceManager.GetString("ResolutionCannotBeFoundInCampaignTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Key Was Not Found In Audience Definition {0} {1}.
        /// </summary>
        internal static string ResolutionKeyWasNotFoundInAudienceDefinition {
            get {
                return ResourceManager.GetString("ResolutionKeyWasNotFoundInAudienceDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Table Database Key Is Missing From Audience Definition.
        /// </summary>
        internal static string ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition {
            get {
                return ResourceManager.GetString("ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Table No Longer Exists {0}.
        /// </summary>
        internal static string ResolutionTableNoLongerExists {
            get {
                return ResourceManager.GetString("ResolutionTableNoLongerExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution Table Primary Key Is Missing From Audience Definition.
        /// </summary>
        internal static string ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition {
            get {
                return ResourceManager.GetString("ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Input Audience Will Cause Circular Reference.
        /// </summary>
        internal static string ThisInputAudienceWillCauseCircularReference {
            get {
                return ResourceManager.GetString("ThisInputAudienceWillCauseCircularReference", resourceCulture);
            }
        }
    }
}
