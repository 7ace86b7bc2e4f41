namespace PelneRex.Plugins.Validation.Globalization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class ValidationIssue {
        
        internal static string NoVideoNameForCarouselCardHasBeenProvided {
            get {
                return ResourceManager.GetString("NoVideoNameForCarouselCardHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoVideoNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoVideoNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoVideoSelected {
            get {
                return ResourceManager.GetString("NoVideoSelected", resourceCulture);
            }
        }
        
        internal static string NoVideoURLForCarouselCardHasBeenProvided {
            get {
                return ResourceManager.GetString("NoVideoURLForCarouselCardHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoWebAPIURLHasBeenProvided {
            get {
                return ResourceManager.GetString("NoWebAPIURLHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoWebServiceURLHasBeenProvided {
            get {
                return ResourceManager.GetString("NoWebServiceURLHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoWebsiteURLHasBeenProvided {
            get {
                return ResourceManager.GetString("NoWebsiteURLHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoWelcomeMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoWelcomeMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NumberOfApproversCannotBeZero {
            get {
                return ResourceManager.GetString("NumberOfApproversCannotBeZero", resourceCulture);
            }
        }
        
        internal static string NumberOfPostsIsMissing {
            get {
                return ResourceManager.GetString("NumberOfPostsIsMissing", resourceCulture);
            }
        }
        
        internal static string NumberOfPostsOnlyAllowsNumbers {
            get {
                return ResourceManager.GetString("NumberOfPostsOnlyAllowsNumbers", resourceCulture);
            }
        }
        
        internal static string ObjectiveAndAdPlacementAreIncompatible {
            get {
                return ResourceManager.GetString("ObjectiveAndAdPlacementAreIncompatible", resourceCulture);
            }
        }
        
        internal static string ObjectiveAndBillingEventAreIncompatible {
            get {
                return ResourceManager.GetString("ObjectiveAndBillingEventAreIncompatible", resourceCulture);
            }
        }
        
        internal static string ObjectiveAndOptimizationGoalAreIncompatible {
            get {
                return ResourceManager.GetString("ObjectiveAndOptimizationGoalAreIncompatible", resourceCulture);
            }
        }
        
        internal static string OfferActivityContainsFacebookLikeButtonNotSupportedSettings {
            get {
                return ResourceManager.GetString("OfferActivityContainsFacebookLikeButtonNotSupportedSettings", resourceCulture);
            }
        }
        
        internal static string OfferActivityIsConfiguredWithAMismatchedChannel {
            get {
                return ResourceManager.GetString("OfferActivityIsConfiguredWithAMismatchedChannel", resourceCulture);
            }
        }
        
        internal static string OfferContainsDuplicateAttributes {
            get {
                return ResourceManager.GetString("OfferContainsDuplicateAttributes", resourceCulture);
            }
        }
        
        internal static string OfferTitleCannotContain {
            get {
                return ResourceManager.GetString("OfferTitleCannotContain", resourceCulture);
            }
        }
        
        internal static string OfflineEventIsNotSupportedAsDataConnector {
            get {
                return ResourceManager.GetString("OfflineEventIsNotSupportedAsDataConnector", resourceCulture);
            }
        }
        
        internal static string OnlyAcceptMappingEitherTypeAttributeColumnAttributeParameter {
            get {
                return ResourceManager.GetString("OnlyAcceptMappingEitherTypeAttributeColumnAttributeParameter", resourceCulture);
            }
        }
        
        internal static string OnlyAMaximumOf20IdentitiesAreAllowed {
            get {
                return ResourceManager.GetString("OnlyAMaximumOf20IdentitiesAreAllowed", resourceCulture);
            }
        }
        
        internal static string OnlyAMaximumOf5TagsAreAllowed {
            get {
                return ResourceManager.GetString("OnlyAMaximumOf5TagsAreAllowed", resourceCulture);
            }
        }
        
        internal static string OnlyAMaximumOfTenImagesAreAllowed {
            get {
                return ResourceManager.GetString("OnlyAMaximumOfTenImagesAreAllowed", resourceCulture);
            }
        }
        
        internal static string OnlyDatabaseColumnAttributesAreAllowedForMapping {
            get {
                return ResourceManager.GetString("OnlyDatabaseColumnAttributesAreAllowedForMapping", resourceCulture);
            }
        }
        
        internal static string OnlyMaximumOfTenLinkObjectsAreAllowed {
            get {
                return ResourceManager.GetString("OnlyMaximumOfTenLinkObjectsAreAllowed", resourceCulture);
            }
        }
        
        internal static string OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed {
            get {
                return ResourceManager.GetString("OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed", resourceCulture);
            }
        }
        
        internal static string OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed {
            get {
                return ResourceManager.GetString("OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed", resourceCulture);
            }
        }
        
        internal static string OnlyOneOpenTrackPixelIsAllowedInHTMLContent {
            get {
                return ResourceManager.GetString("OnlyOneOpenTrackPixelIsAllowedInHTMLContent", resourceCulture);
            }
        }
        
        internal static string OnlyURLShortenerAdaptersAreSupportedWithThisChannel {
            get {
                return ResourceManager.GetString("OnlyURLShortenerAdaptersAreSupportedWithThisChannel", resourceCulture);
            }
        }
        
        internal static string OpenTrackIsRequiredButNotPresentInTheHTMLContent {
            get {
                return ResourceManager.GetString("OpenTrackIsRequiredButNotPresentInTheHTMLContent", resourceCulture);
            }
        }
        
        internal static string OperationalSendProfileShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("OperationalSendProfileShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string OptimizationGoalMustBeValue {
            get {
                return ResourceManager.GetString("OptimizationGoalMustBeValue", resourceCulture);
            }
        }
        
        internal static string OptInMessageMustBeNoMoreThan64CharactersInLength {
            get {
                return ResourceManager.GetString("OptInMessageMustBeNoMoreThan64CharactersInLength", resourceCulture);
            }
        }
        
        internal static string OptOutMergeBlockIsMissingInHTMLContent {
            get {
                return ResourceManager.GetString("OptOutMergeBlockIsMissingInHTMLContent", resourceCulture);
            }
        }
        
        internal static string OptOutMergeBlockIsMissingInTextContent {
            get {
                return ResourceManager.GetString("OptOutMergeBlockIsMissingInTextContent", resourceCulture);
            }
        }
        
        internal static string OptOutURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("OptOutURLIsNotWellFormed", resourceCulture);
            }
        }
        
        internal static string OptOutURLMustBeNoMoreThan1000Characters {
            get {
                return ResourceManager.GetString("OptOutURLMustBeNoMoreThan1000Characters", resourceCulture);
            }
        }
        
        internal static string OrderByIsMissing {
            get {
                return ResourceManager.GetString("OrderByIsMissing", resourceCulture);
            }
        }
        
        internal static string OrganizationNameShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("OrganizationNameShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string OriginationPhonNumberAndSenderIdCannotBeUsedAtTheSameTime {
            get {
                return ResourceManager.GetString("OriginationPhonNumberAndSenderIdCannotBeUsedAtTheSameTime", resourceCulture);
            }
        }
        
        internal static string ParameterNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("ParameterNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        internal static string PasswordIsMandatoryField {
            get {
                return ResourceManager.GetString("PasswordIsMandatoryField", resourceCulture);
            }
        }
        
        internal static string PasswordShouldBeNoMoreThan100Characters {
            get {
                return ResourceManager.GetString("PasswordShouldBeNoMoreThan100Characters", resourceCulture);
            }
        }
        
        internal static string PasswordShouldNotBeMoreThan100Characters {
            get {
                return ResourceManager.GetString("PasswordShouldNotBeMoreThan100Characters", resourceCulture);
            }
        }
        
        internal static string PasswordShouldNotBeMoreThan50Characters {
            get {
                return ResourceManager.GetString("PasswordShouldNotBeMoreThan50Characters", resourceCulture);
            }
        }
        
        internal static string PercentValueIsInvalid {
            get {
                return ResourceManager.GetString("PercentValueIsInvalid", resourceCulture);
            }
        }
        
        internal static string PermissionNameCanBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("PermissionNameCanBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        internal static string PhoneDataExtensionFieldNameShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("PhoneDataExtensionFieldNameShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        internal static string PictureMustBeAnImageAsset {
            get {
                return ResourceManager.GetString("PictureMustBeAnImageAsset", resourceCulture);
            }
        }
        
        internal static string PictureUrlIsNotWellFormed {
            get {
                return ResourceManager.GetString("PictureUrlIsNotWellFormed", resourceCulture);
            }
        }
        
        internal static string PleaseAuthorizeToTwitterAdsBeforeSavingThisChannel {
            get {
                return ResourceManager.GetString("PleaseAuthorizeToTwitterAdsBeforeSavingThisChannel", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureAccessKey {
            get {
                return ResourceManager.GetString("PleaseConfigureAccessKey", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureAtLeastOneDeliveryState {
            get {
                return ResourceManager.GetString("PleaseConfigureAtLeastOneDeliveryState", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureConnectionString {
            get {
                return ResourceManager.GetString("PleaseConfigureConnectionString", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureDomain {
            get {
                return ResourceManager.GetString("PleaseConfigureDomain", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureEachPictureWithAnImageAsset {
            get {
                return ResourceManager.GetString("PleaseConfigureEachPictureWithAnImageAsset", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureHostName {
            get {
                return ResourceManager.GetString("PleaseConfigureHostName", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureMatomoURL {
            get {
                return ResourceManager.GetString("PleaseConfigureMatomoURL", resourceCulture);
            }
        }
        
        internal static string PleaseConfigurePassword {
            get {
                return ResourceManager.GetString("PleaseConfigurePassword", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureEVBEBEXRepositoryPath {
            get {
                return ResourceManager.GetString("PleaseConfigureEVBEBEXRepositoryPath", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureSecretKey {
            get {
                return ResourceManager.GetString("PleaseConfigureSecretKey", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureServerUrl {
            get {
                return ResourceManager.GetString("PleaseConfigureServerUrl", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureSiteSuffix {
            get {
                return ResourceManager.GetString("PleaseConfigureSiteSuffix", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureStatesResultsFolderPath {
            get {
                return ResourceManager.GetString("PleaseConfigureStatesResultsFolderPath", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureTheUserName {
            get {
                return ResourceManager.GetString("PleaseConfigureTheUserName", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureVirtualHost {
            get {
                return ResourceManager.GetString("PleaseConfigureVirtualHost", resourceCulture);
            }
        }
        
        internal static string PleaseConfigureWebSiteURL {
            get {
                return ResourceManager.GetString("PleaseConfigureWebSiteURL", resourceCulture);
            }
        }
        
        internal static string PleaseGenerateAnImagePreview {
            get {
                return ResourceManager.GetString("PleaseGenerateAnImagePreview", resourceCulture);
            }
        }
        
        internal static string PleaseProvideABooleanAttributeForLimitedDataUseField {
            get {
                return ResourceManager.GetString("PleaseProvideABooleanAttributeForLimitedDataUseField", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAccessKey {
            get {
                return ResourceManager.GetString("PleaseProvideAccessKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAccountAccessKey {
            get {
                return ResourceManager.GetString("PleaseProvideAccountAccessKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAccountAPIKey {
            get {
                return ResourceManager.GetString("PleaseProvideAccountAPIKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAccountName {
            get {
                return ResourceManager.GetString("PleaseProvideAccountName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAccountUsername {
            get {
                return ResourceManager.GetString("PleaseProvideAccountUsername", resourceCulture);
            }
        }
        
        internal static string PleaseProvideADatabaseFieldNameForEachDeliveryState {
            get {
                return ResourceManager.GetString("PleaseProvideADatabaseFieldNameForEachDeliveryState", resourceCulture);
            }
        }
        
        internal static string PleaseProvideADatetimeAttributeToEventTimeField {
            get {
                return ResourceManager.GetString("PleaseProvideADatetimeAttributeToEventTimeField", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAmazonS3BucketFolder {
            get {
                return ResourceManager.GetString("PleaseProvideAmazonS3BucketFolder", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAmazonS3EventBucketFolder {
            get {
                return ResourceManager.GetString("PleaseProvideAmazonS3EventBucketFolder", resourceCulture);
            }
        }
        
        internal static string PleaseProvideANameForEachDeliveryState {
            get {
                return ResourceManager.GetString("PleaseProvideANameForEachDeliveryState", resourceCulture);
            }
        }
        
        internal static string PleaseProvideANameForTheRequiredField {
            get {
                return ResourceManager.GetString("PleaseProvideANameForTheRequiredField", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAnExistingCustomAudience {
            get {
                return ResourceManager.GetString("PleaseProvideAnExistingCustomAudience", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAnImageAssetToTheThePictures {
            get {
                return ResourceManager.GetString("PleaseProvideAnImageAssetToTheThePictures", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAPIIdentifier {
            get {
                return ResourceManager.GetString("PleaseProvideAPIIdentifier", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAPIKey {
            get {
                return ResourceManager.GetString("PleaseProvideAPIKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAPIServiceAddress {
            get {
                return ResourceManager.GetString("PleaseProvideAPIServiceAddress", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAPIServiceURL {
            get {
                return ResourceManager.GetString("PleaseProvideAPIServiceURL", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAPIToken {
            get {
                return ResourceManager.GetString("PleaseProvideAPIToken", resourceCulture);
            }
        }
        
        internal static string PleaseProvideApplicationGroupId {
            get {
                return ResourceManager.GetString("PleaseProvideApplicationGroupId", resourceCulture);
            }
        }
        
        internal static string PleaseProvideASubscriberKeyIfExcludeEmailAddressIsEnabled {
            get {
                return ResourceManager.GetString("PleaseProvideASubscriberKeyIfExcludeEmailAddressIsEnabled", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAtleastOneAttribute {
            get {
                return ResourceManager.GetString("PleaseProvideAtleastOneAttribute", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAtLeastOneAttributeWithSpace {
            get {
                return ResourceManager.GetString("PleaseProvideAtLeastOneAttributeWithSpace", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAtLeastOneExportAttributeMapping {
            get {
                return ResourceManager.GetString("PleaseProvideAtLeastOneExportAttributeMapping", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAtleastOneFileTypeToBeExported {
            get {
                return ResourceManager.GetString("PleaseProvideAtleastOneFileTypeToBeExported", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAtLeastOneMetric {
            get {
                return ResourceManager.GetString("PleaseProvideAtLeastOneMetric", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAtLeastOneMetricOrGoal {
            get {
                return ResourceManager.GetString("PleaseProvideAtLeastOneMetricOrGoal", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAtLeastOneOrMoreAudienceDefinitionMetadataCategoryNames {
            get {
                return ResourceManager.GetString("PleaseProvideAtLeastOneOrMoreAudienceDefinitionMetadataCategoryNames", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAtLeastOneOrMoreCustomFormatCategoryNames {
            get {
                return ResourceManager.GetString("PleaseProvideAtLeastOneOrMoreCustomFormatCategoryNames", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAudienceFTPLocation {
            get {
                return ResourceManager.GetString("PleaseProvideAudienceFTPLocation", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAudienceListId {
            get {
                return ResourceManager.GetString("PleaseProvideAudienceListId", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAudienceTableName {
            get {
                return ResourceManager.GetString("PleaseProvideAudienceTableName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAuthorizationToken {
            get {
                return ResourceManager.GetString("PleaseProvideAuthorizationToken", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidBaseURL {
            get {
                return ResourceManager.GetString("PleaseProvideAValidBaseURL", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidConnectionString {
            get {
                return ResourceManager.GetString("PleaseProvideAValidConnectionString", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidContentTemplatesSharedFolderPath {
            get {
                return ResourceManager.GetString("PleaseProvideAValidContentTemplatesSharedFolderPath", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted {
            get {
                return ResourceManager.GetString("PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidEmailAddress {
            get {
                return ResourceManager.GetString("PleaseProvideAValidEmailAddress", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidEmailUnsubscribeAddress {
            get {
                return ResourceManager.GetString("PleaseProvideAValidEmailUnsubscribeAddress", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidHostURL {
            get {
                return ResourceManager.GetString("PleaseProvideAValidHostURL", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidRedirectUri {
            get {
                return ResourceManager.GetString("PleaseProvideAValidRedirectUri", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidReportDestination {
            get {
                return ResourceManager.GetString("PleaseProvideAValidReportDestination", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidSOAPAPIURL {
            get {
                return ResourceManager.GetString("PleaseProvideAValidSOAPAPIURL", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidTwoLetterCountryCode {
            get {
                return ResourceManager.GetString("PleaseProvideAValidTwoLetterCountryCode", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidWebApiUrl {
            get {
                return ResourceManager.GetString("PleaseProvideAValidWebApiUrl", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAValidWebUnsubscribeURL {
            get {
                return ResourceManager.GetString("PleaseProvideAValidWebUnsubscribeURL", resourceCulture);
            }
        }
        
        internal static string PleaseProvideAwsEndUserMessagingApplication {
            get {
                return ResourceManager.GetString("PleaseProvideAwsEndUserMessagingApplication", resourceCulture);
            }
        }
        
        internal static string PleaseProvideBaseURI {
            get {
                return ResourceManager.GetString("PleaseProvideBaseURI", resourceCulture);
            }
        }
        
        internal static string PleaseProvideBlobServiceEndpoint {
            get {
                return ResourceManager.GetString("PleaseProvideBlobServiceEndpoint", resourceCulture);
            }
        }
        
        internal static string PleaseProvideBMMarketingCloudHostServerURL {
            get {
                return ResourceManager.GetString("PleaseProvideBMMarketingCloudHostServerURL", resourceCulture);
            }
        }
        
        internal static string PleaseProvideCampaignName {
            get {
                return ResourceManager.GetString("PleaseProvideCampaignName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideCampaignStatus {
            get {
                return ResourceManager.GetString("PleaseProvideCampaignStatus", resourceCulture);
            }
        }
        
        internal static string PleaseProvideCategoryNamesNotMoreThan10 {
            get {
                return ResourceManager.GetString("PleaseProvideCategoryNamesNotMoreThan10", resourceCulture);
            }
        }
        
        internal static string PleaseProvideCDNEndpoint {
            get {
                return ResourceManager.GetString("PleaseProvideCDNEndpoint", resourceCulture);
            }
        }
        
        internal static string PleaseProvideClickTrackingDomain {
            get {
                return ResourceManager.GetString("PleaseProvideClickTrackingDomain", resourceCulture);
            }
        }
        
        internal static string PleaseProvideClientID {
            get {
                return ResourceManager.GetString("PleaseProvideClientID", resourceCulture);
            }
        }
        
        internal static string PleaseProvideClientSecret {
            get {
                return ResourceManager.GetString("PleaseProvideClientSecret", resourceCulture);
            }
        }
        
        internal static string PleaseProvideClientSecretKey {
            get {
                return ResourceManager.GetString("PleaseProvideClientSecretKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideConnectionString {
            get {
                return ResourceManager.GetString("PleaseProvideConnectionString", resourceCulture);
            }
        }
        
        internal static string PleaseProvideConsumerKey {
            get {
                return ResourceManager.GetString("PleaseProvideConsumerKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideConsumerSecret {
            get {
                return ResourceManager.GetString("PleaseProvideConsumerSecret", resourceCulture);
            }
        }
        
        internal static string PleaseProvideContentAttribute {
            get {
                return ResourceManager.GetString("PleaseProvideContentAttribute", resourceCulture);
            }
        }
        
        internal static string PleaseProvideDatabaseEntity {
            get {
                return ResourceManager.GetString("PleaseProvideDatabaseEntity", resourceCulture);
            }
        }
        
        internal static string PleaseProvideDataFieldMapping {
            get {
                return ResourceManager.GetString("PleaseProvideDataFieldMapping", resourceCulture);
            }
        }
        
        internal static string PleaseProvideDeepLink {
            get {
                return ResourceManager.GetString("PleaseProvideDeepLink", resourceCulture);
            }
        }
        
        internal static string PleaseProvideEffectiveAt {
            get {
                return ResourceManager.GetString("PleaseProvideEffectiveAt", resourceCulture);
            }
        }
        
        internal static string PleaseProvideEitherAnIdentityOrTag {
            get {
                return ResourceManager.GetString("PleaseProvideEitherAnIdentityOrTag", resourceCulture);
            }
        }
        
        internal static string PleaseProvideEmailProfileIdentifier {
            get {
                return ResourceManager.GetString("PleaseProvideEmailProfileIdentifier", resourceCulture);
            }
        }
        
        internal static string PleaseProvideEmailProfileName {
            get {
                return ResourceManager.GetString("PleaseProvideEmailProfileName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideEncryptionPrivateKey {
            get {
                return ResourceManager.GetString("PleaseProvideEncryptionPrivateKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideEndDate {
            get {
                return ResourceManager.GetString("PleaseProvideEndDate", resourceCulture);
            }
        }
        
        internal static string PleaseProvideEventName {
            get {
                return ResourceManager.GetString("PleaseProvideEventName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideExportedEventPath {
            get {
                return ResourceManager.GetString("PleaseProvideExportedEventPath", resourceCulture);
            }
        }
        
        internal static string PleaseProvideExportFTPLocation {
            get {
                return ResourceManager.GetString("PleaseProvideExportFTPLocation", resourceCulture);
            }
        }
        
        internal static string PleaseProvideFeedPressAPIKey {
            get {
                return ResourceManager.GetString("PleaseProvideFeedPressAPIKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideFieldMapsIdentifier {
            get {
                return ResourceManager.GetString("PleaseProvideFieldMapsIdentifier", resourceCulture);
            }
        }
        
        internal static string PleaseProvideFileTransferActivityName {
            get {
                return ResourceManager.GetString("PleaseProvideFileTransferActivityName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideFolderForBatchImport {
            get {
                return ResourceManager.GetString("PleaseProvideFolderForBatchImport", resourceCulture);
            }
        }
        
        internal static string PleaseProvideFTPServerHostAddress {
            get {
                return ResourceManager.GetString("PleaseProvideFTPServerHostAddress", resourceCulture);
            }
        }
        
        internal static string PleaseProvideGlobalID {
            get {
                return ResourceManager.GetString("PleaseProvideGlobalID", resourceCulture);
            }
        }
        
        internal static string PleaseProvideGoogleAnalyticsClientID {
            get {
                return ResourceManager.GetString("PleaseProvideGoogleAnalyticsClientID", resourceCulture);
            }
        }
        
        internal static string PleaseProvideGoogleAnalyticsClientSecret {
            get {
                return ResourceManager.GetString("PleaseProvideGoogleAnalyticsClientSecret", resourceCulture);
            }
        }
        
        internal static string PleaseProvideHostname {
            get {
                return ResourceManager.GetString("PleaseProvideHostname", resourceCulture);
            }
        }
        
        internal static string PleaseProvideHostNameOrIpAddress {
            get {
                return ResourceManager.GetString("PleaseProvideHostNameOrIpAddress", resourceCulture);
            }
        }
        
        internal static string PleaseProvideIBMMarketingCloudFTPServerAddress {
            get {
                return ResourceManager.GetString("PleaseProvideIBMMarketingCloudFTPServerAddress", resourceCulture);
            }
        }
        
        internal static string PleaseProvideIBMMarketingCloudWebServiceAddress {
            get {
                return ResourceManager.GetString("PleaseProvideIBMMarketingCloudWebServiceAddress", resourceCulture);
            }
        }
        
        internal static string PleaseProvideImageFolder {
            get {
                return ResourceManager.GetString("PleaseProvideImageFolder", resourceCulture);
            }
        }
        
        internal static string PleaseProvideImageFolderName {
            get {
                return ResourceManager.GetString("PleaseProvideImageFolderName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideImportFileTransferActivityName {
            get {
                return ResourceManager.GetString("PleaseProvideImportFileTransferActivityName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideImportTrackingExtractActivityID {
            get {
                return ResourceManager.GetString("PleaseProvideImportTrackingExtractActivityID", resourceCulture);
            }
        }
        
        internal static string PleaseProvideKMSEncryptionKey {
            get {
                return ResourceManager.GetString("PleaseProvideKMSEncryptionKey", resourceCulture);
            }
        }
        
        internal static string PleaseProvideLineSpacing {
            get {
                return ResourceManager.GetString("PleaseProvideLineSpacing", resourceCulture);
            }
        }
        
        internal static string PleaseProvideLineSpacingVariance {
            get {
                return ResourceManager.GetString("PleaseProvideLineSpacingVariance", resourceCulture);
            }
        }
        
        internal static string PleaseProvideListName {
            get {
                return ResourceManager.GetString("PleaseProvideListName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideLongCode {
            get {
                return ResourceManager.GetString("PleaseProvideLongCode", resourceCulture);
            }
        }
        
        internal static string PleaseProvideLookupTable {
            get {
                return ResourceManager.GetString("PleaseProvideLookupTable", resourceCulture);
            }
        }
        
        internal static string PleaseProvideMailChimpAudience {
            get {
                return ResourceManager.GetString("PleaseProvideMailChimpAudience", resourceCulture);
            }
        }
        
        internal static string PleaseProvideMailMergeExternalFolder {
            get {
                return ResourceManager.GetString("PleaseProvideMailMergeExternalFolder", resourceCulture);
            }
        }
        
        internal static string PleaseProvideMaxSendBatchSizeNotLessThan {
            get {
                return ResourceManager.GetString("PleaseProvideMaxSendBatchSizeNotLessThan", resourceCulture);
            }
        }
        
        internal static string PleaseProvideMaxSendBatchSizeThatIsDivisibleBy {
            get {
                return ResourceManager.GetString("PleaseProvideMaxSendBatchSizeThatIsDivisibleBy", resourceCulture);
            }
        }
        
        internal static string PleaseProvideMetaTagName {
            get {
                return ResourceManager.GetString("PleaseProvideMetaTagName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideMetaTagValue {
            get {
                return ResourceManager.GetString("PleaseProvideMetaTagValue", resourceCulture);
            }
        }
        
        internal static string PleaseProvideNotificationHubName {
            get {
                return ResourceManager.GetString("PleaseProvideNotificationHubName", resourceCulture);
            }
        }
        
        internal static string PleaseProvideOptOutConfirmationMessage {
            get {
                return ResourceManager.GetString("PleaseProvideOptOutConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string PleaseProvideOptOutMessageID {
            get {
                return ResourceManager.GetString("PleaseProvideOptOutMessageID", resourceCulture);
            }
        }
        
        internal static string PleaseProvideOrganizationName {
            get {
                return ResourceManager.GetString("PleaseProvideOrganizationName", resourceCulture);
            }
        }
    }
}
