namespace PelneRex.Plugins.Validation.Globalization {
    internal partial class ValidationIssue {
        
        internal static string NoAPIKeyProvided {
            get {
                return ResourceManager.GetString("NoAPIKeyProvided", resourceCulture);
            }
        }
        
        internal static string NoAPISecretHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAPISecretHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAPISecretKeyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAPISecretKeyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAPIURLHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAPIURLHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAppIdHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAppIdHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAppIDHasBeenProvidedUpperA {
            get {
                return ResourceManager.GetString("NoAppIDHasBeenProvidedUpperA", resourceCulture);
            }
        }
        
        internal static string NoAppleIOSBodyBeenProvided {
            get {
                return ResourceManager.GetString("NoAppleIOSBodyBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAppleNotificationBodyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAppleNotificationBodyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAppPermissionHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAppPermissionHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAppSecretHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAppSecretHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAppSecretHasBeenProvidedUpperA {
            get {
                return ResourceManager.GetString("NoAppSecretHasBeenProvidedUpperA", resourceCulture);
            }
        }
        
        internal static string NoAppStoreWebsiteURLHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAppStoreWebsiteURLHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoAttributeHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoAttributeHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoAttributeHasBeenConfiguredForTheDeduplicationKey {
            get {
                return ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheDeduplicationKey", resourceCulture);
            }
        }
        
        internal static string NoAttributeHasBeenConfiguredForTheEmailAddress {
            get {
                return ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheEmailAddress", resourceCulture);
            }
        }
        
        internal static string NoAttributeHasBeenConfiguredForTheRequiredField {
            get {
                return ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheRequiredField", resourceCulture);
            }
        }
        
        internal static string NoAttributeHasBeenSetForRequiredDataFields {
            get {
                return ResourceManager.GetString("NoAttributeHasBeenSetForRequiredDataFields", resourceCulture);
            }
        }
        
        internal static string NoAttributesHaveBeenAddedToTheEUPIIExportTemplate {
            get {
                return ResourceManager.GetString("NoAttributesHaveBeenAddedToTheEUPIIExportTemplate", resourceCulture);
            }
        }
        
        internal static string NoAttributesHaveBeenAddedToTheExportTemplate {
            get {
                return ResourceManager.GetString("NoAttributesHaveBeenAddedToTheExportTemplate", resourceCulture);
            }
        }
        
        internal static string NoAttributesHaveBeenAddedToTheUSPIIExportTemplate {
            get {
                return ResourceManager.GetString("NoAttributesHaveBeenAddedToTheUSPIIExportTemplate", resourceCulture);
            }
        }
        
        internal static string NoAuthorizationTokenHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAuthorizationTokenHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoBodyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoBodyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoButtonTypeSelected {
            get {
                return ResourceManager.GetString("NoButtonTypeSelected", resourceCulture);
            }
        }
        
        internal static string NoCallToActionHasBeenSelected {
            get {
                return ResourceManager.GetString("NoCallToActionHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoCampaignBeenProvidedNoParam {
            get {
                return ResourceManager.GetString("NoCampaignBeenProvidedNoParam", resourceCulture);
            }
        }
        
        internal static string NoCampaignHasBeenProvided {
            get {
                return ResourceManager.GetString("NoCampaignHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoCampaignNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoCampaignNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoCampaignStatusHasBeenProvided {
            get {
                return ResourceManager.GetString("NoCampaignStatusHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoCarouselAdLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoCarouselAdLinkHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoCarouselAdMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoCarouselAdMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoCarouselCardHasBeenAdded {
            get {
                return ResourceManager.GetString("NoCarouselCardHasBeenAdded", resourceCulture);
            }
        }
        
        internal static string NoChannelHasBeenProvided {
            get {
                return ResourceManager.GetString("NoChannelHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoClientIDHasBeenProvided {
            get {
                return ResourceManager.GetString("NoClientIDHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoClientSecretHasBeenProvided {
            get {
                return ResourceManager.GetString("NoClientSecretHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoConfirmationMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoConfirmationMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoConsumerKeyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoConsumerKeyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoConsumerSecretHasBeenProvided {
            get {
                return ResourceManager.GetString("NoConsumerSecretHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoContentHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoContentHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoCorrectCallToActionHasBeenSelected {
            get {
                return ResourceManager.GetString("NoCorrectCallToActionHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoCredentialsHasBeenProvided {
            get {
                return ResourceManager.GetString("NoCredentialsHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoCustomAudienceHasBeenSelected {
            get {
                return ResourceManager.GetString("NoCustomAudienceHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoCustomAudienceIsSelected {
            get {
                return ResourceManager.GetString("NoCustomAudienceIsSelected", resourceCulture);
            }
        }
        
        internal static string NoCustomerIdHasBeenProvided {
            get {
                return ResourceManager.GetString("NoCustomerIdHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDataExtensionNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDataExtensionNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDescriptionForCarouselCardHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDescriptionForCarouselCardHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDescriptionForTheRSSItemSHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDescriptionForTheRSSItemSHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDescriptionHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDescriptionHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDetailsHaveBeenProvided {
            get {
                return ResourceManager.GetString("NoDetailsHaveBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDeveloperTokenHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDeveloperTokenHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDomainHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDomainHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDoubleOptInConfirmationMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDoubleOptInConfirmationMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDoubleOptInInitialMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDoubleOptInInitialMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDoubleOptInInvalidResponsesHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDoubleOptInInvalidResponsesHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoDuplicateOptInMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoDuplicateOptInMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoEmailNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoEmailNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoEventHasBeenSelected {
            get {
                return ResourceManager.GetString("NoEventHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoExistingAdSetHasBeenSelected {
            get {
                return ResourceManager.GetString("NoExistingAdSetHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoExistingCampaignHasBeenSelected {
            get {
                return ResourceManager.GetString("NoExistingCampaignHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoExportTemplateHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoExportTemplateHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoExternalFolderHasBeenProvided {
            get {
                return ResourceManager.GetString("NoExternalFolderHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFacebookActionHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoFacebookActionHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoFacebookActionLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoFacebookActionLinkHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFacebookActionNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoFacebookActionNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFacebookChannelHasBeenSelected {
            get {
                return ResourceManager.GetString("NoFacebookChannelHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoFacebookMarketingChannelHasBeenSelected {
            get {
                return ResourceManager.GetString("NoFacebookMarketingChannelHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoFacebookMessengerBodyBeenProvided {
            get {
                return ResourceManager.GetString("NoFacebookMessengerBodyBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFacebookMessengerNotificationBodyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoFacebookMessengerNotificationBodyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFacebookPageHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoFacebookPageHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoFacebookPageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoFacebookPageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFacebookPageHasBeenSelected {
            get {
                return ResourceManager.GetString("NoFacebookPageHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoFacebookPageHasBeenSelectedWithoutParameter {
            get {
                return ResourceManager.GetString("NoFacebookPageHasBeenSelectedWithoutParameter", resourceCulture);
            }
        }
        
        internal static string NoFacebookPostActionHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoFacebookPostActionHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoFacebookPostActionLinkBeenProvided {
            get {
                return ResourceManager.GetString("NoFacebookPostActionLinkBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFacebookPostActionNameBeenProvided {
            get {
                return ResourceManager.GetString("NoFacebookPostActionNameBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFeedAliasHasBeenProvided {
            get {
                return ResourceManager.GetString("NoFeedAliasHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFilenameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoFilenameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFrequencyDayHasBeenProvided {
            get {
                return ResourceManager.GetString("NoFrequencyDayHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoFrequencyImpressionHasBeenProvided {
            get {
                return ResourceManager.GetString("NoFrequencyImpressionHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoHostIDProvided {
            get {
                return ResourceManager.GetString("NoHostIDProvided", resourceCulture);
            }
        }
        
        internal static string NoIdentitiesOrTagsHasBeenProvided {
            get {
                return ResourceManager.GetString("NoIdentitiesOrTagsHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoImageAssetHasBeenProvided {
            get {
                return ResourceManager.GetString("NoImageAssetHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoImageHasBeenAdded {
            get {
                return ResourceManager.GetString("NoImageHasBeenAdded", resourceCulture);
            }
        }
        
        internal static string NoImageLinkForTheRSSItemHasBeenProvided {
            get {
                return ResourceManager.GetString("NoImageLinkForTheRSSItemHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoImageLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoImageLinkHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoImageTitleForTheRSSItemSHasBeenProvided {
            get {
                return ResourceManager.GetString("NoImageTitleForTheRSSItemSHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoImageTitleHasBeenProvided {
            get {
                return ResourceManager.GetString("NoImageTitleHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoImageURLForTheRSSItemHasBeenProvided {
            get {
                return ResourceManager.GetString("NoImageURLForTheRSSItemHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoImageURLHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoImageURLHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoImageURLHasBeenProvided {
            get {
                return ResourceManager.GetString("NoImageURLHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoImportAttributesHasBeenProvided {
            get {
                return ResourceManager.GetString("NoImportAttributesHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoInstagramUsernameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoInstagramUsernameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoInterestHasBeenProvided {
            get {
                return ResourceManager.GetString("NoInterestHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoKeywordHasBeenProvided {
            get {
                return ResourceManager.GetString("NoKeywordHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLeadSourceBeenProvided {
            get {
                return ResourceManager.GetString("NoLeadSourceBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLeadSourceHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLeadSourceHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLeadStatusHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLeadStatusHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLinkAddressHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLinkAddressHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLinkedInStatusUpdateHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLinkedInStatusUpdateHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLinkForTheCarouselCardHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLinkForTheCarouselCardHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLinkForTheRSSItemSHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLinkForTheRSSItemSHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLinkHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLinkURLHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoLinkURLHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoLocationHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLocationHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLoginCustomerIdHasBeenProvided {
            get {
                return ResourceManager.GetString("NoLoginCustomerIdHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoLookupTableHasBeenSelected {
            get {
                return ResourceManager.GetString("NoLookupTableHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoMessageContentHasBeenProvided {
            get {
                return ResourceManager.GetString("NoMessageContentHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoMessageNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoMessageNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoMessageOptInTypeHasBeenProvided {
            get {
                return ResourceManager.GetString("NoMessageOptInTypeHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoMessageProvided {
            get {
                return ResourceManager.GetString("NoMessageProvided", resourceCulture);
            }
        }
        
        internal static string NoMessageTextHasBeenProvided {
            get {
                return ResourceManager.GetString("NoMessageTextHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoNameForCarouselCardHasBeenProvided {
            get {
                return ResourceManager.GetString("NoNameForCarouselCardHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoNextKeywordHasBeenProvided {
            get {
                return ResourceManager.GetString("NoNextKeywordHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoObjectiveHasBeenSelected {
            get {
                return ResourceManager.GetString("NoObjectiveHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoOfferHasBeenSelected {
            get {
                return ResourceManager.GetString("NoOfferHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoOfferOptionHasBeenSelected {
            get {
                return ResourceManager.GetString("NoOfferOptionHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoOfferTitleHasBeenProvided {
            get {
                return ResourceManager.GetString("NoOfferTitleHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoOfflineEventIsSelected {
            get {
                return ResourceManager.GetString("NoOfflineEventIsSelected", resourceCulture);
            }
        }
        
        internal static string NoOptInErrorMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoOptInErrorMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoOptInInvalidAgeMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoOptInInvalidAgeMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoOptInMinimumAgeHasBeenProvided {
            get {
                return ResourceManager.GetString("NoOptInMinimumAgeHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPagePostHasBeenSelected {
            get {
                return ResourceManager.GetString("NoPagePostHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoPasswordHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPasswordHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPasswordProvided {
            get {
                return ResourceManager.GetString("NoPasswordProvided", resourceCulture);
            }
        }
        
        internal static string NoPermissionScopeHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPermissionScopeHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPictureForCarouselCardHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPictureForCarouselCardHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPictureThumbnailImageForCarouselCardHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPictureThumbnailImageForCarouselCardHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPictureUrlHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoPictureUrlHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoPictureURLHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPictureURLHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPinSelected {
            get {
                return ResourceManager.GetString("NoPinSelected", resourceCulture);
            }
        }
        
        internal static string NoPixelIDHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPixelIDHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPostMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPostMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoProperBudgetAmountHasBeenProvided {
            get {
                return ResourceManager.GetString("NoProperBudgetAmountHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoProperMaximumBidValueHasBeenProvided {
            get {
                return ResourceManager.GetString("NoProperMaximumBidValueHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoProposedEndDateHasBeenProvided {
            get {
                return ResourceManager.GetString("NoProposedEndDateHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoProposedStartDateHasBeenProvided {
            get {
                return ResourceManager.GetString("NoProposedStartDateHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPushNotificationMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPushNotificationMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoPushNotificationSubjectHasBeenProvided {
            get {
                return ResourceManager.GetString("NoPushNotificationSubjectHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoRedditChannelHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoRedditChannelHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoRedirectURIHasBeenProvided {
            get {
                return ResourceManager.GetString("NoRedirectURIHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoRedirectUrlHasBeenProvided {
            get {
                return ResourceManager.GetString("NoRedirectUrlHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoRespondentTableNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoRespondentTableNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoResponseMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NoResponseMessageHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoRowAttributeHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoRowAttributeHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoRSSItemHasBeenAdded {
            get {
                return ResourceManager.GetString("NoRSSItemHasBeenAdded", resourceCulture);
            }
        }
        
        internal static string NoScreenName {
            get {
                return ResourceManager.GetString("NoScreenName", resourceCulture);
            }
        }
        
        internal static string NoServerURLHasBeenProvided {
            get {
                return ResourceManager.GetString("NoServerURLHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoServerURLProvided {
            get {
                return ResourceManager.GetString("NoServerURLProvided", resourceCulture);
            }
        }
        
        internal static string NoShortCodeHasBeenProvided {
            get {
                return ResourceManager.GetString("NoShortCodeHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoSMSBodyBeenProvided {
            get {
                return ResourceManager.GetString("NoSMSBodyBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoSMSNotificationBodyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoSMSNotificationBodyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoSocialPluginTypeHasBeenSelected {
            get {
                return ResourceManager.GetString("NoSocialPluginTypeHasBeenSelected", resourceCulture);
            }
        }
        
        internal static string NoSpecificSurveyHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoSpecificSurveyHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoSubredditHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoSubredditHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoSubscriberAccountNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoSubscriberAccountNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoSubscriptionGroupHasBeenProvided {
            get {
                return ResourceManager.GetString("NoSubscriptionGroupHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoSurveyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoSurveyHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoSurveyLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoSurveyLinkHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoSurveyMonkeyChannelHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoSurveyMonkeyChannelHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoSurveyTableNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoSurveyTableNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoTableNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoTableNameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoTagHasBeenProvided {
            get {
                return ResourceManager.GetString("NoTagHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NotificationLifetimeMustBeBetween1And28 {
            get {
                return ResourceManager.GetString("NotificationLifetimeMustBeBetween1And28", resourceCulture);
            }
        }
        
        internal static string NotificationLifetimeMustBeBetween1And4 {
            get {
                return ResourceManager.GetString("NotificationLifetimeMustBeBetween1And4", resourceCulture);
            }
        }
        
        internal static string NotificationLifetimeMustBeBetween1And672 {
            get {
                return ResourceManager.GetString("NotificationLifetimeMustBeBetween1And672", resourceCulture);
            }
        }
        
        internal static string NoTipHasBeenProvided {
            get {
                return ResourceManager.GetString("NoTipHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoTitleForTheAttachLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoTitleForTheAttachLinkHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoTitleForTheRSSItemSHasBeenProvided {
            get {
                return ResourceManager.GetString("NoTitleForTheRSSItemSHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoTitleHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoTitleHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoTitleHasBeenProvided {
            get {
                return ResourceManager.GetString("NoTitleHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoTooltipHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoTooltipHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NotValidRootFolderPath {
            get {
                return ResourceManager.GetString("NotValidRootFolderPath", resourceCulture);
            }
        }
        
        internal static string NoTweetContentHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoTweetContentHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoTwitterAccountNameHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoTwitterAccountNameHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoTwitterStatusUpdateHasBeenProvided {
            get {
                return ResourceManager.GetString("NoTwitterStatusUpdateHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoURLParametersHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoURLParametersHaveBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoUsernameHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoUsernameHasBeenConfigured", resourceCulture);
            }
        }
        
        internal static string NoUsernameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoUsernameHasBeenProvided", resourceCulture);
            }
        }
        
        internal static string NoUsernameProvided {
            get {
                return ResourceManager.GetString("NoUsernameProvided", resourceCulture);
            }
        }
        
        internal static string NoVideoLoaded {
            get {
                return ResourceManager.GetString("NoVideoLoaded", resourceCulture);
            }
        }
    }
}
