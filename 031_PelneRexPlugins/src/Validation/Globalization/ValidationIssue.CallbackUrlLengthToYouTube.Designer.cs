namespace PelneRex.Plugins.Validation.Globalization {
    internal partial class ValidationIssue {

        internal static string TheDeliveryStatusCallbackUrlShouldBeNoMoreThan200InLength {
            get {
                return ResourceManager.GetString("TheDeliveryStatusCallbackUrlShouldBeNoMoreThan200InLength", resourceCulture);
            }
        }
        
        internal static string TheDomainLength {
            get {
                return ResourceManager.GetString("TheDomainLength", resourceCulture);
            }
        }
        
        internal static string TheEUPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheEUPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheEUPIIExportTemplateSHeaderRowValue0IsNotSupported {
            get {
                return ResourceManager.GetString("TheEUPIIExportTemplateSHeaderRowValue0IsNotSupported", resourceCulture);
            }
        }
        
        internal static string TheEUPIIExportTemplateSHeaderRowValuesMustContainTheValue {
            get {
                return ResourceManager.GetString("TheEUPIIExportTemplateSHeaderRowValuesMustContainTheValue", resourceCulture);
            }
        }
        
        internal static string TheExportTemplateCanOnlyUseDelimitedFormat {
            get {
                return ResourceManager.GetString("TheExportTemplateCanOnlyUseDelimitedFormat", resourceCulture);
            }
        }
        
        internal static string TheExportTemplateSHeaderRowValue0IsNotSupported {
            get {
                return ResourceManager.GetString("TheExportTemplateSHeaderRowValue0IsNotSupported", resourceCulture);
            }
        }
        
        internal static string TheExportTemplateSHeaderRowValuesMustContainTheValue {
            get {
                return ResourceManager.GetString("TheExportTemplateSHeaderRowValuesMustContainTheValue", resourceCulture);
            }
        }
        
        internal static string TheFileImportTimeoutShouldBeMoreThamZero {
            get {
                return ResourceManager.GetString("TheFileImportTimeoutShouldBeMoreThamZero", resourceCulture);
            }
        }
        
        internal static string TheHostURLFormatIsNotValid {
            get {
                return ResourceManager.GetString("TheHostURLFormatIsNotValid", resourceCulture);
            }
        }
        
        internal static string TheMaximumBatchImportMustBeBetweenXY {
            get {
                return ResourceManager.GetString("TheMaximumBatchImportMustBeBetweenXY", resourceCulture);
            }
        }
        
        internal static string TheMaximumNumberOfImagesTwilioAllowsForMmsIs10 {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfImagesTwilioAllowsForMmsIs10", resourceCulture);
            }
        }
        
        internal static string ThePasswordShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("ThePasswordShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string ThePictureURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("ThePictureURLIsNotWellFormed", resourceCulture);
            }
        }
        
        internal static string ThePictureURLMustBeNoMoreThan1000Characters {
            get {
                return ResourceManager.GetString("ThePictureURLMustBeNoMoreThan1000Characters", resourceCulture);
            }
        }
        
        internal static string TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer {
            get {
                return ResourceManager.GetString("TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailor" +
                        "edAudienceOffer", resourceCulture);
            }
        }
        
        internal static string TheSenderSPhoneNumberMustBeginWithASign {
            get {
                return ResourceManager.GetString("TheSenderSPhoneNumberMustBeginWithASign", resourceCulture);
            }
        }
        
        internal static string TheSendExportTimeoutShouldBeMoreThamZero {
            get {
                return ResourceManager.GetString("TheSendExportTimeoutShouldBeMoreThamZero", resourceCulture);
            }
        }
        
        internal static string TheTitleForTheAttachLinkExceeds200Characters {
            get {
                return ResourceManager.GetString("TheTitleForTheAttachLinkExceeds200Characters", resourceCulture);
            }
        }
        
        internal static string TheToDateMustBeLaterThanTheFromDate {
            get {
                return ResourceManager.GetString("TheToDateMustBeLaterThanTheFromDate", resourceCulture);
            }
        }
        
        internal static string TheUSPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel {
            get {
                return ResourceManager.GetString("TheUSPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel", resourceCulture);
            }
        }
        
        internal static string TheUSPIIExportTemplateSHeaderRowValue0IsNotSupported {
            get {
                return ResourceManager.GetString("TheUSPIIExportTemplateSHeaderRowValue0IsNotSupported", resourceCulture);
            }
        }
        
        internal static string TheUSPIIExportTemplateSHeaderRowValuesMustContainTheValue {
            get {
                return ResourceManager.GetString("TheUSPIIExportTemplateSHeaderRowValuesMustContainTheValue", resourceCulture);
            }
        }
        
        internal static string TheWelcomeMessageMustBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("TheWelcomeMessageMustBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken {
            get {
                return ResourceManager.GetString("ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationT" +
                        "oken", resourceCulture);
            }
        }
        
        internal static string ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain {
            get {
                return ResourceManager.GetString("ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain", resourceCulture);
            }
        }
        
        internal static string ThumbnailImageForVideoIsRequired {
            get {
                return ResourceManager.GetString("ThumbnailImageForVideoIsRequired", resourceCulture);
            }
        }
        
        internal static string TimeToLiveMustBeBetween1And10000 {
            get {
                return ResourceManager.GetString("TimeToLiveMustBeBetween1And10000", resourceCulture);
            }
        }
        
        internal static string TipMustBeMoreThan10Characters {
            get {
                return ResourceManager.GetString("TipMustBeMoreThan10Characters", resourceCulture);
            }
        }
        
        internal static string TipMustBeNoMoreThan200Characters {
            get {
                return ResourceManager.GetString("TipMustBeNoMoreThan200Characters", resourceCulture);
            }
        }
        
        internal static string TitleOfVideoSForUploadIsRequired {
            get {
                return ResourceManager.GetString("TitleOfVideoSForUploadIsRequired", resourceCulture);
            }
        }
        
        internal static string ToleranceShouldBeDecimalNumberGreaterThanZero {
            get {
                return ResourceManager.GetString("ToleranceShouldBeDecimalNumberGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string TotalNumberOfAttributesUsedInEmailOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured {
            get {
                return ResourceManager.GetString("TotalNumberOfAttributesUsedInEmailOfferExceedsTheNumberOfDatabaseEntityFieldsConfigur" +
                        "ed", resourceCulture);
            }
        }
        
        internal static string TotalNumberOfAttributesUsedInPushNotificationOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured {
            get {
                return ResourceManager.GetString("TotalNumberOfAttributesUsedInPushNotificationOfferExceedsTheNumberOfDatabaseEntityFie" +
                        "ldsConfigured", resourceCulture);
            }
        }
        
        internal static string TrackingAPIKeyShouldBeNoMoreThan50InLength {
            get {
                return ResourceManager.GetString("TrackingAPIKeyShouldBeNoMoreThan50InLength", resourceCulture);
            }
        }
        
        internal static string TriggeredSendDefinitionKeyBatchShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("TriggeredSendDefinitionKeyBatchShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string TriggeredSendDefinitionKeySingleShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("TriggeredSendDefinitionKeySingleShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string TweetURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("TweetURLIsNotWellFormed", resourceCulture);
            }
        }
        
        internal static string TwilioNotificationExceedsMaxCharacters {
            get {
                return ResourceManager.GetString("TwilioNotificationExceedsMaxCharacters", resourceCulture);
            }
        }
        
        internal static string TwitterChannelIsWaitingForAuthorizationPin {
            get {
                return ResourceManager.GetString("TwitterChannelIsWaitingForAuthorizationPin", resourceCulture);
            }
        }
        
        internal static string TwitterChannelRequiresAuthorizationToAccessTwitterAccount {
            get {
                return ResourceManager.GetString("TwitterChannelRequiresAuthorizationToAccessTwitterAccount", resourceCulture);
            }
        }
        
        internal static string TwitterPostExceeds140Characters {
            get {
                return ResourceManager.GetString("TwitterPostExceeds140Characters", resourceCulture);
            }
        }
        
        internal static string TwitterPostExceeds280Characters {
            get {
                return ResourceManager.GetString("TwitterPostExceeds280Characters", resourceCulture);
            }
        }
        
        internal static string UnableToDetermineTheAgeRangeWhenUsingAPreHashedData {
            get {
                return ResourceManager.GetString("UnableToDetermineTheAgeRangeWhenUsingAPreHashedData", resourceCulture);
            }
        }
        
        internal static string UnnamedGoal {
            get {
                return ResourceManager.GetString("UnnamedGoal", resourceCulture);
            }
        }
        
        internal static string UnsubscribeFileNameShouldBeNoMoreThan1000InLength {
            get {
                return ResourceManager.GetString("UnsubscribeFileNameShouldBeNoMoreThan1000InLength", resourceCulture);
            }
        }
        
        internal static string UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string Uploading0DataWithEmailAddressMayNotBeProcessed {
            get {
                return ResourceManager.GetString("Uploading0DataWithEmailAddressMayNotBeProcessed", resourceCulture);
            }
        }
        
        internal static string UploadReportEmailShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("UploadReportEmailShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo {
            get {
                return ResourceManager.GetString("UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipNoPushNotificationHasBeenProvided {
            get {
                return ResourceManager.GetString("UrbanAirshipNoPushNotificationHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipNoTargetedDeviceHasBeenProvided {
            get {
                return ResourceManager.GetString("UrbanAirshipNoTargetedDeviceHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipNotificationExceedsMaxCharacters {
            get {
                return ResourceManager.GetString("UrbanAirshipNotificationExceedsMaxCharacters", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipPlaceholderMissing {
            get {
                return ResourceManager.GetString("UrbanAirshipPlaceholderMissing", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipPleaseProvideAppKey {
            get {
                return ResourceManager.GetString("UrbanAirshipPleaseProvideAppKey", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipPleaseProvideAppMasterSecret {
            get {
                return ResourceManager.GetString("UrbanAirshipPleaseProvideAppMasterSecret", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipPleaseProvideValidBaseURL {
            get {
                return ResourceManager.GetString("UrbanAirshipPleaseProvideValidBaseURL", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipWindowsDeviceNotSupportedUsingChannelID {
            get {
                return ResourceManager.GetString("UrbanAirshipWindowsDeviceNotSupportedUsingChannelID", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser {
            get {
                return ResourceManager.GetString("UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser", resourceCulture);
            }
        }
        
        internal static string URLINotWellFormed {
            get {
                return ResourceManager.GetString("URLINotWellFormed", resourceCulture);
            }
        }
        
        internal static string UrlOfPostToEmbedIsMissing {
            get {
                return ResourceManager.GetString("UrlOfPostToEmbedIsMissing", resourceCulture);
            }
        }
        
        internal static string URLParameterAttributeCannotBelongToAnAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("URLParameterAttributeCannotBelongToAnAuxiliaryDatabase", resourceCulture);
            }
        }
        
        internal static string URLParameterAttributeIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("URLParameterAttributeIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string URLParameterIsConfiguredWithAnInvalidAttributeType {
            get {
                return ResourceManager.GetString("URLParameterIsConfiguredWithAnInvalidAttributeType", resourceCulture);
            }
        }
        
        internal static string URLParameterIsMissingName {
            get {
                return ResourceManager.GetString("URLParameterIsMissingName", resourceCulture);
            }
        }
        
        internal static string URLParameterNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("URLParameterNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string URLParameterNamesCanBeAMaximumOf100Characters {
            get {
                return ResourceManager.GetString("URLParameterNamesCanBeAMaximumOf100Characters", resourceCulture);
            }
        }
        
        internal static string URLParameterNamesCannotContainOrSpaces {
            get {
                return ResourceManager.GetString("URLParameterNamesCannotContainOrSpaces", resourceCulture);
            }
        }
        
        internal static string UrlToCommentOnIsMissing {
            get {
                return ResourceManager.GetString("UrlToCommentOnIsMissing", resourceCulture);
            }
        }
        
        internal static string URLToLikeIsMissing {
            get {
                return ResourceManager.GetString("URLToLikeIsMissing", resourceCulture);
            }
        }
        
        internal static string UrlToSendIsMissing {
            get {
                return ResourceManager.GetString("UrlToSendIsMissing", resourceCulture);
            }
        }
        
        internal static string UrlToShareIsMissing {
            get {
                return ResourceManager.GetString("UrlToShareIsMissing", resourceCulture);
            }
        }
        
        internal static string UsernameIsMandatoryField {
            get {
                return ResourceManager.GetString("UsernameIsMandatoryField", resourceCulture);
            }
        }
        
        internal static string UserNameMustBeAValidEmailAddress {
            get {
                return ResourceManager.GetString("UserNameMustBeAValidEmailAddress", resourceCulture);
            }
        }
        
        internal static string UsernameShouldBeNoMoreThan100Characters {
            get {
                return ResourceManager.GetString("UsernameShouldBeNoMoreThan100Characters", resourceCulture);
            }
        }
        
        internal static string UsernameShouldBeNoMoreThan50InLength {
            get {
                return ResourceManager.GetString("UsernameShouldBeNoMoreThan50InLength", resourceCulture);
            }
        }
        
        internal static string UsernameShouldNotBeMoreThan100Characters {
            get {
                return ResourceManager.GetString("UsernameShouldNotBeMoreThan100Characters", resourceCulture);
            }
        }
        
        internal static string UsernameShouldNotBeMoreThan50Characters {
            get {
                return ResourceManager.GetString("UsernameShouldNotBeMoreThan50Characters", resourceCulture);
            }
        }
        
        internal static string UsersTag {
            get {
                return ResourceManager.GetString("UsersTag", resourceCulture);
            }
        }
        
        internal static string UTMParameterPleaseProvideValueForTheUTMParameter {
            get {
                return ResourceManager.GetString("UTMParameterPleaseProvideValueForTheUTMParameter", resourceCulture);
            }
        }
        
        internal static string UTMParameterTheUTMValueMustBeAlphanumericCharacters {
            get {
                return ResourceManager.GetString("UTMParameterTheUTMValueMustBeAlphanumericCharacters", resourceCulture);
            }
        }
        
        internal static string UTMParameterUTMValueShouldNotBeNoMoreThan128CharactersInLength {
            get {
                return ResourceManager.GetString("UTMParameterUTMValueShouldNotBeNoMoreThan128CharactersInLength", resourceCulture);
            }
        }
        
        internal static string VideoCarouselAdIsNotAllowedForSelectedObjective {
            get {
                return ResourceManager.GetString("VideoCarouselAdIsNotAllowedForSelectedObjective", resourceCulture);
            }
        }
        
        internal static string VideoForUploadIsRequired {
            get {
                return ResourceManager.GetString("VideoForUploadIsRequired", resourceCulture);
            }
        }
        
        internal static string VideoIsRequired {
            get {
                return ResourceManager.GetString("VideoIsRequired", resourceCulture);
            }
        }
        
        internal static string WaitingAuthorizationPIN {
            get {
                return ResourceManager.GetString("WaitingAuthorizationPIN", resourceCulture);
            }
        }
        
        internal static string WebApiUrlFormatIsNotValid {
            get {
                return ResourceManager.GetString("WebApiUrlFormatIsNotValid", resourceCulture);
            }
        }
        
        internal static string WebApiUrlShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("WebApiUrlShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string WebPropertyIDValueMustBeNumericCharacters {
            get {
                return ResourceManager.GetString("WebPropertyIDValueMustBeNumericCharacters", resourceCulture);
            }
        }
        
        internal static string WebServiceAddressIsAMandatoryField {
            get {
                return ResourceManager.GetString("WebServiceAddressIsAMandatoryField", resourceCulture);
            }
        }
        
        internal static string WebServiceURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("WebServiceURLIsNotWellFormed", resourceCulture);
            }
        }
        
        internal static string WebServiceURLMustBeNoMoreThan1000CharactersInLength {
            get {
                return ResourceManager.GetString("WebServiceURLMustBeNoMoreThan1000CharactersInLength", resourceCulture);
            }
        }
        
        internal static string WebSiteURLCannotContainOrSpaces {
            get {
                return ResourceManager.GetString("WebSiteURLCannotContainOrSpaces", resourceCulture);
            }
        }
        
        internal static string WebSiteURLShouldBeNoMoreThan1000CharactersInLength {
            get {
                return ResourceManager.GetString("WebSiteURLShouldBeNoMoreThan1000CharactersInLength", resourceCulture);
            }
        }
        
        internal static string WidthMustBeBetween280To500Only {
            get {
                return ResourceManager.GetString("WidthMustBeBetween280To500Only", resourceCulture);
            }
        }
        
        internal static string WidthMustBeBetween350To700Only {
            get {
                return ResourceManager.GetString("WidthMustBeBetween350To700Only", resourceCulture);
            }
        }
        
        internal static string WidthOnlyAllowsNumbers {
            get {
                return ResourceManager.GetString("WidthOnlyAllowsNumbers", resourceCulture);
            }
        }
        
        internal static string WorkflowActivityContainsDuplicateAttributesWhichIsNotSupportedWithCurrentExportSettings {
            get {
                return ResourceManager.GetString("WorkflowActivityContainsDuplicateAttributesWhichIsNotSupportedWithCurrentExportSettin" +
                        "gs", resourceCulture);
            }
        }
        
        internal static string XMLDocumentIsInvalid {
            get {
                return ResourceManager.GetString("XMLDocumentIsInvalid", resourceCulture);
            }
        }
        
        internal static string YouNeedToSetYourBidToAutomaticForChosenObjective {
            get {
                return ResourceManager.GetString("YouNeedToSetYourBidToAutomaticForChosenObjective", resourceCulture);
            }
        }
        
        internal static string YouTubeChannelRequiresAuthorizationToAccessYouTubeAccount {
            get {
                return ResourceManager.GetString("YouTubeChannelRequiresAuthorizationToAccessYouTubeAccount", resourceCulture);
            }
        }
    }
}
