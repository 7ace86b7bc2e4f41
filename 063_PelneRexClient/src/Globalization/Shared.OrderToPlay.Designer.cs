namespace PelneRex.Client.Globalization
{
    public partial class Shared
    {
        public static string Order => ResourceManager.GetString("Order", resourceCulture);

        public static string OrderBy => ResourceManager.GetString("OrderBy", resourceCulture);

        public static string OrderByDirectionWithColon => ResourceManager.GetString("OrderByDirectionWithColon", resourceCulture);

        public static string OrderByWithColon => ResourceManager.GetString("OrderByWithColon", resourceCulture);

        public static string OrderDataByOneOrMoreAttributesPriorToCappingBeingApplied => ResourceManager.GetString("OrderDataByOneOrMoreAttributesPriorToCappingBeingApplied", resourceCulture);

        public static string Orders => ResourceManager.GetString("Orders", resourceCulture);

        public static string OrdersWithParentheses => ResourceManager.GetString("OrdersWithParentheses", resourceCulture);

        public static string OrderTableByAttributeWithColon => ResourceManager.GetString("OrderTableByAttributeWithColon", resourceCulture);

        public static string Organization => ResourceManager.GetString("Organization", resourceCulture);

        public static string OrganizationCannotBeSavedDueToFollowingIssuesWithColon => ResourceManager.GetString("OrganizationCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);

        public static string OrganizationConfiguration => ResourceManager.GetString("OrganizationConfiguration", resourceCulture);

        public static string OrganizationHierarchiesAdministration => ResourceManager.GetString("OrganizationHierarchiesAdministration", resourceCulture);

        public static string OrganizationLinks => ResourceManager.GetString("OrganizationLinks", resourceCulture);

        public static string OrganizationValidation => ResourceManager.GetString("OrganizationValidation", resourceCulture);

        public static string Origin => ResourceManager.GetString("Origin", resourceCulture);

        public static string OriginalFilename => ResourceManager.GetString("OriginalFilename", resourceCulture);

        public static string OriginalName => ResourceManager.GetString("OriginalName", resourceCulture);

        public static string OriginalValue => ResourceManager.GetString("OriginalValue", resourceCulture);

        public static string OriginalxWithFormat => ResourceManager.GetString("OriginalxWithFormat", resourceCulture);

        public static string OrInUpperCase => ResourceManager.GetString("OrInUpperCase", resourceCulture);

        public static string OrMoreValuesWithFormat => ResourceManager.GetString("OrMoreValuesWithFormat", resourceCulture);

        public static string OrWithColon => ResourceManager.GetString("OrWithColon", resourceCulture);

        public static string Other => ResourceManager.GetString("Other", resourceCulture);

        public static string OtherWithParentheses => ResourceManager.GetString("OtherWithParentheses", resourceCulture);

        public static string Outbound => ResourceManager.GetString("Outbound", resourceCulture);

        public static string OutboundFilter => ResourceManager.GetString("OutboundFilter", resourceCulture);

        public static string OutboundFilterWithColon => ResourceManager.GetString("OutboundFilterWithColon", resourceCulture);

        public static string OutboundMessageList => ResourceManager.GetString("OutboundMessageList", resourceCulture);

        public static string OutboundMessageListDetails => ResourceManager.GetString("OutboundMessageListDetails", resourceCulture);

        public static string OutboundMessageOfferChannelConfiguration => ResourceManager.GetString("OutboundMessageOfferChannelConfiguration", resourceCulture);

        public static string OutboundMessageRules => ResourceManager.GetString("OutboundMessageRules", resourceCulture);

        public static string OutboundMessages => ResourceManager.GetString("OutboundMessages", resourceCulture);

        public static string OutboundOnly => ResourceManager.GetString("OutboundOnly", resourceCulture);

        public static string Output => ResourceManager.GetString("Output", resourceCulture);

        public static string OutputBands => ResourceManager.GetString("OutputBands", resourceCulture);

        public static string OutputConfiguration => ResourceManager.GetString("OutputConfiguration", resourceCulture);

        public static string OutputEvenlyDistributedRows => ResourceManager.GetString("OutputEvenlyDistributedRows", resourceCulture);

        public static string OutputFieldNameWithColon => ResourceManager.GetString("OutputFieldNameWithColon", resourceCulture);

        public static string OutputFieldWithColon => ResourceManager.GetString("OutputFieldWithColon", resourceCulture);

        public static string OutputInitialRows => ResourceManager.GetString("OutputInitialRows", resourceCulture);

        public static string OutputMetadata => ResourceManager.GetString("OutputMetadata", resourceCulture);

        public static string OutputMetadataOverridesWithFormat => ResourceManager.GetString("OutputMetadataOverridesWithFormat", resourceCulture);

        public static string OutputName => ResourceManager.GetString("OutputName", resourceCulture);

        public static string Outputs => ResourceManager.GetString("Outputs", resourceCulture);

        public static string OutputSamplingWithColon => ResourceManager.GetString("OutputSamplingWithColon", resourceCulture);

        public static string OutputTableKeyFieldNameWithColon => ResourceManager.GetString("OutputTableKeyFieldNameWithColon", resourceCulture);

        public static string OutputTableResultFieldNameWithColon => ResourceManager.GetString("OutputTableResultFieldNameWithColon", resourceCulture);

        public static string OutputTableResultFieldTypeWithColon => ResourceManager.GetString("OutputTableResultFieldTypeWithColon", resourceCulture);

        public static string Over3MonthsAgo => ResourceManager.GetString("Over3MonthsAgo", resourceCulture);

        public static string Over6MonthsAgo => ResourceManager.GetString("Over6MonthsAgo", resourceCulture);

        public static string OverallVolumeCapWithColon => ResourceManager.GetString("OverallVolumeCapWithColon", resourceCulture);

        public static string OverMonthAgo => ResourceManager.GetString("OverMonthAgo", resourceCulture);

        public static string OverMonthsAgoFormat => ResourceManager.GetString("OverMonthsAgoFormat", resourceCulture);

        public static string OverridableOptions => ResourceManager.GetString("OverridableOptions", resourceCulture);

        public static string Override => ResourceManager.GetString("Override", resourceCulture);

        public static string OverrideBccSettingsWithColon => ResourceManager.GetString("OverrideBccSettingsWithColon", resourceCulture);

        public static string OverrideDefaultContent => ResourceManager.GetString("OverrideDefaultContent", resourceCulture);

        public static string OverrideDefaultMetadataForDefaultCell => ResourceManager.GetString("OverrideDefaultMetadataForDefaultCell", resourceCulture);

        public static string OverrideDefaultMetadataForThisCell => ResourceManager.GetString("OverrideDefaultMetadataForThisCell", resourceCulture);

        public static string OverrideDefaults => ResourceManager.GetString("OverrideDefaults", resourceCulture);

        public static string OverrideFilenameFormatWithColon => ResourceManager.GetString("OverrideFilenameFormatWithColon", resourceCulture);

        public static string OverrideFulfillmentDefinitionsForThisNode => ResourceManager.GetString("OverrideFulfillmentDefinitionsForThisNode", resourceCulture);

        public static string OverrideHomePageDashboardWithColon => ResourceManager.GetString("OverrideHomePageDashboardWithColon", resourceCulture);

        public static string OverrideIconWithColon => ResourceManager.GetString("OverrideIconWithColon", resourceCulture);

        public static string OverrideImageSize => ResourceManager.GetString("OverrideImageSize", resourceCulture);

        public static string OverrideImageSizeWithColon => ResourceManager.GetString("OverrideImageSizeWithColon", resourceCulture);

        public static string OverrideMetadataAtActivityLevel => ResourceManager.GetString("OverrideMetadataAtActivityLevel", resourceCulture);

        public static string OverrideMetadataForSegmentWithColon => ResourceManager.GetString("OverrideMetadataForSegmentWithColon", resourceCulture);

        public static string OverrideMinimumThreadPoolSizeWithColon => ResourceManager.GetString("OverrideMinimumThreadPoolSizeWithColon", resourceCulture);

        public static string OverrideParameterBeingUsedAsSendAddress => ResourceManager.GetString("OverrideParameterBeingUsedAsSendAddress", resourceCulture);

        public static string OverridesChannelsBccSettings => ResourceManager.GetString("OverridesChannelsBccSettings", resourceCulture);

        public static string OverridesChannelsRecipientEmailAttribute => ResourceManager.GetString("OverridesChannelsRecipientEmailAttribute", resourceCulture);

        public static string OverridesDefaultNumberOfDaysAChannelFulfillmentActivityRemainsActive => ResourceManager.GetString("OverridesDefaultNumberOfDaysAChannelFulfillmentActivityRemainsActive", resourceCulture);

        public static string OverridesImageSizeWhenUsedHTMLContent => ResourceManager.GetString("OverridesImageSizeWhenUsedHTMLContent", resourceCulture);

        public static string OverridesWithFormat => ResourceManager.GetString("OverridesWithFormat", resourceCulture);

        public static string OverrideTablePrefix => ResourceManager.GetString("OverrideTablePrefix", resourceCulture);

        public static string OverrideTablePrefixWithColon => ResourceManager.GetString("OverrideTablePrefixWithColon", resourceCulture);

        public static string OverrideTemplateDateFormatWithColon => ResourceManager.GetString("OverrideTemplateDateFormatWithColon", resourceCulture);

        public static string OverrideTitleWithColon => ResourceManager.GetString("OverrideTitleWithColon", resourceCulture);

        public static string OverrideValue => ResourceManager.GetString("OverrideValue", resourceCulture);

        public static string OverrideWaterfallReportSettingsWithColon => ResourceManager.GetString("OverrideWaterfallReportSettingsWithColon", resourceCulture);

        public static string OverridexWithFormat => ResourceManager.GetString("OverridexWithFormat", resourceCulture);

        public static string Overview => ResourceManager.GetString("Overview", resourceCulture);

        public static string OverwriteExistingFile => ResourceManager.GetString("OverwriteExistingFile", resourceCulture);

        public static string OverwriteFile => ResourceManager.GetString("OverwriteFile", resourceCulture);

        public static string OverwriteFileReplacingItWithCurrentFile => ResourceManager.GetString("OverwriteFileReplacingItWithCurrentFile", resourceCulture);

        public static string OverYearAgo => ResourceManager.GetString("OverYearAgo", resourceCulture);

        public static string PaddingChar => ResourceManager.GetString("PaddingChar", resourceCulture);

        public static string Page => ResourceManager.GetString("Page", resourceCulture);

        public static string PageDefinition => ResourceManager.GetString("PageDefinition", resourceCulture);

        public static string PagedMemorySizeWithColon => ResourceManager.GetString("PagedMemorySizeWithColon", resourceCulture);

        public static string PagedPeakMemorySizeWithColon => ResourceManager.GetString("PagedPeakMemorySizeWithColon", resourceCulture);

        public static string PagedSystemMemorySizeWithColon => ResourceManager.GetString("PagedSystemMemorySizeWithColon", resourceCulture);

        public static string PageHitsDecisionCriterion => ResourceManager.GetString("PageHitsDecisionCriterion", resourceCulture);

        public static string PageLayout => ResourceManager.GetString("PageLayout", resourceCulture);

        public static string PageLayoutHasBeenApplied => ResourceManager.GetString("PageLayoutHasBeenApplied", resourceCulture);

        public static string PageLoaded => ResourceManager.GetString("PageLoaded", resourceCulture);

        public static string PageName => ResourceManager.GetString("PageName", resourceCulture);

        public static string PageNameWithColon => ResourceManager.GetString("PageNameWithColon", resourceCulture);

        public static string PagepartCouldNotBeLoaded => ResourceManager.GetString("PagepartCouldNotBeLoaded", resourceCulture);

        public static string PagePartPlugin => ResourceManager.GetString("PagePartPlugin", resourceCulture);

        public static string PagePreview => ResourceManager.GetString("PagePreview", resourceCulture);

        public static string Pages => ResourceManager.GetString("Pages", resourceCulture);

        public static string PageScripts => ResourceManager.GetString("PageScripts", resourceCulture);

        public static string PageVisit => ResourceManager.GetString("PageVisit", resourceCulture);

        public static string Palette => ResourceManager.GetString("Palette", resourceCulture);

        public static string PaletteWithColon => ResourceManager.GetString("PaletteWithColon", resourceCulture);

        public static string Paragraph => ResourceManager.GetString("Paragraph", resourceCulture);

        public static string Parameter => ResourceManager.GetString("Parameter", resourceCulture);

        public static string ParameterAttributeFolderWithColon => ResourceManager.GetString("ParameterAttributeFolderWithColon", resourceCulture);

        public static string ParameterAttributesCanOnlyBeAddedToDecisionRules => ResourceManager.GetString("ParameterAttributesCanOnlyBeAddedToDecisionRules", resourceCulture);

        public static string ParameterAttributesToBePersistedSeparatelyAlongsideQueueListenerResolutionRecords => ResourceManager.GetString("ParameterAttributesToBePersistedSeparatelyAlongsideQueueListenerResolutionRecords", resourceCulture);

        public static string ParameterAttributesUsedToDefineStructureOfQueueListenerResolutionTable => ResourceManager.GetString("ParameterAttributesUsedToDefineStructureOfQueueListenerResolutionTable", resourceCulture);

        public static string ParameterChoice => ResourceManager.GetString("ParameterChoice", resourceCulture);

        public static string ParameterName => ResourceManager.GetString("ParameterName", resourceCulture);

        public static string ParameterNameWithColon => ResourceManager.GetString("ParameterNameWithColon", resourceCulture);

        public static string Parameters => ResourceManager.GetString("Parameters", resourceCulture);

        public static string ParameterToCALMappingsWithColon => ResourceManager.GetString("ParameterToCALMappingsWithColon", resourceCulture);

        public static string ParameterValues => ResourceManager.GetString("ParameterValues", resourceCulture);

        public static string ParentBlockIsNotSupported => ResourceManager.GetString("ParentBlockIsNotSupported", resourceCulture);

        public static string Parentheses => ResourceManager.GetString("Parentheses", resourceCulture);

        public static string ParentWithColon => ResourceManager.GetString("ParentWithColon", resourceCulture);

        public static string ParsedFile => ResourceManager.GetString("ParsedFile", resourceCulture);

        public static string PartTitle => ResourceManager.GetString("PartTitle", resourceCulture);

        public static string Password => ResourceManager.GetString("Password", resourceCulture);

        public static string PasswordReset => ResourceManager.GetString("PasswordReset", resourceCulture);

        public static string PasswordResetEmailSent => ResourceManager.GetString("PasswordResetEmailSent", resourceCulture);

        public static string PasswordWithColon => ResourceManager.GetString("PasswordWithColon", resourceCulture);

        public static string Past28Days => ResourceManager.GetString("Past28Days", resourceCulture);

        public static string Past2Days => ResourceManager.GetString("Past2Days", resourceCulture);

        public static string Past7Days => ResourceManager.GetString("Past7Days", resourceCulture);

        public static string Paste => ResourceManager.GetString("Paste", resourceCulture);

        public static string PasteListItemsFromClipboard => ResourceManager.GetString("PasteListItemsFromClipboard", resourceCulture);

        public static string PasteListOfContactsFromClipboard => ResourceManager.GetString("PasteListOfContactsFromClipboard", resourceCulture);

        public static string PasteListValuesFromClipboard => ResourceManager.GetString("PasteListValuesFromClipboard", resourceCulture);

        public static string PasteNewListValuesFromClipboard => ResourceManager.GetString("PasteNewListValuesFromClipboard", resourceCulture);

        public static string PasteSpecial => ResourceManager.GetString("PasteSpecial", resourceCulture);

        public static string PasteTheContentsOfTheClipboard => ResourceManager.GetString("PasteTheContentsOfTheClipboard", resourceCulture);

        public static string PasteTheContentsOfTheClipboardConvertingAnyEmbeddedObjectTagsBackIntoStandardNORTALIATagsAndAddingAnyReferencesEmbeddedObjects => ResourceManager.GetString("PasteTheContentsOfTheClipboardConvertingAnyEmbeddedObjectTagsBackIntoStandardNORTALIATagsAndAd" +
                        "dingAnyReferencesEmbeddedObjects", resourceCulture);

        public static string PasteValuesFromClipboard => ResourceManager.GetString("PasteValuesFromClipboard", resourceCulture);

        public static string PathOfPelnerexDataManagementProjectRepository => ResourceManager.GetString("PathOfPelnerexDataManagementProjectRepository", resourceCulture);

        public static string PathOfTheListenerQueue => ResourceManager.GetString("PathOfTheListenerQueue", resourceCulture);

        public static string PathWithColon => ResourceManager.GetString("PathWithColon", resourceCulture);

        public static string PauseAudienceInstance => ResourceManager.GetString("PauseAudienceInstance", resourceCulture);

        public static string PauseBeforeStartWithColon => ResourceManager.GetString("PauseBeforeStartWithColon", resourceCulture);

        public static string PauseBeforeThisActivityCompletes => ResourceManager.GetString("PauseBeforeThisActivityCompletes", resourceCulture);

        public static string PauseBeforeThisActivityCompletesWithColon => ResourceManager.GetString("PauseBeforeThisActivityCompletesWithColon", resourceCulture);

        public static string PauseCurrentActivity => ResourceManager.GetString("PauseCurrentActivity", resourceCulture);

        public static string PauseCurrentAudienceInstance => ResourceManager.GetString("PauseCurrentAudienceInstance", resourceCulture);

        public static string PauseCurrentInstance => ResourceManager.GetString("PauseCurrentInstance", resourceCulture);

        public static string PauseCurrentInteractiveActivityInstance => ResourceManager.GetString("PauseCurrentInteractiveActivityInstance", resourceCulture);

        public static string PauseCurrentWorkflowInstance => ResourceManager.GetString("PauseCurrentWorkflowInstance", resourceCulture);

        public static string Paused => ResourceManager.GetString("Paused", resourceCulture);

        public static string PauseSelectedInteractionSWorkflowInstances => ResourceManager.GetString("PauseSelectedInteractionSWorkflowInstances", resourceCulture);

        public static string PauseSelectedWorkflowFoundationManager => ResourceManager.GetString("PauseSelectedWorkflowFoundationManager", resourceCulture);

        public static string PauseWorkflowInstance => ResourceManager.GetString("PauseWorkflowInstance", resourceCulture);

        public static string Pausing => ResourceManager.GetString("Pausing", resourceCulture);

        public static string Pentagon => ResourceManager.GetString("Pentagon", resourceCulture);

        public static string Percent => ResourceManager.GetString("Percent", resourceCulture);

        public static string Percentage => ResourceManager.GetString("Percentage", resourceCulture);

        public static string PercentageOfUniverseWithColon => ResourceManager.GetString("PercentageOfUniverseWithColon", resourceCulture);

        public static string PercentageWithColon => ResourceManager.GetString("PercentageWithColon", resourceCulture);

        public static string PercentCapitalP => ResourceManager.GetString("PercentCapitalP", resourceCulture);

        public static string PerformACompleteTableRefresh => ResourceManager.GetString("PerformACompleteTableRefresh", resourceCulture);

        public static string PerformanceMayBeImpacted => ResourceManager.GetString("PerformanceMayBeImpacted", resourceCulture);

        public static string PerformAnUpgradeOfTheNORTALIARealtimeAPIFilesOnTheLocalMachine => ResourceManager.GetString("PerformAnUpgradeOfTheNORTALIARealtimeAPIFilesOnTheLocalMachine", resourceCulture);

        public static string PerformConfigurationTasks => ResourceManager.GetString("PerformConfigurationTasks", resourceCulture);

        public static string PerformDeletesAndInsertRecords => ResourceManager.GetString("PerformDeletesAndInsertRecords", resourceCulture);

        public static string PerformInsertsAndUpdateExistingRecords => ResourceManager.GetString("PerformInsertsAndUpdateExistingRecords", resourceCulture);

        public static string PerformsAStringSearchAgainstAttribute => ResourceManager.GetString("PerformsAStringSearchAgainstAttribute", resourceCulture);

        public static string PerformsATranspromoFulfillment => ResourceManager.GetString("PerformsATranspromoFulfillment", resourceCulture);

        public static string PerformSingleCustomerViewSearch => ResourceManager.GetString("PerformSingleCustomerViewSearch", resourceCulture);

        public static string PerformStringSearch => ResourceManager.GetString("PerformStringSearch", resourceCulture);

        public static string Permission => ResourceManager.GetString("Permission", resourceCulture);

        public static string PermissionDenied => ResourceManager.GetString("PermissionDenied", resourceCulture);

        public static string PermissionName => ResourceManager.GetString("PermissionName", resourceCulture);

        public static string Permissions => ResourceManager.GetString("Permissions", resourceCulture);

        public static string PermissionsHaveBeenPropagatedSuccessfully => ResourceManager.GetString("PermissionsHaveBeenPropagatedSuccessfully", resourceCulture);

        public static string PermissionsWithEllipsis => ResourceManager.GetString("PermissionsWithEllipsis", resourceCulture);

        public static string Perpetual => ResourceManager.GetString("Perpetual", resourceCulture);

        public static string PersistedWithColon => ResourceManager.GetString("PersistedWithColon", resourceCulture);

        public static string PersistenceState => ResourceManager.GetString("PersistenceState", resourceCulture);

        public static string PersistenceStateWithColon => ResourceManager.GetString("PersistenceStateWithColon", resourceCulture);

        public static string PersistLookupHashwithQuestionMark => ResourceManager.GetString("PersistLookupHashwithQuestionMark", resourceCulture);

        public static string PictureProfileWithColon => ResourceManager.GetString("PictureProfileWithColon", resourceCulture);

        public static string PieChart => ResourceManager.GetString("PieChart", resourceCulture);

        public static string PinkSlice => ResourceManager.GetString("PinkSlice", resourceCulture);

        public static string Pipe => ResourceManager.GetString("Pipe", resourceCulture);

        public static string Pixels => ResourceManager.GetString("Pixels", resourceCulture);

        public static string Placeholder => ResourceManager.GetString("Placeholder", resourceCulture);

        public static string PlaceholderAttributeFolderWithColon => ResourceManager.GetString("PlaceholderAttributeFolderWithColon", resourceCulture);

        public static string PlaceholderAudienceWillBeAddedToYourInteraction => ResourceManager.GetString("PlaceholderAudienceWillBeAddedToYourInteraction", resourceCulture);

        public static string PlaceholderofferWillBeAddedToYourInteraction => ResourceManager.GetString("PlaceholderofferWillBeAddedToYourInteraction", resourceCulture);

        public static string Placeholders => ResourceManager.GetString("Placeholders", resourceCulture);

        public static string PlaceholderTextWithColon => ResourceManager.GetString("PlaceholderTextWithColon", resourceCulture);

        public static string PlainTextEmailContent => ResourceManager.GetString("PlainTextEmailContent", resourceCulture);

        public static string Plan => ResourceManager.GetString("Plan", resourceCulture);

        public static string PlanActive => ResourceManager.GetString("PlanActive", resourceCulture);

        public static string PlanAdded => ResourceManager.GetString("PlanAdded", resourceCulture);

        public static string PlanAggregate => ResourceManager.GetString("PlanAggregate", resourceCulture);

        public static string PlanAndInteractionMetricsAreCurrentlyBeingOverriddenAtThisNode => ResourceManager.GetString("PlanAndInteractionMetricsAreCurrentlyBeingOverriddenAtThisNode", resourceCulture);

        public static string PlanDefault => ResourceManager.GetString("PlanDefault", resourceCulture);

        public static string PlanExecutionStatus => ResourceManager.GetString("PlanExecutionStatus", resourceCulture);

        public static string PlanInteractionSummary => ResourceManager.GetString("PlanInteractionSummary", resourceCulture);

        public static string PlanMetricsAreCurrentlyBeingOverriddenAtThisNode => ResourceManager.GetString("PlanMetricsAreCurrentlyBeingOverriddenAtThisNode", resourceCulture);

        public static string Planning => ResourceManager.GetString("Planning", resourceCulture);

        public static string PlanningDateRange => ResourceManager.GetString("PlanningDateRange", resourceCulture);

        public static string PlanningMetricList => ResourceManager.GetString("PlanningMetricList", resourceCulture);

        public static string PlanResults => ResourceManager.GetString("PlanResults", resourceCulture);

        public static string PlansAndInteractionsBothDirectlyAndIndirectlyLinkedToSelectedNodesWillBeDisplayed => ResourceManager.GetString("PlansAndInteractionsBothDirectlyAndIndirectlyLinkedToSelectedNodesWillBeDisplayed", resourceCulture);

        public static string PlanSavedWithFormat => ResourceManager.GetString("PlanSavedWithFormat", resourceCulture);

        public static string PlanSchedule => ResourceManager.GetString("PlanSchedule", resourceCulture);

        public static string PlanScheduledActivitiesAcrossTime => ResourceManager.GetString("PlanScheduledActivitiesAcrossTime", resourceCulture);

        public static string PlayAudienceInstance => ResourceManager.GetString("PlayAudienceInstance", resourceCulture);

        public static string PlayCurrentActivity => ResourceManager.GetString("PlayCurrentActivity", resourceCulture);

        public static string PlayCurrentAudienceInstance => ResourceManager.GetString("PlayCurrentAudienceInstance", resourceCulture);

        public static string PlayCurrentInstance => ResourceManager.GetString("PlayCurrentInstance", resourceCulture);
    }
}
