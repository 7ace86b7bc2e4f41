namespace PelneRex.Shared.Validation.Globalization {
    internal partial class ValidationIssue {
        
        /// <summary>
        ///   Looks up a localized string similar to The offer history meta table must be 54 characters or less in length..
        /// </summary>
        internal static string OfferHistoryMetaTableMustBeCharactersOrLess {
            get {
                return ResourceManager.GetString("OfferHistoryMetaTableMustBeCharactersOrLess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer history meta table name is blank..
        /// </summary>
        internal static string OfferHistoryMetaTableNameIsBlank {
            get {
                return ResourceManager.GetString("OfferHistoryMetaTableNameIsBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer history meta table starts with a numeric value..
        /// </summary>
        internal static string OfferHistoryMetaTableStartsWithANumericValue {
            get {
                return ResourceManager.GetString("OfferHistoryMetaTableStartsWithANumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer history table contains illegal characters like spaces. Please note that the value must not contain any spaces and start with a letter of the alphabet. Other characters like hyphen or symbols are also not permitted..
        /// </summary>
        internal static string OfferHistoryTableContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("OfferHistoryTableContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer history table must be 62 characters or less in length..
        /// </summary>
        internal static string OfferHistoryTableMustBeCharactersOrLess {
            get {
                return ResourceManager.GetString("OfferHistoryTableMustBeCharactersOrLess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer history table name is blank..
        /// </summary>
        internal static string OfferHistoryTableNameIsBlank {
            get {
                return ResourceManager.GetString("OfferHistoryTableNameIsBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer history table starts with a numeric value..
        /// </summary>
        internal static string OfferHistoryTableStartsWithANumericValue {
            get {
                return ResourceManager.GetString("OfferHistoryTableStartsWithANumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer {0} is a template and cannot be used directly in a Broadcast Activity..
        /// </summary>
        internal static string OfferIsATemplateAndCannotBeUsedDirectlyInABroadcastActivityWithFormat {
            get {
                return ResourceManager.GetString("OfferIsATemplateAndCannotBeUsedDirectlyInABroadcastActivityWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer is a template and cannot be used directly in an Offer Activity (in &quot;Actions&quot;, &quot;Message to Workflow&quot;). Offer types must be used directly as the offer in Cross Channel Offer Activities..
        /// </summary>
        internal static string OfferIsATemplateAndCannotBeUsedDirectlyInAnOfferActivity {
            get {
                return ResourceManager.GetString("OfferIsATemplateAndCannotBeUsedDirectlyInAnOfferActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The offer {0} is a template and cannot be used directly within a message list..
        /// </summary>
        internal static string OfferIsATemplateAndCannotBeUsedDirectlyWithinAMessageListWithFormat {
            get {
                return ResourceManager.GetString("OfferIsATemplateAndCannotBeUsedDirectlyWithinAMessageListWithFormat", resourceCulture);
            }
        }

        internal static string OneOreMoreWordExclusionIsNotConfiguredWithValue {
            get {
                return ResourceManager.GetString("OneOreMoreWordExclusionIsNotConfiguredWithValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to one or more of the additional goal measurements requires a link to be configured. Please enter a link for the additional goal measurement or select a webform. Alternatively, you can choose to delete the rows that you entered..
        /// </summary>
        internal static string OneOrMoreAdditionalGoalMeasurementsRequiresALink {
            get {
                return ResourceManager.GetString("OneOrMoreAdditionalGoalMeasurementsRequiresALink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the additional goal measurements requires a web form to be configured. Please enter a web form for the additional goal measurement or enter a link. Alternatively, you can choose to delete the rows that you entered..
        /// </summary>
        internal static string OneOrMoreAdditionalGoalMeasurementsRequiresAWebForm {
            get {
                return ResourceManager.GetString("OneOrMoreAdditionalGoalMeasurementsRequiresAWebForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the additional goal measurements requires a web form or a link to be configured. Please enter a web form or a link for the additional goal measurement. Alternatively, you can choose to delete the rows that you entered..
        /// </summary>
        internal static string OneOrMoreAdditionalGoalMeasurementsRequiresLink {
            get {
                return ResourceManager.GetString("OneOrMoreAdditionalGoalMeasurementsRequiresLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the additional goal measurements has a name that is more than 100 characters in length. Please shorten the goal measurement name..
        /// </summary>
        internal static string OneOrMoreAdditionalGoalsHaveANameMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("OneOrMoreAdditionalGoalsHaveANameMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the additional goal measurements requires a goal name to be configured. Please enter a goal name for the additional goal measurement. Alternatively, you can choose to delete the rows that you entered..
        /// </summary>
        internal static string OneOrMoreAdditionalGoalsRequireAGoalNameToBeConfigured {
            get {
                return ResourceManager.GetString("OneOrMoreAdditionalGoalsRequireAGoalNameToBeConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more blank &lt;style&gt; or &lt;script&gt; elements have been added to the HTML. &lt;i&gt;Start&lt;/i&gt; tags are not matched correctly with &lt;i&gt;end&lt;/i&gt; tags..
        /// </summary>
        internal static string OneOrMoreBlankHtmlStyleOrScriptElementsHaveBeenAdded {
            get {
                return ResourceManager.GetString("OneOrMoreBlankHtmlStyleOrScriptElementsHaveBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the attributes specified is from a different database to the resolution level..
        /// </summary>
        internal static string OneOrMoreOfAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel {
            get {
                return ResourceManager.GetString("OneOrMoreOfAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the queries has no attribute assigned. Please assign one attribute to each query..
        /// </summary>
        internal static string OneOrMoreOfQueryAttributesHasNoAttributeAssigned {
            get {
                return ResourceManager.GetString("OneOrMoreOfQueryAttributesHasNoAttributeAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the queries attributes specified does not belong to the specified document database definition..
        /// </summary>
        internal static string OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the query attributes specified has a data type that is not supported or does not generate values..
        /// </summary>
        internal static string OneOrMoreOfQueryAttributesSpecifiedHasDataTypeThatIsNotSupportedOrDoesNotGenerateValues {
            get {
                return ResourceManager.GetString("OneOrMoreOfQueryAttributesSpecifiedHasDataTypeThatIsNotSupportedOrDoesNotGenerateValue" +
                        "s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the additional cache entries is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheAdditionalCacheEntriesIsMissingValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheAdditionalCacheEntriesIsMissingValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the additional key entries is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheAdditionalKeyEntriesIsMissingValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheAdditionalKeyEntriesIsMissingValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Cassandra cache provider settings is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the CosmosDB cache provider settings is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the couchbase cache provider settings is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the identity parameter entries is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheIdentityParametersEntriesIsMissingValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheIdentityParametersEntriesIsMissingValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the additional alternative name entries is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheMasterKeyAlternativeNameEntriesIsMissingValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheMasterKeyAlternativeNameEntriesIsMissingValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the MemoryDB Redis cache provider settings is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the mongodb cache provider settings is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the NCache cache provider settings is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the parameter to CAL mapping entries is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheParameterToCALMappingEntriesIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheParameterToCALMappingEntriesIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Query Attributes specified is from a different database to the resolution level..
        /// </summary>
        internal static string OneOrMoreOfTheQueryAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheQueryAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Realtime Recommendation items has a Lookup that is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheRealtimeRecommendationItemsHasALookupThatIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeRecommendationItemsHasALookupThatIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Realtime Recommendation items has a Profile-based Lookup that is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheRealtimeRecommendationItemsHasAProfileBasedLookupThatIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeRecommendationItemsHasAProfileBasedLookupThatIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Realtime Recommendation items has a Table-based Lookup entry that is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheRealtimeRecommendationItemsHasATableBasedLookupEntryThatIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeRecommendationItemsHasATableBasedLookupEntryThatIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Realtime Recommendation items is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheRealtimeRecommendationItemsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeRecommendationItemsIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Realtime Recommendation items is missing a value for Recommendation..
        /// </summary>
        internal static string OneOrMoreOfTheRealtimeRecommendationItemsIsMissingAValueForRecommendation {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeRecommendationItemsIsMissingAValueForRecommendation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the Row, Column, or Hidden attributes specified does not belong to the specified document database definition..
        /// </summary>
        internal static string OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocument" +
                        "DatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the SAP HANA cache provider settings is missing a value..
        /// </summary>
        internal static string OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the query fields has either no display name or no query field name..
        /// </summary>
        internal static string OneOrMoreQueryFieldsHaveEitherNoDisplayNameOrNoQueryFieldName {
            get {
                return ResourceManager.GetString("OneOrMoreQueryFieldsHaveEitherNoDisplayNameOrNoQueryFieldName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only a database column attribute may be used as a lookup key..
        /// </summary>
        internal static string OnlyADatabaseColumnAttributeMayBeUsedAsALookupKey {
            get {
                return ResourceManager.GetString("OnlyADatabaseColumnAttributeMayBeUsedAsALookupKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only attributes from the data warehouse can be used as a cell list dimension..
        /// </summary>
        internal static string OnlyAttributesFromTheDataWarehouseCanBeUsedAsACellListDimension {
            get {
                return ResourceManager.GetString("OnlyAttributesFromTheDataWarehouseCanBeUsedAsACellListDimension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only attributes from the same anonymous database as the resolution level can be used in the export template..
        /// </summary>
        internal static string OnlyAttributesFromTheSameAnonymousDatabaseAsTheResolutionLevelCanBeUsedInTheExportTemplate {
            get {
                return ResourceManager.GetString("OnlyAttributesFromTheSameAnonymousDatabaseAsTheResolutionLevelCanBeUsedInTheExportTemp" +
                        "late", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only attributes from the same anonymous database as the resolution level can be used to sort the export file..
        /// </summary>
        internal static string OnlyAttributesFromTheSameAnonymousDatabaseAsTheResolutionLevelCanBeUsedToSortTheExportFile {
            get {
                return ResourceManager.GetString("OnlyAttributesFromTheSameAnonymousDatabaseAsTheResolutionLevelCanBeUsedToSortTheExport" +
                        "File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only database column and/or SQL expression attributes can be used in a word cloud..
        /// </summary>
        internal static string OnlyDatabaseColumnAndSQLExpressionAttributesCanBeUsedInAWordCloud {
            get {
                return ResourceManager.GetString("OnlyDatabaseColumnAndSQLExpressionAttributesCanBeUsedInAWordCloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only digital assets that can be rendered in text and/or HTML content can be used..
        /// </summary>
        internal static string OnlyDigitalAssetsThatCanBeRenderedInTextAndOrHtmlContentCanBeUsed {
            get {
                return ResourceManager.GetString("OnlyDigitalAssetsThatCanBeRenderedInTextAndOrHtmlContentCanBeUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only digital assets that can be rendered in text and/or HTML content can be used within a dynamic asset..
        /// </summary>
        internal static string OnlyDigitalAssetsThatCanBeRenderedInTextAndOrHtmlContentCanBeUsedWithinADynamicAsset {
            get {
                return ResourceManager.GetString("OnlyDigitalAssetsThatCanBeRenderedInTextAndOrHtmlContentCanBeUsedWithinADynamicAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only dynamic content that is based on Realtime decisions can be selected as default content..
        /// </summary>
        internal static string OnlyDynamicContentThatIsBasedOnRealtimeDecisionsCanBeSelectedAsDefaultContent {
            get {
                return ResourceManager.GetString("OnlyDynamicContentThatIsBasedOnRealtimeDecisionsCanBeSelectedAsDefaultContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one content provider can be selected as the default export location..
        /// </summary>
        internal static string OnlyOneContentProviderCanBeSelectedAsTheDefaultExportLocation {
            get {
                return ResourceManager.GetString("OnlyOneContentProviderCanBeSelectedAsTheDefaultExportLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one content provider can be selected as the file export location..
        /// </summary>
        internal static string OnlyOneContentProviderCanBeSelectedAsTheFileExportLocation {
            get {
                return ResourceManager.GetString("OnlyOneContentProviderCanBeSelectedAsTheFileExportLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default content location can be configured..
        /// </summary>
        internal static string OnlyOneDefaultContentLocationCanBeConfigured {
            get {
                return ResourceManager.GetString("OnlyOneDefaultContentLocationCanBeConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default Customer View can be selected..
        /// </summary>
        internal static string OnlyOneDefaultCustomerViewCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultCustomerViewCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default document definition can be selected..
        /// </summary>
        internal static string OnlyOneDefaultDocumentDefinitionCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultDocumentDefinitionCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default FTP location can be selected..
        /// </summary>
        internal static string OnlyOneDefaultFTPLocationCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultFTPLocationCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default NoSQL offer history definition can be selected..
        /// </summary>
        internal static string OnlyOneDefaultNoSQLDBOfferHistoryDefinitionCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultNoSQLDBOfferHistoryDefinitionCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default NoSQLDB Offer History listener definition can be selected..
        /// </summary>
        internal static string OnlyOneDefaultNoSQLDBOfferHistoryListenerDefinitionCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultNoSQLDBOfferHistoryListenerDefinitionCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default queue listener audience definition can be selected..
        /// </summary>
        internal static string OnlyOneDefaultQueueListenerAudienceDefinitionCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultQueueListenerAudienceDefinitionCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default resolution level can be selected..
        /// </summary>
        internal static string OnlyOneDefaultResolutionLevelCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultResolutionLevelCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default SQL database definition can be selected..
        /// </summary>
        internal static string OnlyOneDefaultSQLDatabaseDefinitionCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultSQLDatabaseDefinitionCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one default standard audience definition can be selected..
        /// </summary>
        internal static string OnlyOneDefaultStandardAudienceDefinitionCanBeSelected {
            get {
                return ResourceManager.GetString("OnlyOneDefaultStandardAudienceDefinitionCanBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one location for reviewing offer content can be configured..
        /// </summary>
        internal static string OnlyOneLocationForReviewingOfferContentCanBeConfigured {
            get {
                return ResourceManager.GetString("OnlyOneLocationForReviewingOfferContentCanBeConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one may be used per landing page..
        /// </summary>
        internal static string OnlyOneMayBeUsedPerLandingPage {
            get {
                return ResourceManager.GetString("OnlyOneMayBeUsedPerLandingPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one Organization Hierarchy can be marked &apos;Overrideable&apos;..
        /// </summary>
        internal static string OnlyOneOrganizationHierarchyCanBeMarkedAsOverrideable {
            get {
                return ResourceManager.GetString("OnlyOneOrganizationHierarchyCanBeMarkedAsOverrideable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one queue provider can be used..
        /// </summary>
        internal static string OnlyOneQueueProviderCanBeUsed {
            get {
                return ResourceManager.GetString("OnlyOneQueueProviderCanBeUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only raw HTML can be used as an email template..
        /// </summary>
        internal static string OnlyRawHtmlCanBeUsedAsAnEmailTemplate {
            get {
                return ResourceManager.GetString("OnlyRawHtmlCanBeUsedAsAnEmailTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only resolution levels that references a table with a primary key can be used within an embedded audience..
        /// </summary>
        internal static string OnlyResolutionLevelsThatReferencesATableWithAPrimaryKeyCanBeUsedWithinAnEmbeddedAudience {
            get {
                return ResourceManager.GetString("OnlyResolutionLevelsThatReferencesATableWithAPrimaryKeyCanBeUsedWithinAnEmbeddedAudie" +
                        "nce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only selection rules with a data warehouse resolution can be used as a cell list dimension..
        /// </summary>
        internal static string OnlySelectionRulesWithADataWarehouseResolutionCanBeUsedAsACellListDimension {
            get {
                return ResourceManager.GetString("OnlySelectionRulesWithADataWarehouseResolutionCanBeUsedAsACellListDimension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only selections rules based on auxiliary databases can be used..
        /// </summary>
        internal static string OnlySelectionsRulesBasedOnAuxiliaryDatabasesCanBeUsed {
            get {
                return ResourceManager.GetString("OnlySelectionsRulesBasedOnAuxiliaryDatabasesCanBeUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only string attributes can be used in a word cloud..
        /// </summary>
        internal static string OnlyStringAttributesCanBeUsedInAWordCloud {
            get {
                return ResourceManager.GetString("OnlyStringAttributesCanBeUsedInAWordCloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only the equal to operator can be used with the mode choice type..
        /// </summary>
        internal static string OnlyTheEqualToOperatorCanBeUsedWithTheModeChoiceType {
            get {
                return ResourceManager.GetString("OnlyTheEqualToOperatorCanBeUsedWithTheModeChoiceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only the &apos;equal to&apos; or &apos;not equal to&apos; operators can be used with parameters of this data type..
        /// </summary>
        internal static string OnlyTheEqualToOrNotEqualToOperatorsCanBeUsedWithParametersOfThisDataType {
            get {
                return ResourceManager.GetString("OnlyTheEqualToOrNotEqualToOperatorsCanBeUsedWithParametersOfThisDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operational database must reside on the local machine..
        /// </summary>
        internal static string OperationalDatabaseMustResideOnLocalMachine {
            get {
                return ResourceManager.GetString("OperationalDatabaseMustResideOnLocalMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password has not been entered..
        /// </summary>
        internal static string OperationalDatabasePasswordIsEmpty {
            get {
                return ResourceManager.GetString("OperationalDatabasePasswordIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operational database server name is empty..
        /// </summary>
        internal static string OperationalDatabaseServerNameIsEmpty {
            get {
                return ResourceManager.GetString("OperationalDatabaseServerNameIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The data folder for the operational SQL Server database has not been entered..
        /// </summary>
        internal static string OperationalDatabaseSQLServerDataFolderIsEmpty {
            get {
                return ResourceManager.GetString("OperationalDatabaseSQLServerDataFolderIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The username has not been entered..
        /// </summary>
        internal static string OperationalDatabaseUsernameIsEmpty {
            get {
                return ResourceManager.GetString("OperationalDatabaseUsernameIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more slot messages has not been provided with message value..
        /// </summary>
        internal static string OrMoreSlotMessagesHasNotBeenProvidedWithMessageValue {
            get {
                return ResourceManager.GetString("OrMoreSlotMessagesHasNotBeenProvidedWithMessageValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more slot messages has values that exceed 1000 characters..
        /// </summary>
        internal static string OrMoreSlotMessagesHaveValuesThatExceed1000Characters {
            get {
                return ResourceManager.GetString("OrMoreSlotMessagesHaveValuesThatExceed1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orphaned blocks still exist..
        /// </summary>
        internal static string OrphanedBlocksStillExist {
            get {
                return ResourceManager.GetString("OrphanedBlocksStillExist", resourceCulture);
            }
        }
        
        internal static string OtherDelimiterHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("OtherDelimiterHasNotBeenConfigured", resourceCulture);
            }
        }
        
        internal static string OtherDelimiterMustBeAMaximumOfOneCharacter {
            get {
                return ResourceManager.GetString("OtherDelimiterMustBeAMaximumOfOneCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output name(s) cannot be blank..
        /// </summary>
        internal static string OutputNameSCannotBeBlank {
            get {
                return ResourceManager.GetString("OutputNameSCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output name(s) must be a maximum of 100 characters in length..
        /// </summary>
        internal static string OutputNameSMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("OutputNameSMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page title is required. It is recommended the page title is a minimum of 60 character in length, with a maximum of 150 characters..
        /// </summary>
        internal static string PageTitleIsRequired {
            get {
                return ResourceManager.GetString("PageTitleIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter attributes cannot be used as row, column, or hidden attributes..
        /// </summary>
        internal static string ParameterAttributesCannotBeUsedAsRowColumnOrHiddenAttributes {
            get {
                return ResourceManager.GetString("ParameterAttributesCannotBeUsedAsRowColumnOrHiddenAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter attributes cannot be used with banding attributes..
        /// </summary>
        internal static string ParameterAttributesCannotBeUsedWithBandingAttributes {
            get {
                return ResourceManager.GetString("ParameterAttributesCannotBeUsedWithBandingAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The date must be greater or equal to {0}..
        /// </summary>
        internal static string ParameterDateMustBeGreaterOrEqualToDate {
            get {
                return ResourceManager.GetString("ParameterDateMustBeGreaterOrEqualToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default value has not been set..
        /// </summary>
        internal static string ParameterDefaultValueIsNotSet {
            get {
                return ResourceManager.GetString("ParameterDefaultValueIsNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parameter with the name &quot;{0}&quot; does not match any parameters in the dynamic content..
        /// </summary>
        internal static string ParameterDoesNotMatchEmbeddedContentWithFormat {
            get {
                return ResourceManager.GetString("ParameterDoesNotMatchEmbeddedContentWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parameter is expecting a date and can only be associated with parameter operators such as &quot;less than,  greater than&quot;, &quot;equal to&quot;, &quot;less than equal to&quot;, and &quot;greater than equal to&quot;..
        /// </summary>
        internal static string ParameterIsExpectingDateValue {
            get {
                return ResourceManager.GetString("ParameterIsExpectingDateValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parameter is expecting a numeric value and can only be associated with parameter operators such as &quot;less than,  greater than&quot;, &quot;equal to&quot;, &quot;less than equal to&quot;, and &quot;greater than equal to&quot;..
        /// </summary>
        internal static string ParameterIsExpectingNumericValue {
            get {
                return ResourceManager.GetString("ParameterIsExpectingNumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter name must be no more than 100 characters..
        /// </summary>
        internal static string ParameterNameMustBeNoMoreThan100Characters0 {
            get {
                return ResourceManager.GetString("ParameterNameMustBeNoMoreThan100Characters0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parentheses contain an invalid parameter with the format: &lt;{0} id=&quot;{{parameter unique id}}&quot;&gt;{{parameter name}}&lt;/{0}&gt;..
        /// </summary>
        internal static string ParameterParenthesesContainAnInvalidParameterWithFormat {
            get {
                return ResourceManager.GetString("ParameterParenthesesContainAnInvalidParameterWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parentheses do not contain a parameter id and parameter name..
        /// </summary>
        internal static string ParameterParenthesesDoNotContainAParameterIdAndName {
            get {
                return ResourceManager.GetString("ParameterParenthesesDoNotContainAParameterIdAndName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of the parameter to CAL mapping entries has a parameter name that is not unique..
        /// </summary>
        internal static string ParameterToCALMappingEntriesParameterNamesAreNotUnique {
            get {
                return ResourceManager.GetString("ParameterToCALMappingEntriesParameterNamesAreNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter value exceeds configured length..
        /// </summary>
        internal static string ParameterValueExceedsConfiguredLength {
            get {
                return ResourceManager.GetString("ParameterValueExceedsConfiguredLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The parentheses &quot;{0}&quot; contains no clauses..
        /// </summary>
        internal static string ParenthesesContainNoClauses {
            get {
                return ResourceManager.GetString("ParenthesesContainNoClauses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The percentage designed to be sampled exceeds 100 for some cells..
        /// </summary>
        internal static string PercentageSamplingExceeds100ForSomeCells {
            get {
                return ResourceManager.GetString("PercentageSamplingExceeds100ForSomeCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personalization is not supported in a landing page..
        /// </summary>
        internal static string PersonalizationIsNotSupportedInLandingPage {
            get {
                return ResourceManager.GetString("PersonalizationIsNotSupportedInLandingPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The pivot table contains at least one attribute type that is not supported..
        /// </summary>
        internal static string PivotTableContainsAtLeastOneAttributeTypeThatIsNotSupported {
            get {
                return ResourceManager.GetString("PivotTableContainsAtLeastOneAttributeTypeThatIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The plan end date is after the top parent plan end date..
        /// </summary>
        internal static string PlanEndDateIsAfterTheTopParentPlanEndDate {
            get {
                return ResourceManager.GetString("PlanEndDateIsAfterTheTopParentPlanEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan name must be a maximum of 100 characters..
        /// </summary>
        internal static string PlanNameMustBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("PlanNameMustBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan requires a name..
        /// </summary>
        internal static string PlanRequiresAName {
            get {
                return ResourceManager.GetString("PlanRequiresAName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The plan start date is before the top parent plan start date..
        /// </summary>
        internal static string PlanSStartDateIsBeforeTheTopParentPlanStartDate {
            get {
                return ResourceManager.GetString("PlanSStartDateIsBeforeTheTopParentPlanStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one attribute..
        /// </summary>
        internal static string PleaseAddAtLeastOneAttribute {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one attribute group..
        /// </summary>
        internal static string PleaseAddAtLeastOneAttributeGroup {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneAttributeGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one attribute to the table content..
        /// </summary>
        internal static string PleaseAddAtLeastOneAttributeToTheTableContent {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneAttributeToTheTableContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one cell..
        /// </summary>
        internal static string PleaseAddAtLeastOneCell {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one column..
        /// </summary>
        internal static string PleaseAddAtLeastOneColumn {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one decision criterion..
        /// </summary>
        internal static string PleaseAddAtLeastOneDecisionCriterion {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneDecisionCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one dimension..
        /// </summary>
        internal static string PleaseAddAtLeastOneDimension {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneDimension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one engagement group in the Response step..
        /// </summary>
        internal static string PleaseAddAtLeastOneEngagementGroup {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneEngagementGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one item to the list. You can opt to enter some free-form text into this field and also/alternatively use the annotated parameter buttons to the right..
        /// </summary>
        internal static string PleaseAddAtLeastOneItemToTheList {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneItemToTheList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one message..
        /// </summary>
        internal static string PleaseAddAtLeastOneMessage {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one message slot..
        /// </summary>
        internal static string PleaseAddAtLeastOneMessageSlot {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneMessageSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one rule to the rule group..
        /// </summary>
        internal static string PleaseAddAtLeastOneRuleToTheRuleGroup {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneRuleToTheRuleGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one string value. To proceed you can also use the annotated parameter buttons here..
        /// </summary>
        internal static string PleaseAddAtLeastOneStringValue {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneStringValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one table or attribute to the definition..
        /// </summary>
        internal static string PleaseAddAtLeastOneTableOrAttributeToTheDefinition {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneTableOrAttributeToTheDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add at least one weighted Realtime Decision..
        /// </summary>
        internal static string PleaseAddAtLeastOneWeightedRealtimeDecision {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneWeightedRealtimeDecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add items to the list..
        /// </summary>
        internal static string PleaseAddItemsToTheList {
            get {
                return ResourceManager.GetString("PleaseAddItemsToTheList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add some values to filter by or use Manual mode..
        /// </summary>
        internal static string PleaseAddSomeValuesToFilterBy {
            get {
                return ResourceManager.GetString("PleaseAddSomeValuesToFilterBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add the connection configuration details..
        /// </summary>
        internal static string PleaseAddTheConnectionConfigurationDetails {
            get {
                return ResourceManager.GetString("PleaseAddTheConnectionConfigurationDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose a model project..
        /// </summary>
        internal static string PleaseChooseAModelProject {
            get {
                return ResourceManager.GetString("PleaseChooseAModelProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose an attribute..
        /// </summary>
        internal static string PleaseChooseAnAttribute {
            get {
                return ResourceManager.GetString("PleaseChooseAnAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose an attribute list..
        /// </summary>
        internal static string PleaseChooseAnAttributeList {
            get {
                return ResourceManager.GetString("PleaseChooseAnAttributeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose an attributes list..
        /// </summary>
        internal static string PleaseChooseAnAttributesList {
            get {
                return ResourceManager.GetString("PleaseChooseAnAttributesList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose Realtime Cache Offer..
        /// </summary>
        internal static string PleaseChooseRealtimeCacheOffer {
            get {
                return ResourceManager.GetString("PleaseChooseRealtimeCacheOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose selection rule..
        /// </summary>
        internal static string PleaseChooseSelectionRule {
            get {
                return ResourceManager.GetString("PleaseChooseSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure a channel..
        /// </summary>
        internal static string PleaseConfigureAChannel {
            get {
                return ResourceManager.GetString("PleaseConfigureAChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure a channel supported by the Data Transfer Activity..
        /// </summary>
        internal static string PleaseConfigureAChannelSupportedByTheDataTransferActivity {
            get {
                return ResourceManager.GetString("PleaseConfigureAChannelSupportedByTheDataTransferActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure a document database definition..
        /// </summary>
        internal static string PleaseConfigureADocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("PleaseConfigureADocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure aggregation table..
        /// </summary>
        internal static string PleaseConfigureAggregationTable {
            get {
                return ResourceManager.GetString("PleaseConfigureAggregationTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure an external content folder to cache the image files..
        /// </summary>
        internal static string PleaseConfigureAnExternalContentFolderToCacheTheImageFiles {
            get {
                return ResourceManager.GetString("PleaseConfigureAnExternalContentFolderToCacheTheImageFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure an external folder for publishing the image content..
        /// </summary>
        internal static string PleaseConfigureAnExternalFolderForPublishingTheImageContent {
            get {
                return ResourceManager.GetString("PleaseConfigureAnExternalFolderForPublishingTheImageContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure an offer that supports the selected channel..
        /// </summary>
        internal static string PleaseConfigureAnOfferThatSupportsTheSelectedChannel {
            get {
                return ResourceManager.GetString("PleaseConfigureAnOfferThatSupportsTheSelectedChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure appropriate list assets with a digital asset..
        /// </summary>
        internal static string PleaseConfigureAppropriateListAssetsWithADigitalAsset {
            get {
                return ResourceManager.GetString("PleaseConfigureAppropriateListAssetsWithADigitalAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure a resolution level..
        /// </summary>
        internal static string PleaseConfigureAResolutionLevel {
            get {
                return ResourceManager.GetString("PleaseConfigureAResolutionLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure a resolution level for this embedded audience..
        /// </summary>
        internal static string PleaseConfigureAResolutionLevelForThisEmbeddedAudience {
            get {
                return ResourceManager.GetString("PleaseConfigureAResolutionLevelForThisEmbeddedAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure a state to use to select the winning offer.\n\nConfigure with actions like &lt;b&gt;&lt;a href=&quot;{0}&quot; target=&quot;_blank&quot; rel=&quot;noopener&quot;&gt;Mark Winning Offer&lt;/a&gt;&lt;/b&gt; and &lt;b&gt;&lt;a href=&quot;{1}&quot; target=&quot;_blank&quot; rel=&quot;noopener&quot;&gt;Mark Losing Offer&lt;/a&gt;&lt;/b&gt;..
        /// </summary>
        internal static string PleaseConfigureAStateToUseToSelectTheWinningOfferWithFormat {
            get {
                return ResourceManager.GetString("PleaseConfigureAStateToUseToSelectTheWinningOfferWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please configure at least one decision attribute..
        /// </summary>
        internal static string PleaseConfigureAtLeastOneDecisionAttribute {
            get {
                return ResourceManager.GetString("PleaseConfigureAtLeastOneDecisionAttribute", resourceCulture);
            }
        }
    }
}
