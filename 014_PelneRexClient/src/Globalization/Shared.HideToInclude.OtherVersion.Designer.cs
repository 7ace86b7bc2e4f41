namespace PelneRex.Client.Globalization;


public partial class Shared
{
    public static string HideWaterfallCountsToMakeChangesToThisRule
    {
        get
        {
            return ResourceManager.GetString("HideWaterfallCountsToMakeChangesToThisRule", resourceCulture);
        }
    }

    public static string HideWebContentSlots
    {
        get
        {
            return ResourceManager.GetString("HideWebContentSlots", resourceCulture);
        }
    }

    public static string Hierarchies
    {
        get
        {
            return ResourceManager.GetString("Hierarchies", resourceCulture);
        }
    }

    public static string Hierarchy
    {
        get
        {
            return ResourceManager.GetString("Hierarchy", resourceCulture);
        }
    }

    public static string HierarchyConfigurationWithFormat
    {
        get
        {
            return ResourceManager.GetString("HierarchyConfigurationWithFormat", resourceCulture);
        }
    }

    public static string HierarchyExplorer
    {
        get
        {
            return ResourceManager.GetString("HierarchyExplorer", resourceCulture);
        }
    }

    public static string HierarchyNodeConfigurationWithFormat
    {
        get
        {
            return ResourceManager.GetString("HierarchyNodeConfigurationWithFormat", resourceCulture);
        }
    }

    public static string Highest
    {
        get
        {
            return ResourceManager.GetString("Highest", resourceCulture);
        }
    }

    public static string HintTextWithColon
    {
        get
        {
            return ResourceManager.GetString("HintTextWithColon", resourceCulture);
        }
    }

    public static string History
    {
        get
        {
            return ResourceManager.GetString("History", resourceCulture);
        }
    }

    public static string HistoryTable
    {
        get
        {
            return ResourceManager.GetString("HistoryTable", resourceCulture);
        }
    }

    public static string HistoryTableNameWithColon
    {
        get
        {
            return ResourceManager.GetString("HistoryTableNameWithColon", resourceCulture);
        }
    }

    public static string HistoryWithEllipsis
    {
        get
        {
            return ResourceManager.GetString("HistoryWithEllipsis", resourceCulture);
        }
    }

    public static string HistoryWithFormat
    {
        get
        {
            return ResourceManager.GetString("HistoryWithFormat", resourceCulture);
        }
    }

    public static string HoldoutGroupWithColon
    {
        get
        {
            return ResourceManager.GetString("HoldoutGroupWithColon", resourceCulture);
        }
    }

    public static string Home
    {
        get
        {
            return ResourceManager.GetString("Home", resourceCulture);
        }
    }

    public static string HomePageAndDashboardBackground
    {
        get
        {
            return ResourceManager.GetString("HomePageAndDashboardBackground", resourceCulture);
        }
    }

    public static string HorizontalBarChart
    {
        get
        {
            return ResourceManager.GetString("HorizontalBarChart", resourceCulture);
        }
    }

    public static string Host
    {
        get
        {
            return ResourceManager.GetString("Host", resourceCulture);
        }
    }

    public static string HostId
    {
        get
        {
            return ResourceManager.GetString("HostId", resourceCulture);
        }
    }

    public static string HostNameWithColon
    {
        get
        {
            return ResourceManager.GetString("HostNameWithColon", resourceCulture);
        }
    }

    public static string HostPortNumberWithColon
    {
        get
        {
            return ResourceManager.GetString("HostPortNumberWithColon", resourceCulture);
        }
    }

    public static string Hour
    {
        get
        {
            return ResourceManager.GetString("Hour", resourceCulture);
        }
    }

    public static string HourAgo
    {
        get
        {
            return ResourceManager.GetString("HourAgo", resourceCulture);
        }
    }

    public static string HourAgoLowerCase
    {
        get
        {
            return ResourceManager.GetString("HourAgoLowerCase", resourceCulture);
        }
    }

    public static string Hours
    {
        get
        {
            return ResourceManager.GetString("Hours", resourceCulture);
        }
    }

    public static string HoursAgo
    {
        get
        {
            return ResourceManager.GetString("HoursAgo", resourceCulture);
        }
    }

    public static string HoursAgoWithFormat
    {
        get
        {
            return ResourceManager.GetString("HoursAgoWithFormat", resourceCulture);
        }
    }

    public static string HoursWithFormat
    {
        get
        {
            return ResourceManager.GetString("HoursWithFormat", resourceCulture);
        }
    }

    public static string HoursWithParenthesis
    {
        get
        {
            return ResourceManager.GetString("HoursWithParenthesis", resourceCulture);
        }
    }

    public static string HourWithFormat
    {
        get
        {
            return ResourceManager.GetString("HourWithFormat", resourceCulture);
        }
    }

    public static string Household
    {
        get
        {
            return ResourceManager.GetString("Household", resourceCulture);
        }
    }

    public static string Housekeeper
    {
        get
        {
            return ResourceManager.GetString("Housekeeper", resourceCulture);
        }
    }

    public static string Housekeeping
    {
        get
        {
            return ResourceManager.GetString("Housekeeping", resourceCulture);
        }
    }

    public static string HousekeepingDetails
    {
        get
        {
            return ResourceManager.GetString("HousekeepingDetails", resourceCulture);
        }
    }

    public static string HousekeepingDetailsExportedSuccessfully
    {
        get
        {
            return ResourceManager.GetString("HousekeepingDetailsExportedSuccessfully", resourceCulture);
        }
    }

    public static string HousekeepingLog
    {
        get
        {
            return ResourceManager.GetString("HousekeepingLog", resourceCulture);
        }
    }

    public static string HoverHereToViewMoreInformation
    {
        get
        {
            return ResourceManager.GetString("HoverHereToViewMoreInformation", resourceCulture);
        }
    }

    public static string Html
    {
        get
        {
            return ResourceManager.GetString("Html", resourceCulture);
        }
    }

    public static string HTMLAndTextFiles
    {
        get
        {
            return ResourceManager.GetString("HTMLAndTextFiles", resourceCulture);
        }
    }

    public static string HtmlAsset
    {
        get
        {
            return ResourceManager.GetString("HtmlAsset", resourceCulture);
        }
    }

    public static string HtmlClassNameWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlClassNameWithColon", resourceCulture);
        }
    }

    public static string HtmlClassWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlClassWithColon", resourceCulture);
        }
    }

    public static string HtmlColumnStyle
    {
        get
        {
            return ResourceManager.GetString("HtmlColumnStyle", resourceCulture);
        }
    }

    public static string HtmlContent
    {
        get
        {
            return ResourceManager.GetString("HtmlContent", resourceCulture);
        }
    }

    public static string HtmlContentOverride
    {
        get
        {
            return ResourceManager.GetString("HtmlContentOverride", resourceCulture);
        }
    }

    public static string HtmlCopiedToClipboard
    {
        get
        {
            return ResourceManager.GetString("HtmlCopiedToClipboard", resourceCulture);
        }
    }

    public static string HtmlDataRowStyleWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlDataRowStyleWithColon", resourceCulture);
        }
    }

    public static string HtmlDigitAlassetDesignerPage
    {
        get
        {
            return ResourceManager.GetString("HtmlDigitAlassetDesignerPage", resourceCulture);
        }
    }

    public static string HtmldoctypeDeclaration
    {
        get
        {
            return ResourceManager.GetString("HtmldoctypeDeclaration", resourceCulture);
        }
    }

    public static string HtmlDocTypeWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlDocTypeWithColon", resourceCulture);
        }
    }

    public static string HtmlEmailContent
    {
        get
        {
            return ResourceManager.GetString("HtmlEmailContent", resourceCulture);
        }
    }

    public static string HtmlEmailPreview
    {
        get
        {
            return ResourceManager.GetString("HtmlEmailPreview", resourceCulture);
        }
    }

    public static string HtmlEmailPreviewParameters
    {
        get
        {
            return ResourceManager.GetString("HtmlEmailPreviewParameters", resourceCulture);
        }
    }

    public static string HtmlFiles
    {
        get
        {
            return ResourceManager.GetString("HtmlFiles", resourceCulture);
        }
    }

    public static string HtmlHeaderRowStyleWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlHeaderRowStyleWithColon", resourceCulture);
        }
    }

    public static string HtmlHeaderWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlHeaderWithColon", resourceCulture);
        }
    }

    public static string HtmlIdWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlIdWithColon", resourceCulture);
        }
    }

    public static string HtmlOnly
    {
        get
        {
            return ResourceManager.GetString("HtmlOnly", resourceCulture);
        }
    }

    public static string HtmlPreviewParameters
    {
        get
        {
            return ResourceManager.GetString("HtmlPreviewParameters", resourceCulture);
        }
    }

    public static string HtmlStyleExampleWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlStyleExampleWithColon", resourceCulture);
        }
    }

    public static string HtmlTableStyleWithColon
    {
        get
        {
            return ResourceManager.GetString("HtmlTableStyleWithColon", resourceCulture);
        }
    }

    public static string HtmlTemplate
    {
        get
        {
            return ResourceManager.GetString("HtmlTemplate", resourceCulture);
        }
    }

    public static string HtmlTemplateHasBeenRefreshed
    {
        get
        {
            return ResourceManager.GetString("HtmlTemplateHasBeenRefreshed", resourceCulture);
        }
    }

    public static string HtmlTemplateThumbnailsGenerated
    {
        get
        {
            return ResourceManager.GetString("HtmlTemplateThumbnailsGenerated", resourceCulture);
        }
    }

    public static string HTMLTemplateTitle
    {
        get
        {
            return ResourceManager.GetString("HTMLTemplateTitle", resourceCulture);
        }
    }

    public static string HtmlToInsertAtEndOfEachRowOfContent
    {
        get
        {
            return ResourceManager.GetString("HtmlToInsertAtEndOfEachRowOfContent", resourceCulture);
        }
    }

    public static string HtmlToInsertAtStartOfEachRowOfContent
    {
        get
        {
            return ResourceManager.GetString("HtmlToInsertAtStartOfEachRowOfContent", resourceCulture);
        }
    }

    public static string HttpPostjson
    {
        get
        {
            return ResourceManager.GetString("HttpPostjson", resourceCulture);
        }
    }

    public static string HvgOlderIphones
    {
        get
        {
            return ResourceManager.GetString("HvgOlderIphones", resourceCulture);
        }
    }

    public static string Hyperlink
    {
        get
        {
            return ResourceManager.GetString("Hyperlink", resourceCulture);
        }
    }

    public static string I
    {
        get
        {
            return ResourceManager.GetString("I", resourceCulture);
        }
    }

    public static string Icon
    {
        get
        {
            return ResourceManager.GetString("Icon", resourceCulture);
        }
    }

    public static string Icons
    {
        get
        {
            return ResourceManager.GetString("Icons", resourceCulture);
        }
    }

    public static string IconUrlWithColon
    {
        get
        {
            return ResourceManager.GetString("IconUrlWithColon", resourceCulture);
        }
    }

    public static string IconWithColon
    {
        get
        {
            return ResourceManager.GetString("IconWithColon", resourceCulture);
        }
    }

    public static string Id
    {
        get
        {
            return ResourceManager.GetString("Id", resourceCulture);
        }
    }

    public static string Identifier
    {
        get
        {
            return ResourceManager.GetString("Identifier", resourceCulture);
        }
    }

    public static string IdentifyAlistOfContactsAndCreateAnAudience
    {
        get
        {
            return ResourceManager.GetString("IdentifyAlistOfContactsAndCreateAnAudience", resourceCulture);
        }
    }

    public static string IdentityParametersWithColon
    {
        get
        {
            return ResourceManager.GetString("IdentityParametersWithColon", resourceCulture);
        }
    }

    public static string IDontKnowYetSoLetMeDecideLater
    {
        get
        {
            return ResourceManager.GetString("IDontKnowYetSoLetMeDecideLater", resourceCulture);
        }
    }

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
            return ResourceManager.GetString("IfCheckedActivityWillFailIfAnIssueIsEncounteredCopyingOutputFileToAnFtpSiteOrExternalC" +
                    "ontentProvider", resourceCulture);
        }
    }

    public static string IfCheckedAllFilterBlocksInAudiencesWillBeExecutedIndependentlyUsingSeparateTemporaryTablesForEach
    {
        get
        {
            return ResourceManager.GetString("IfCheckedAllFilterBlocksInAudiencesWillBeExecutedIndependentlyUsingSeparateTemporaryTa" +
                    "blesForEach", resourceCulture);
        }
    }

    public static string IfCheckedAndExportTemplateContainsCrossResolutionAttributesMultipleRowsPerResolutionKeyAllowed
    {
        get
        {
            return ResourceManager.GetString("IfCheckedAndExportTemplateContainsCrossResolutionAttributesMultipleRowsPerResolutionKe" +
                    "yAllowed", resourceCulture);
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
            return ResourceManager.GetString("IfCheckedAWaterfallReportWillBeCreatedDuringproductionAudienceExecutionDisplayingDropOf" +
                    "fCountsForEachAudienceBlock", resourceCulture);
        }
    }

    public static string IfCheckedAWaterfallReportWillBeCreatedDuringTestAudienceExecutionDisplayingDropOffCountsForEachAudienceBlock
    {
        get
        {
            return ResourceManager.GetString("IfCheckedAWaterfallReportWillBeCreatedDuringTestAudienceExecutionDisplayingDropOffCount" +
                    "sForEachAudienceBlock", resourceCulture);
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

    public static string IfCheckedDataWillBeWrittenToOfferHistoryTablesAtDataConnectorExecution
    {
        get
        {
            return ResourceManager.GetString("IfCheckedDataWillBeWrittenToOfferHistoryTablesAtDataConnectorExecution", resourceCulture);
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
            return ResourceManager.GetString("IfCheckedTemporaryTablesGeneratedDuringAudienceExecutionWillBeRetainedForAuditPurposes" +
                    "", resourceCulture);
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
            return ResourceManager.GetString("IfDataWarehousePleaseConfirmDefaultschemaSettingIsCorrectAndSynchronizeCatalogToViewTab" +
                    "lesAndColumnsHere", resourceCulture);
        }
    }

    public static string IfDetailsYouProvidedAreValidAnEmailWillBeSentToYourConfirmedEmailAddressContainingALinkToResetYourPassword
    {
        get
        {
            return ResourceManager.GetString("IfDetailsYouProvidedAreValidAnEmailWillBeSentToYourConfirmedEmailAddressContainingALinkT" +
                    "oResetYourPassword", resourceCulture);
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
            return ResourceManager.GetString("IfThisIsSelectedFirstSwitchWillAlwaysBeSelectedWheneverAPlanIsViewedSoResultsAreAutomat" +
                    "icallyLoaded", resourceCulture);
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
            return ResourceManager.GetString("IfYouWantEvenMorePersonalizationYouCanCreateOrUseAnExistingDashboardToCompletelyChangeL" +
                    "ayoutAndContentOfYourHomePage", resourceCulture);
        }
    }

    public static string IfYouWantToAddAdditionalExportAttributesAddThemHereByDraggingAndDroppingThemFromToolboxOnLeft
    {
        get
        {
            return ResourceManager.GetString("IfYouWantToAddAdditionalExportAttributesAddThemHereByDraggingAndDroppingThemFromToolbox" +
                    "OnLeft", resourceCulture);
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
            return ResourceManager.GetString("ImageFilesJpgJpegGifPngBmpJpgJpegGifPngBmpTifftextFileshtmlFilesHtmlHtmHtmlHtmzipFiles" +
                    "ZipZipallFiles", resourceCulture);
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

    public static string ImportStateDataTableNameWithColon
    {
        get
        {
            return ResourceManager.GetString("ImportStateDataTableNameWithColon", resourceCulture);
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
}
