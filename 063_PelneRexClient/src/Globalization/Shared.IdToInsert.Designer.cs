namespace PelneRex.Client.Globalization
{
    using System;

    public partial class Shared
    {
        public static string IdWithColon
        {
            get
            {
                return ResourceManager.GetString("IdWithColon", resourceCulture);
            }
        }

        public static string IdWithFormat
        {
            get
            {
                return ResourceManager.GetString("IdWithFormat", resourceCulture);
            }
        }

        public static string IfALabelColumnIsNotSuppliedSelectedValueColumnWillBeDisplayed
        {
            get
            {
                return ResourceManager.GetString("IfALabelColumnIsNotSuppliedSelectedValueColumnWillBeDisplayed", resourceCulture);
            }
        }

        public static string IfCheckedActivityWillFailIfAnIssueIsEncounteredCopyingOutputFileToAnFtpSiteOrExternalContentProvider
        {
            get
            {
                return ResourceManager.GetString("IfCheckedActivityWillFailIfAnIssueIsEncounteredCopyingOutputFileToAnFtpSiteOrExternalContentProvider", resourceCulture);
            }
        }

        public static string IfCheckedAllFilterBlocksInAudiencesWillBeExecutedIndependentlyUsingSeparateTemporaryTablesForEach
        {
            get
            {
                return ResourceManager.GetString("IfCheckedAllFilterBlocksInAudiencesWillBeExecutedIndependentlyUsingSeparateTemporaryTablesForEach", resourceCulture);
            }
        }

        public static string IfCheckedAndExportTemplateContainsCrossResolutionAttributesMultipleRowsPerResolutionKeyAllowed
        {
            get
            {
                return ResourceManager.GetString("IfCheckedAndExportTemplateContainsCrossResolutionAttributesMultipleRowsPerResolutionKeyAllowed", resourceCulture);
            }
        }

        public static string IfCheckedASampleFileWillNotBeProducedAtChannelExecution
        {
            get
            {
                return ResourceManager.GetString("IfCheckedASampleFileWillNotBeProducedAtChannelExecution", resourceCulture);
            }
        }

        public static string IfCheckedASummaryFileWillNotBeProducedAtChannelExecution
        {
            get
            {
                return ResourceManager.GetString("IfCheckedASummaryFileWillNotBeProducedAtChannelExecution", resourceCulture);
            }
        }

        public static string IfCheckedAWaterfallReportWillBeCreatedDuringproductionAudienceExecutionDisplayingDropOffCountsForEachAudienceBlock
        {
            get
            {
                return ResourceManager.GetString("IfCheckedAWaterfallReportWillBeCreatedDuringproductionAudienceExecutionDisplayingDropOffCountsForEachAudienceBlock", resourceCulture);
            }
        }

        public static string IfCheckedAWaterfallReportWillBeCreatedDuringTestAudienceExecutionDisplayingDropOffCountsForEachAudienceBlock
        {
            get
            {
                return ResourceManager.GetString("IfCheckedAWaterfallReportWillBeCreatedDuringTestAudienceExecutionDisplayingDropOffCountsForEachAudienceBlock", resourceCulture);
            }
        }

        public static string IfCheckedCachedAttributeListWillAlwaysBeFetchedFromDatabaseAndNotPersistedInCache
        {
            get
            {
                return ResourceManager.GetString("IfCheckedCachedAttributeListWillAlwaysBeFetchedFromDatabaseAndNotPersistedInCache", resourceCulture);
            }
        }

        public static string IfCheckedCachedAttributeListWillBePersistedAsATableWithinCache
        {
            get
            {
                return ResourceManager.GetString("IfCheckedCachedAttributeListWillBePersistedAsATableWithinCache", resourceCulture);
            }
        }

        public static string IfCheckedExclusionConfusionAndSiblingSelectionWarningsNotShown
        {
            get
            {
                return ResourceManager.GetString("IfCheckedExclusionConfusionAndSiblingSelectionWarningsNotShown", resourceCulture);
            }
        }

        public static string IfCheckedExtractFileWillBeCompressedAfterExporting
        {
            get
            {
                return ResourceManager.GetString("IfCheckedExtractFileWillBeCompressedAfterExporting", resourceCulture);
            }
        }

        public static string IfCheckedHashtagsWithinLinksWillBeMovedToEndOfUrl
        {
            get
            {
                return ResourceManager.GetString("IfCheckedHashtagsWithinLinksWillBeMovedToEndOfUrl", resourceCulture);
            }
        }

        public static string IfCheckedQueriesThatSelectAttributesForFulfillmentContentWillBeExecutedInTestMode
        {
            get
            {
                return ResourceManager.GetString("IfCheckedQueriesThatSelectAttributesForFulfillmentContentWillBeExecutedInTestMode", resourceCulture);
            }
        }

        public static string IfCheckedRealtimeEventsWillBePresentedInEventTimeline
        {
            get
            {
                return ResourceManager.GetString("IfCheckedRealtimeEventsWillBePresentedInEventTimeline", resourceCulture);
            }
        }

        public static string IfCheckedShowResultsForOnlySelectedChannelElseResultsForAllChannelsOfThatType
        {
            get
            {
                return ResourceManager.GetString("IfCheckedShowResultsForOnlySelectedChannelElseResultsForAllChannelsOfThatType", resourceCulture);
            }
        }

        public static string IfCheckedTemporaryTablesGeneratedDuringAudienceExecutionWillBeRetainedForAuditPurposes
        {
            get
            {
                return ResourceManager.GetString("IfCheckedTemporaryTablesGeneratedDuringAudienceExecutionWillBeRetainedForAuditPurposes", resourceCulture);
            }
        }

        public static string IfCheckedThisActivityWillNeedToBeManuallyResumed
        {
            get
            {
                return ResourceManager.GetString("IfCheckedThisActivityWillNeedToBeManuallyResumed", resourceCulture);
            }
        }

        public static string IfDataWarehousePleaseConfirmDefaultschemaSettingIsCorrectAndSynchronizeCatalogToViewTablesAndColumnsHere
        {
            get
            {
                return ResourceManager.GetString("IfDataWarehousePleaseConfirmDefaultschemaSettingIsCorrectAndSynchronizeCatalogToViewTablesAndColumnsHere", resourceCulture);
            }
        }

        public static string IfDetailsYouProvidedAreValidAnEmailWillBeSentToYourConfirmedEmailAddressContainingALinkToResetYourPassword
        {
            get
            {
                return ResourceManager.GetString("IfDetailsYouProvidedAreValidAnEmailWillBeSentToYourConfirmedEmailAddressContainingALinkToResetYourPassword", resourceCulture);
            }
        }

        public static string IfPublishingToAWebPublishSiteSpecifyLocationToWhichToPublishThisRealtimeDynamicAsset
        {
            get
            {
                return ResourceManager.GetString("IfPublishingToAWebPublishSiteSpecifyLocationToWhichToPublishThisRealtimeDynamicAsset", resourceCulture);
            }
        }

        public static string IfSelectedVisitorIsRedirectedToALandingPageAfterFormSubmission
        {
            get
            {
                return ResourceManager.GetString("IfSelectedVisitorIsRedirectedToALandingPageAfterFormSubmission", resourceCulture);
            }
        }

        public static string IfSuppliedAnyActivityThatSelectsMoreThanTheTargetedThresholdWillPauseAndSendAnAlert
        {
            get
            {
                return ResourceManager.GetString("IfSuppliedAnyActivityThatSelectsMoreThanTheTargetedThresholdWillPauseAndSendAnAlert", resourceCulture);
            }
        }

        public static string IfThereIsAProblemWithTheInteractionItWillNotStartAutomatically
        {
            get
            {
                return ResourceManager.GetString("IfThereIsAProblemWithTheInteractionItWillNotStartAutomatically", resourceCulture);
            }
        }

        public static string IfThisIsSelectedFirstSwitchWillAlwaysBeSelectedWheneverAPlanIsViewedSoResultsAreAutomaticallyLoaded
        {
            get
            {
                return ResourceManager.GetString("IfThisIsSelectedFirstSwitchWillAlwaysBeSelectedWheneverAPlanIsViewedSoResultsAreAutomaticallyLoaded", resourceCulture);
            }
        }

        public static string IfTrueAnyAttributesReferencedInOfferexportWillBeAppendedToAuditExportTemplate
        {
            get
            {
                return ResourceManager.GetString("IfTrueAnyAttributesReferencedInOfferexportWillBeAppendedToAuditExportTemplate", resourceCulture);
            }
        }

        public static string IfWebOfferIsToBeusedInAnExternalWebSiteWithColon
        {
            get
            {
                return ResourceManager.GetString("IfWebOfferIsToBeusedInAnExternalWebSiteWithColon", resourceCulture);
            }
        }

        public static string IfWebOfferIsToBeusedInAPelnerexInteractionLandingPageWithColon
        {
            get
            {
                return ResourceManager.GetString("IfWebOfferIsToBeusedInAPelnerexInteractionLandingPageWithColon", resourceCulture);
            }
        }

        public static string IfYouChoseNotToSaveInteractionYouWillNeedToSaveItBeforeExecution
        {
            get
            {
                return ResourceManager.GetString("IfYouChoseNotToSaveInteractionYouWillNeedToSaveItBeforeExecution", resourceCulture);
            }
        }

        public static string IfYouWantAdditionalExportAttributesThemHereDraggingDroppingThemFromToolbox
        {
            get
            {
                return ResourceManager.GetString("IfYouWantAdditionalExportAttributesThemHereDraggingDroppingThemFromToolbox", resourceCulture);
            }
        }

        public static string IfYouWantEvenMorePersonalizationYouCanCreateOrUseAnExistingDashboardToCompletelyChangeLayoutAndContentOfYourHomePage
        {
            get
            {
                return ResourceManager.GetString("IfYouWantEvenMorePersonalizationYouCanCreateOrUseAnExistingDashboardToCompletelyChangeLayoutAndContentOfYourHomePage", resourceCulture);
            }
        }

        public static string IfYouWantToAddAdditionalExportAttributesAddThemHereByDraggingAndDroppingThemFromToolboxOnLeft
        {
            get
            {
                return ResourceManager.GetString("IfYouWantToAddAdditionalExportAttributesAddThemHereByDraggingAndDroppingThemFromToolboxOnLeft", resourceCulture);
            }
        }

        public static string IISHostNameWithColon
        {
            get
            {
                return ResourceManager.GetString("IISHostNameWithColon", resourceCulture);
            }
        }

        public static string Image
        {
            get
            {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }

        public static string ImageAsset
        {
            get
            {
                return ResourceManager.GetString("ImageAsset", resourceCulture);
            }
        }

        public static string ImageAssetsOnly
        {
            get
            {
                return ResourceManager.GetString("ImageAssetsOnly", resourceCulture);
            }
        }

        public static string ImageCopiedToClipboard
        {
            get
            {
                return ResourceManager.GetString("ImageCopiedToClipboard", resourceCulture);
            }
        }

        public static string Imagedigitalassetdesignerpage
        {
            get
            {
                return ResourceManager.GetString("Imagedigitalassetdesignerpage", resourceCulture);
            }
        }

        public static string ImageFile
        {
            get
            {
                return ResourceManager.GetString("ImageFile", resourceCulture);
            }
        }

        public static string ImageFiles
        {
            get
            {
                return ResourceManager.GetString("ImageFiles", resourceCulture);
            }
        }

        public static string ImageFilesJpgJpegGifPngBmpJpgJpegGifPngBmpTifftextFileshtmlFilesHtmlHtmHtmlHtmzipFilesZipZipallFiles
        {
            get
            {
                return ResourceManager.GetString("ImageFilesJpgJpegGifPngBmpJpgJpegGifPngBmpTifftextFileshtmlFilesHtmlHtmHtmlHtmzipFilesZipZipallFiles", resourceCulture);
            }
        }

        public static string ImageHeightInPixels
        {
            get
            {
                return ResourceManager.GetString("ImageHeightInPixels", resourceCulture);
            }
        }

        public static string ImageHeightWithColon
        {
            get
            {
                return ResourceManager.GetString("ImageHeightWithColon", resourceCulture);
            }
        }

        public static string ImageNotAvailable
        {
            get
            {
                return ResourceManager.GetString("ImageNotAvailable", resourceCulture);
            }
        }

        public static string ImageOfCurrentAnalysisPanelCopiedToClipboard
        {
            get
            {
                return ResourceManager.GetString("ImageOfCurrentAnalysisPanelCopiedToClipboard", resourceCulture);
            }
        }

        public static string ImagesCannotBeDirectlyPasted
        {
            get
            {
                return ResourceManager.GetString("ImagesCannotBeDirectlyPasted", resourceCulture);
            }
        }

        public static string ImageSizeOptionsWithColon
        {
            get
            {
                return ResourceManager.GetString("ImageSizeOptionsWithColon", resourceCulture);
            }
        }

        public static string ImageSizeWithColon
        {
            get
            {
                return ResourceManager.GetString("ImageSizeWithColon", resourceCulture);
            }
        }

        public static string ImagesLargerThan800pxWideOr600pxTall
        {
            get
            {
                return ResourceManager.GetString("ImagesLargerThan800pxWideOr600pxTall", resourceCulture);
            }
        }

        public static string ImagesMayNotBeAvailableForAllNewsFeedsOrArticlesWithinNewsFeed
        {
            get
            {
                return ResourceManager.GetString("ImagesMayNotBeAvailableForAllNewsFeedsOrArticlesWithinNewsFeed", resourceCulture);
            }
        }

        public static string ImagesOfAnySize
        {
            get
            {
                return ResourceManager.GetString("ImagesOfAnySize", resourceCulture);
            }
        }

        public static string ImagesWithAreaSizeBetween400pxBy300pxAnd800pxBy600px
        {
            get
            {
                return ResourceManager.GetString("ImagesWithAreaSizeBetween400pxBy300pxAnd800pxBy600px", resourceCulture);
            }
        }

        public static string ImagesWithAreaSizeSmallerThan400pxBy300px
        {
            get
            {
                return ResourceManager.GetString("ImagesWithAreaSizeSmallerThan400pxBy300px", resourceCulture);
            }
        }

        public static string ImageUrlAddress
        {
            get
            {
                return ResourceManager.GetString("ImageUrlAddress", resourceCulture);
            }
        }

        public static string ImageUsedToIdentifyResolutionLevel
        {
            get
            {
                return ResourceManager.GetString("ImageUsedToIdentifyResolutionLevel", resourceCulture);
            }
        }

        public static string ImageWidthInPixels
        {
            get
            {
                return ResourceManager.GetString("ImageWidthInPixels", resourceCulture);
            }
        }

        public static string ImageWidthWithColon
        {
            get
            {
                return ResourceManager.GetString("ImageWidthWithColon", resourceCulture);
            }
        }

        public static string ImageWithColon
        {
            get
            {
                return ResourceManager.GetString("ImageWithColon", resourceCulture);
            }
        }

        public static string IMGTag
        {
            get
            {
                return ResourceManager.GetString("IMGTag", resourceCulture);
            }
        }

        public static string Import
        {
            get
            {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }

        public static string ImportAndExport
        {
            get
            {
                return ResourceManager.GetString("ImportAndExport", resourceCulture);
            }
        }

        public static string ImportAndExportConfigurationCollections
        {
            get
            {
                return ResourceManager.GetString("ImportAndExportConfigurationCollections", resourceCulture);
            }
        }

        public static string ImportDigitalAssetFilesWithEllipsis
        {
            get
            {
                return ResourceManager.GetString("ImportDigitalAssetFilesWithEllipsis", resourceCulture);
            }
        }

        public static string ImportDigitalAssets
        {
            get
            {
                return ResourceManager.GetString("ImportDigitalAssets", resourceCulture);
            }
        }

        public static string ImportDigitalAssetsWithEllipsis
        {
            get
            {
                return ResourceManager.GetString("ImportDigitalAssetsWithEllipsis", resourceCulture);
            }
        }

        public static string ImportFiles
        {
            get
            {
                return ResourceManager.GetString("ImportFiles", resourceCulture);
            }
        }

        public static string ImportFilesFromTextFiles
        {
            get
            {
                return ResourceManager.GetString("ImportFilesFromTextFiles", resourceCulture);
            }
        }

        public static string ImportFilesIntoFileSystemWithFormat
        {
            get
            {
                return ResourceManager.GetString("ImportFilesIntoFileSystemWithFormat", resourceCulture);
            }
        }

        public static string ImportFilesWithEllipsis
        {
            get
            {
                return ResourceManager.GetString("ImportFilesWithEllipsis", resourceCulture);
            }
        }

        public static string ImportFilesWithFormat
        {
            get
            {
                return ResourceManager.GetString("ImportFilesWithFormat", resourceCulture);
            }
        }

        public static string ImportFtpLocationWithColon
        {
            get
            {
                return ResourceManager.GetString("ImportFtpLocationWithColon", resourceCulture);
            }
        }

        public static string Importing
        {
            get
            {
                return ResourceManager.GetString("Importing", resourceCulture);
            }
        }

        public static string ImportingDigitalAssets
        {
            get
            {
                return ResourceManager.GetString("ImportingDigitalAssets", resourceCulture);
            }
        }

        public static string ImportingResultsFromExcel
        {
            get
            {
                return ResourceManager.GetString("ImportingResultsFromExcel", resourceCulture);
            }
        }

        public static string ImportResultsFromExcel
        {
            get
            {
                return ResourceManager.GetString("ImportResultsFromExcel", resourceCulture);
            }
        }

        public static string ImportSeeds
        {
            get
            {
                return ResourceManager.GetString("ImportSeeds", resourceCulture);
            }
        }

        public static string ImportsEmailStateInformationViaADataManagementFileImportJobInsteadOfUsingApiDirectly
        {
            get
            {
                return ResourceManager.GetString("ImportsEmailStateInformationViaADataManagementFileImportJobInsteadOfUsingApiDirectly", resourceCulture);
            }
        }

        public static string ImportTableSuffixWithColon
        {
            get
            {
                return ResourceManager.GetString("ImportTableSuffixWithColon", resourceCulture);
            }
        }

        public static string ImportViaFileWithColon
        {
            get
            {
                return ResourceManager.GetString("ImportViaFileWithColon", resourceCulture);
            }
        }

        public static string Impression
        {
            get
            {
                return ResourceManager.GetString("Impression", resourceCulture);
            }
        }

        public static string Impressions
        {
            get
            {
                return ResourceManager.GetString("Impressions", resourceCulture);
            }
        }

        public static string In
        {
            get
            {
                return ResourceManager.GetString("In", resourceCulture);
            }
        }

        public static string Inactive
        {
            get
            {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }

        public static string Inbound
        {
            get
            {
                return ResourceManager.GetString("Inbound", resourceCulture);
            }
        }

        public static string InboundFilter
        {
            get
            {
                return ResourceManager.GetString("InboundFilter", resourceCulture);
            }
        }

        public static string InboundFilterOptionalWithColon
        {
            get
            {
                return ResourceManager.GetString("InboundFilterOptionalWithColon", resourceCulture);
            }
        }

        public static string InboundFilterWithColon
        {
            get
            {
                return ResourceManager.GetString("InboundFilterWithColon", resourceCulture);
            }
        }

        public static string InboundMessageList
        {
            get
            {
                return ResourceManager.GetString("InboundMessageList", resourceCulture);
            }
        }

        public static string InboundMessageListDetails
        {
            get
            {
                return ResourceManager.GetString("InboundMessageListDetails", resourceCulture);
            }
        }

        public static string InboundMessageRules
        {
            get
            {
                return ResourceManager.GetString("InboundMessageRules", resourceCulture);
            }
        }

        public static string InboundMessages
        {
            get
            {
                return ResourceManager.GetString("InboundMessages", resourceCulture);
            }
        }

        public static string InboundMessageSlot
        {
            get
            {
                return ResourceManager.GetString("InboundMessageSlot", resourceCulture);
            }
        }

        public static string InboundOnly
        {
            get
            {
                return ResourceManager.GetString("InboundOnly", resourceCulture);
            }
        }

        public static string InboxDeliveryTestMayTakeALongTimeToRunHoweverYouMayContinueToWorkWhileItIsRunning
        {
            get
            {
                return ResourceManager.GetString("InboxDeliveryTestMayTakeALongTimeToRunHoweverYouMayContinueToWorkWhileItIsRunning", resourceCulture);
            }
        }

        public static string InboxPreviewDetails
        {
            get
            {
                return ResourceManager.GetString("InboxPreviewDetails", resourceCulture);
            }
        }

        public static string InboxPreviewOverview
        {
            get
            {
                return ResourceManager.GetString("InboxPreviewOverview", resourceCulture);
            }
        }

        public static string InboxPreviews
        {
            get
            {
                return ResourceManager.GetString("InboxPreviews", resourceCulture);
            }
        }

        public static string Include
        {
            get
            {
                return ResourceManager.GetString("Include", resourceCulture);
            }
        }

        public static string IncludeAttributesWithColon
        {
            get
            {
                return ResourceManager.GetString("IncludeAttributesWithColon", resourceCulture);
            }
        }

        public static string IncludeEveryoneSelectedByTheRule
        {
            get
            {
                return ResourceManager.GetString("IncludeEveryoneSelectedByTheRule", resourceCulture);
            }
        }

        public static string IncludeHeaderRow
        {
            get
            {
                return ResourceManager.GetString("IncludeHeaderRow", resourceCulture);
            }
        }

        public static string IncludeUniqueId
        {
            get
            {
                return ResourceManager.GetString("IncludeUniqueId", resourceCulture);
            }
        }

        public static string IncreaseIndent
        {
            get
            {
                return ResourceManager.GetString("IncreaseIndent", resourceCulture);
            }
        }

        public static string IncreaseTheFontSize
        {
            get
            {
                return ResourceManager.GetString("IncreaseTheFontSize", resourceCulture);
            }
        }

        public static string IncreaseTheIndentLevelOfTheParagraph
        {
            get
            {
                return ResourceManager.GetString("IncreaseTheIndentLevelOfTheParagraph", resourceCulture);
            }
        }

        public static string IndependentListsOfEitherMetadataOrParameterAttributes
        {
            get
            {
                return ResourceManager.GetString("IndependentListsOfEitherMetadataOrParameterAttributes", resourceCulture);
            }
        }

        public static string IndependentListsOfMetadataAttributes
        {
            get
            {
                return ResourceManager.GetString("IndependentListsOfMetadataAttributes", resourceCulture);
            }
        }

        public static string Index
        {
            get
            {
                return ResourceManager.GetString("Index", resourceCulture);
            }
        }

        public static string IndexPage
        {
            get
            {
                return ResourceManager.GetString("IndexPage", resourceCulture);
            }
        }

        public static string IndexPageHasNotBeenGenerated
        {
            get
            {
                return ResourceManager.GetString("IndexPageHasNotBeenGenerated", resourceCulture);
            }
        }

        public static string IndicatesIfAMasterNodeManagerIsCurrentLyRegisteredAsAvailableToAssignWork
        {
            get
            {
                return ResourceManager.GetString("IndicatesIfAMasterNodeManagerIsCurrentLyRegisteredAsAvailableToAssignWork", resourceCulture);
            }
        }

        public static string Indicator
        {
            get
            {
                return ResourceManager.GetString("Indicator", resourceCulture);
            }
        }

        public static string Indicators
        {
            get
            {
                return ResourceManager.GetString("Indicators", resourceCulture);
            }
        }

        public static string IndicatorsToChart
        {
            get
            {
                return ResourceManager.GetString("IndicatorsToChart", resourceCulture);
            }
        }

        public static string Individual
        {
            get
            {
                return ResourceManager.GetString("Individual", resourceCulture);
            }
        }

        public static string InFollowingNamedAudienceSegmentsWithColon
        {
            get
            {
                return ResourceManager.GetString("InFollowingNamedAudienceSegmentsWithColon", resourceCulture);
            }
        }

        public static string InFollowingNamedInteractionsWithColon
        {
            get
            {
                return ResourceManager.GetString("InFollowingNamedInteractionsWithColon", resourceCulture);
            }
        }

        public static string InfoOnly
        {
            get
            {
                return ResourceManager.GetString("InfoOnly", resourceCulture);
            }
        }

        public static string Information
        {
            get
            {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }

        public static string InformationWithColon
        {
            get
            {
                return ResourceManager.GetString("InformationWithColon", resourceCulture);
            }
        }

        public static string InformationWithFormat
        {
            get
            {
                return ResourceManager.GetString("InformationWithFormat", resourceCulture);
            }
        }

        public static string InfoTextWithColon
        {
            get
            {
                return ResourceManager.GetString("InfoTextWithColon", resourceCulture);
            }
        }

        public static string infoWithBrackets
        {
            get
            {
                return ResourceManager.GetString("infoWithBrackets", resourceCulture);
            }
        }

        public static string Inherited
        {
            get
            {
                return ResourceManager.GetString("Inherited", resourceCulture);
            }
        }

        public static string InheritOutputsFromAncestorActivityWithColon
        {
            get
            {
                return ResourceManager.GetString("InheritOutputsFromAncestorActivityWithColon", resourceCulture);
            }
        }

        public static string Initialized
        {
            get
            {
                return ResourceManager.GetString("Initialized", resourceCulture);
            }
        }

        public static string InitializedAt
        {
            get
            {
                return ResourceManager.GetString("InitializedAt", resourceCulture);
            }
        }

        public static string InitializedDate
        {
            get
            {
                return ResourceManager.GetString("InitializedDate", resourceCulture);
            }
        }

        public static string Initializing
        {
            get
            {
                return ResourceManager.GetString("Initializing", resourceCulture);
            }
        }

        public static string InitializingAudienceDefinitions
        {
            get
            {
                return ResourceManager.GetString("InitializingAudienceDefinitions", resourceCulture);
            }
        }

        public static string InitializingCachedAttributeLists
        {
            get
            {
                return ResourceManager.GetString("InitializingCachedAttributeLists", resourceCulture);
            }
        }

        public static string InitializingCascadeRuleDefinitions
        {
            get
            {
                return ResourceManager.GetString("InitializingCascadeRuleDefinitions", resourceCulture);
            }
        }

        public static string InitializingChannels
        {
            get
            {
                return ResourceManager.GetString("InitializingChannels", resourceCulture);
            }
        }

        public static string InitializingConfigurationValues
        {
            get
            {
                return ResourceManager.GetString("InitializingConfigurationValues", resourceCulture);
            }
        }

        public static string InitializingCustomerViews
        {
            get
            {
                return ResourceManager.GetString("InitializingCustomerViews", resourceCulture);
            }
        }

        public static string InitializingDatabaseKeys
        {
            get
            {
                return ResourceManager.GetString("InitializingDatabaseKeys", resourceCulture);
            }
        }

        public static string InitializingDatabaseTablescolumns
        {
            get
            {
                return ResourceManager.GetString("InitializingDatabaseTablescolumns", resourceCulture);
            }
        }

        public static string InitializingDataProcessProjects
        {
            get
            {
                return ResourceManager.GetString("InitializingDataProcessProjects", resourceCulture);
            }
        }

        public static string InitializingDesignerPlugins
        {
            get
            {
                return ResourceManager.GetString("InitializingDesignerPlugins", resourceCulture);
            }
        }

        public static string InitializingDocumentDatabaseDefinitions
        {
            get
            {
                return ResourceManager.GetString("InitializingDocumentDatabaseDefinitions", resourceCulture);
            }
        }

        public static string InitializingDocumentDatabaseDefinitionsProperCase
        {
            get
            {
                return ResourceManager.GetString("InitializingDocumentDatabaseDefinitionsProperCase", resourceCulture);
            }
        }

        public static string InitializingDocumentDefinitions
        {
            get
            {
                return ResourceManager.GetString("InitializingDocumentDefinitions", resourceCulture);
            }
        }

        public static string InitializingFolders
        {
            get
            {
                return ResourceManager.GetString("InitializingFolders", resourceCulture);
            }
        }

        public static string InitializingFtpLocations
        {
            get
            {
                return ResourceManager.GetString("InitializingFtpLocations", resourceCulture);
            }
        }

        public static string InitializingFulfillmentStateFlows
        {
            get
            {
                return ResourceManager.GetString("InitializingFulfillmentStateFlows", resourceCulture);
            }
        }

        public static string InitializingJoins
        {
            get
            {
                return ResourceManager.GetString("InitializingJoins", resourceCulture);
            }
        }

        public static string InitializingManagedLists
        {
            get
            {
                return ResourceManager.GetString("InitializingManagedLists", resourceCulture);
            }
        }

        public static string InitializingOrganizationDefinition
        {
            get
            {
                return ResourceManager.GetString("InitializingOrganizationDefinition", resourceCulture);
            }
        }

        public static string InitializingPlugins
        {
            get
            {
                return ResourceManager.GetString("InitializingPlugins", resourceCulture);
            }
        }

        public static string InitializingResolutionLevels
        {
            get
            {
                return ResourceManager.GetString("InitializingResolutionLevels", resourceCulture);
            }
        }

        public static string InitializingSeedGroups
        {
            get
            {
                return ResourceManager.GetString("InitializingSeedGroups", resourceCulture);
            }
        }

        public static string InitializingSQLDatabaseDefinitions
        {
            get
            {
                return ResourceManager.GetString("InitializingSQLDatabaseDefinitions", resourceCulture);
            }
        }

        public static string InitializingTableJoins
        {
            get
            {
                return ResourceManager.GetString("InitializingTableJoins", resourceCulture);
            }
        }

        public static string InitializingValueLists
        {
            get
            {
                return ResourceManager.GetString("InitializingValueLists", resourceCulture);
            }
        }

        public static string InitializingWebAdapters
        {
            get
            {
                return ResourceManager.GetString("InitializingWebAdapters", resourceCulture);
            }
        }

        public static string InitializingWebPublishSites
        {
            get
            {
                return ResourceManager.GetString("InitializingWebPublishSites", resourceCulture);
            }
        }

        public static string InitialNumberOfHoursDuringWhichRandomListAssetsWillBeServedAndTheirRelativeEffectivenessMeasured
        {
            get
            {
                return ResourceManager.GetString("InitialNumberOfHoursDuringWhichRandomListAssetsWillBeServedAndTheirRelativeEffectivenessMeasured", resourceCulture);
            }
        }

        public static string InitialSampleWithColon
        {
            get
            {
                return ResourceManager.GetString("InitialSampleWithColon", resourceCulture);
            }
        }

        public static string InitiatedBy
        {
            get
            {
                return ResourceManager.GetString("InitiatedBy", resourceCulture);
            }
        }

        public static string InitiatesAConnectivityTestJob
        {
            get
            {
                return ResourceManager.GetString("InitiatesAConnectivityTestJob", resourceCulture);
            }
        }

        public static string InitiatesCommunicationViaChannelWithFormat
        {
            get
            {
                return ResourceManager.GetString("InitiatesCommunicationViaChannelWithFormat", resourceCulture);
            }
        }

        public static string InitiatesContactWithOutboundFilterTargets
        {
            get
            {
                return ResourceManager.GetString("InitiatesContactWithOutboundFilterTargets", resourceCulture);
            }
        }

        public static string InitiateSendingOfAPreviouslyCreatedEmailOfferToAnIdentifiedAudience
        {
            get
            {
                return ResourceManager.GetString("InitiateSendingOfAPreviouslyCreatedEmailOfferToAnIdentifiedAudience", resourceCulture);
            }
        }

        public static string InitiatesTargetingAccordingToRecurrencePattern
        {
            get
            {
                return ResourceManager.GetString("InitiatesTargetingAccordingToRecurrencePattern", resourceCulture);
            }
        }

        public static string InitiatesTargetingInAccordanceWithDefinedSchedule
        {
            get
            {
                return ResourceManager.GetString("InitiatesTargetingInAccordanceWithDefinedSchedule", resourceCulture);
            }
        }

        public static string InLast
        {
            get
            {
                return ResourceManager.GetString("InLast", resourceCulture);
            }
        }

        public static string InLastWithColon
        {
            get
            {
                return ResourceManager.GetString("InLastWithColon", resourceCulture);
            }
        }

        public static string InnerException
        {
            get
            {
                return ResourceManager.GetString("InnerException", resourceCulture);
            }
        }

        public static string Input
        {
            get
            {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }

        public static string InputActivity
        {
            get
            {
                return ResourceManager.GetString("InputActivity", resourceCulture);
            }
        }

        public static string InputAudienceWithColon
        {
            get
            {
                return ResourceManager.GetString("InputAudienceWithColon", resourceCulture);
            }
        }

        public static string InputFilters
        {
            get
            {
                return ResourceManager.GetString("InputFilters", resourceCulture);
            }
        }

        public static string InputName
        {
            get
            {
                return ResourceManager.GetString("InputName", resourceCulture);
            }
        }

        public static string Inputs
        {
            get
            {
                return ResourceManager.GetString("Inputs", resourceCulture);
            }
        }

        public static string InputWorkflow
        {
            get
            {
                return ResourceManager.GetString("InputWorkflow", resourceCulture);
            }
        }

        public static string InputWorkflowOptional
        {
            get
            {
                return ResourceManager.GetString("InputWorkflowOptional", resourceCulture);
            }
        }

        public static string InReplyTo
        {
            get
            {
                return ResourceManager.GetString("InReplyTo", resourceCulture);
            }
        }

        public static string Insert
        {
            get
            {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }

        public static string Insert0WithFormat
        {
            get
            {
                return ResourceManager.GetString("Insert0WithFormat", resourceCulture);
            }
        }
    }
}
