#pragma warning disable 1591

namespace PelneRex.Plugins.Validation.Globalization
{

    internal partial class ValidationIssue
    {

        internal static string PleaseProvideValidSFTPFTPLocation
        {
            get
            {
                return ResourceManager.GetString("PleaseProvideValidSFTPFTPLocation", resourceCulture);
            }
        }

        internal static string PleaseProvideValidXmlFilesSharedFolderPath
        {
            get
            {
                return ResourceManager.GetString("PleaseProvideValidXmlFilesSharedFolderPath", resourceCulture);
            }
        }

        internal static string PleaseProvideValuesInAllScriptContent
        {
            get
            {
                return ResourceManager.GetString("PleaseProvideValuesInAllScriptContent", resourceCulture);
            }
        }

        internal static string PleaseProvideWordSpacingVariance
        {
            get
            {
                return ResourceManager.GetString("PleaseProvideWordSpacingVariance", resourceCulture);
            }
        }

        internal static string PleaseProvideXMLFilesSharedFolder
        {
            get
            {
                return ResourceManager.GetString("PleaseProvideXMLFilesSharedFolder", resourceCulture);
            }
        }

        internal static string PleaseResetTheAuthorizationToken
        {
            get
            {
                return ResourceManager.GetString("PleaseResetTheAuthorizationToken", resourceCulture);
            }
        }

        internal static string PleaseSelectADestinationAccountToDistributeSegment
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectADestinationAccountToDistributeSegment", resourceCulture);
            }
        }

        internal static string PleaseSelectAFileType
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectAFileType", resourceCulture);
            }
        }

        internal static string PleaseSelectAGoogleAdsCustomerMatchChannel
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectAGoogleAdsCustomerMatchChannel", resourceCulture);
            }
        }

        internal static string PleaseSelectAnApp
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectAnApp", resourceCulture);
            }
        }

        internal static string PleaseSelectAnAudienceList
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectAnAudienceList", resourceCulture);
            }
        }

        internal static string PleaseSelectAtLeastOneCountryToCreateALookalike
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectAtLeastOneCountryToCreateALookalike", resourceCulture);
            }
        }

        internal static string PleaseSelectChannel
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectChannel", resourceCulture);
            }
        }

        internal static string PleaseSelectChannelToSynchronizeWithSalesforce
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectChannelToSynchronizeWithSalesforce", resourceCulture);
            }
        }

        internal static string PleaseSelectExistingTailoredAudience
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectExistingTailoredAudience", resourceCulture);
            }
        }

        internal static string PleaseSelectLeadStatus
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectLeadStatus", resourceCulture);
            }
        }

        internal static string PleaseSelectTailoredAudienceChannel
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectTailoredAudienceChannel", resourceCulture);
            }
        }

        internal static string PleaseSelectTheResponseKeywordField
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectTheResponseKeywordField", resourceCulture);
            }
        }

        internal static string PleaseSelectTheSupportedFacebookAction
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectTheSupportedFacebookAction", resourceCulture);
            }
        }

        internal static string PleaseSelectValidPropertyMapAsCustomerIDIsRequired
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectValidPropertyMapAsCustomerIDIsRequired", resourceCulture);
            }
        }

        internal static string PleaseSelectWebPublishSite
        {
            get
            {
                return ResourceManager.GetString("PleaseSelectWebPublishSite", resourceCulture);
            }
        }

        internal static string PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses
        {
            get
            {
                return ResourceManager.GetString("PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses", resourceCulture);
            }
        }

        internal static string PleaseWaitWhilePreviewIsBeingRefreshed
        {
            get
            {
                return ResourceManager.GetString("PleaseWaitWhilePreviewIsBeingRefreshed", resourceCulture);
            }
        }

        internal static string PortIsInvalidPortRangeMustBeBetween165536
        {
            get
            {
                return ResourceManager.GetString("PortIsInvalidPortRangeMustBeBetween165536", resourceCulture);
            }
        }

        internal static string PortIsMandatoryField
        {
            get
            {
                return ResourceManager.GetString("PortIsMandatoryField", resourceCulture);
            }
        }

        internal static string ProcessedFileRetentionPeriodMustBeGreaterThan0
        {
            get
            {
                return ResourceManager.GetString("ProcessedFileRetentionPeriodMustBeGreaterThan0", resourceCulture);
            }
        }

        internal static string ProfileURLIsMissing
        {
            get
            {
                return ResourceManager.GetString("ProfileURLIsMissing", resourceCulture);
            }
        }

        internal static string ProposedEndDateCannotBeLessThanProposedStartDate
        {
            get
            {
                return ResourceManager.GetString("ProposedEndDateCannotBeLessThanProposedStartDate", resourceCulture);
            }
        }

        internal static string ProvideEitherAnArticleURLOrImageURL
        {
            get
            {
                return ResourceManager.GetString("ProvideEitherAnArticleURLOrImageURL", resourceCulture);
            }
        }

        internal static string ProvideOriginationIdentity
        {
            get
            {
                return ResourceManager.GetString("ProvideOriginationIdentity", resourceCulture);
            }
        }

        internal static string ProvideSecretKey
        {
            get
            {
                return ResourceManager.GetString("ProvideSecretKey", resourceCulture);
            }
        }

        internal static string PublicURLFolderPathIsMandatoryField
        {
            get
            {
                return ResourceManager.GetString("PublicURLFolderPathIsMandatoryField", resourceCulture);
            }
        }

        internal static string QuoraProfileTopicDoesNotExist
        {
            get
            {
                return ResourceManager.GetString("QuoraProfileTopicDoesNotExist", resourceCulture);
            }
        }

        internal static string QuoraQuestionHasBeenRemoved
        {
            get
            {
                return ResourceManager.GetString("QuoraQuestionHasBeenRemoved", resourceCulture);
            }
        }

        internal static string QuoraUsernameIsNotValid
        {
            get
            {
                return ResourceManager.GetString("QuoraUsernameIsNotValid", resourceCulture);
            }
        }

        internal static string RateLimitMaxRetryMustBeBetweenMinAndMax
        {
            get
            {
                return ResourceManager.GetString("RateLimitMaxRetryMustBeBetweenMinAndMax", resourceCulture);
            }
        }

        internal static string RateLimitMaxRetryMustBeGreaterThanOrEqualToX
        {
            get
            {
                return ResourceManager.GetString("RateLimitMaxRetryMustBeGreaterThanOrEqualToX", resourceCulture);
            }
        }

        internal static string RatioMustBeBetween1And10
        {
            get
            {
                return ResourceManager.GetString("RatioMustBeBetween1And10", resourceCulture);
            }
        }

        internal static string ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds
        {
            get
            {
                return ResourceManager.GetString("ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds", resourceCulture);
            }
        }

        internal static string RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase
        {
            get
            {
                return ResourceManager.GetString("RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase", resourceCulture);
            }
        }

        internal static string RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase
        {
            get
            {
                return ResourceManager.GetString("RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase", resourceCulture);
            }
        }

        internal static string RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn
        {
            get
            {
                return ResourceManager.GetString("RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", resourceCulture);
            }
        }

        internal static string RecipientNumberShouldBeStringAttribute
        {
            get
            {
                return ResourceManager.GetString("RecipientNumberShouldBeStringAttribute", resourceCulture);
            }
        }

        internal static string RedemptionLinkIsRequired
        {
            get
            {
                return ResourceManager.GetString("RedemptionLinkIsRequired", resourceCulture);
            }
        }

        internal static string RedirectURIShouldBeNoMoreThan1000InLength
        {
            get
            {
                return ResourceManager.GetString("RedirectURIShouldBeNoMoreThan1000InLength", resourceCulture);
            }
        }

        internal static string RefreshTokenShouldBeNoMoreThan256InLength
        {
            get
            {
                return ResourceManager.GetString("RefreshTokenShouldBeNoMoreThan256InLength", resourceCulture);
            }
        }

        internal static string RequestTimeoutMustBeANumberGreaterThanOrEqualToZero
        {
            get
            {
                return ResourceManager.GetString("RequestTimeoutMustBeANumberGreaterThanOrEqualToZero", resourceCulture);
            }
        }

        internal static string RequestTimeoutMustBeANumberLessThanOrEqualTo1000
        {
            get
            {
                return ResourceManager.GetString("RequestTimeoutMustBeANumberLessThanOrEqualTo1000", resourceCulture);
            }
        }

        internal static string RequestTimeoutMustBeBetween30And1800
        {
            get
            {
                return ResourceManager.GetString("RequestTimeoutMustBeBetween30And1800", resourceCulture);
            }
        }

        internal static string RespondentTableNameContainsIllegalCharacters
        {
            get
            {
                return ResourceManager.GetString("RespondentTableNameContainsIllegalCharacters", resourceCulture);
            }
        }

        internal static string RespondentTableNameMustNotBeADatabaseReservedKeywords
        {
            get
            {
                return ResourceManager.GetString("RespondentTableNameMustNotBeADatabaseReservedKeywords", resourceCulture);
            }
        }

        internal static string RespondentTableNameMustNotBeginWithNumbers
        {
            get
            {
                return ResourceManager.GetString("RespondentTableNameMustNotBeginWithNumbers", resourceCulture);
            }
        }

        internal static string ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization
        {
            get
            {
                return ResourceManager.GetString("ResponsysEmailContentSupportsOnlyUpTo30FieldsForPersonalization", resourceCulture);
            }
        }

        internal static string RetrievalPeriodWindowMustBeBetween1And10000Only
        {
            get
            {
                return ResourceManager.GetString("RetrievalPeriodWindowMustBeBetween1And10000Only", resourceCulture);
            }
        }

        internal static string RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds
        {
            get
            {
                return ResourceManager.GetString("RetryOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds", resourceCulture);
            }
        }

        internal static string RSSChannelRequiresAuthorizationToAccessFeedPress
        {
            get
            {
                return ResourceManager.GetString("RSSChannelRequiresAuthorizationToAccessFeedPress", resourceCulture);
            }
        }

        internal static string SalesforceDataFieldMappingWasNotSet
        {
            get
            {
                return ResourceManager.GetString("SalesforceDataFieldMappingWasNotSet", resourceCulture);
            }
        }

        internal static string ScreenNameAttributeIsDBColumn
        {
            get
            {
                return ResourceManager.GetString("ScreenNameAttributeIsDBColumn", resourceCulture);
            }
        }

        internal static string ScreenNameAttributeIsNotAuxiliaryDatabase
        {
            get
            {
                return ResourceManager.GetString("ScreenNameAttributeIsNotAuxiliaryDatabase", resourceCulture);
            }
        }

        internal static string ScreenNameStringOnly
        {
            get
            {
                return ResourceManager.GetString("ScreenNameStringOnly", resourceCulture);
            }
        }

        internal static string SecondStringToBeConcatenated
        {
            get
            {
                return ResourceManager.GetString("SecondStringToBeConcatenated", resourceCulture);
            }
        }

        internal static string SecretKeyCanBeNoMoreThanCharactersInLength
        {
            get
            {
                return ResourceManager.GetString("SecretKeyCanBeNoMoreThanCharactersInLength", resourceCulture);
            }
        }

        internal static string SecretKeyExceedsMaximumCharacters
        {
            get
            {
                return ResourceManager.GetString("SecretKeyExceedsMaximumCharacters", resourceCulture);
            }
        }

        internal static string SecretKeyShouldNotExceed100CharactersInLength
        {
            get
            {
                return ResourceManager.GetString("SecretKeyShouldNotExceed100CharactersInLength", resourceCulture);
            }
        }

        internal static string SelectAMobilePlatform
        {
            get
            {
                return ResourceManager.GetString("SelectAMobilePlatform", resourceCulture);
            }
        }

        internal static string SelectedAdAccountMustBeAddedToABusinessFirst
        {
            get
            {
                return ResourceManager.GetString("SelectedAdAccountMustBeAddedToABusinessFirst", resourceCulture);
            }
        }

        internal static string SelectedChannelDoesNotSupportRealtimeDynamicContent
        {
            get
            {
                return ResourceManager.GetString("SelectedChannelDoesNotSupportRealtimeDynamicContent", resourceCulture);
            }
        }

        internal static string SelectedChannelFacebookActionDoesnTMatchWithTheOffer
        {
            get
            {
                return ResourceManager.GetString("SelectedChannelFacebookActionDoesnTMatchWithTheOffer", resourceCulture);
            }
        }

        internal static string SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute
        {
            get
            {
                return ResourceManager.GetString("SelectedEmailRecipientAttributeCannotBeSetAsAContactPropertyAttribute", resourceCulture);
            }
        }

        internal static string SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute
        {
            get
            {
                return ResourceManager.GetString("SelectedEmailRecipientAttributeCannotBeSetAsARequiredFieldAttribute", resourceCulture);
            }
        }

        internal static string SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction
        {
            get
            {
                return ResourceManager.GetString("SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction", resourceCulture);
            }
        }

        internal static string SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction
        {
            get
            {
                return ResourceManager.GetString("SelectedFacebookChannelDoesnTSupportTheSelectedFacebookAction", resourceCulture);
            }
        }

        internal static string SelectedIdentityAttributeIsNotSupportedInDatabaseQueries
        {
            get
            {
                return ResourceManager.GetString("SelectedIdentityAttributeIsNotSupportedInDatabaseQueries", resourceCulture);
            }
        }

        internal static string SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy
        {
            get
            {
                return ResourceManager.GetString("SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy", resourceCulture);
            }
        }

        internal static string SelectedTagAttributeIsNotSupportedInDatabaseQueries
        {
            get
            {
                return ResourceManager.GetString("SelectedTagAttributeIsNotSupportedInDatabaseQueries", resourceCulture);
            }
        }

        internal static string SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement
        {
            get
            {
                return ResourceManager.GetString("SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement", resourceCulture);
            }
        }

        internal static string SenderIdMustBeAlphanumericOrHyphenCharacters
        {
            get
            {
                return ResourceManager.GetString("SenderIdMustBeAlphanumericOrHyphenCharacters", resourceCulture);
            }
        }

        internal static string SenderIdShouldNotBeMoreThan20CharactersLong
        {
            get
            {
                return ResourceManager.GetString("SenderIdShouldNotBeMoreThan20CharactersLong", resourceCulture);
            }
        }

        internal static string SendingMessageAsJSONPayloadIsCurrentlyNotSupported
        {
            get
            {
                return ResourceManager.GetString("SendingMessageAsJSONPayloadIsCurrentlyNotSupported", resourceCulture);
            }
        }

        internal static string SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat
        {
            get
            {
                return ResourceManager.GetString("SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat", resourceCulture);
            }
        }

        internal static string SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload
        {
            get
            {
                return ResourceManager.GetString("SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload", resourceCulture);
            }
        }

        internal static string SendingTransactionalEmailIsNotSupported
        {
            get
            {
                return ResourceManager.GetString("SendingTransactionalEmailIsNotSupported", resourceCulture);
            }
        }

        internal static string SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds
        {
            get
            {
                return ResourceManager.GetString("SendOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan1800Seconds", resourceCulture);
            }
        }

        internal static string SendThresholdMustBeBetween1And10
        {
            get
            {
                return ResourceManager.GetString("SendThresholdMustBeBetween1And10", resourceCulture);
            }
        }

        internal static string SerialSendLimitMustBeANumberGreaterThanOrEqualToZero
        {
            get
            {
                return ResourceManager.GetString("SerialSendLimitMustBeANumberGreaterThanOrEqualToZero", resourceCulture);
            }
        }

        internal static string SerialSendLimitMustBeANumberLessThanOrEqualTo1000
        {
            get
            {
                return ResourceManager.GetString("SerialSendLimitMustBeANumberLessThanOrEqualTo1000", resourceCulture);
            }
        }

        internal static string ServerUrlShouldBeNoMoreThan100Characters
        {
            get
            {
                return ResourceManager.GetString("ServerUrlShouldBeNoMoreThan100Characters", resourceCulture);
            }
        }

        internal static string ServerURLShouldBeNoMoreThan4096InLength
        {
            get
            {
                return ResourceManager.GetString("ServerURLShouldBeNoMoreThan4096InLength", resourceCulture);
            }
        }

        internal static string ServerURLShouldBeNoMoreThan500InLength
        {
            get
            {
                return ResourceManager.GetString("ServerURLShouldBeNoMoreThan500InLength", resourceCulture);
            }
        }

        internal static string ServerUrlShouldNotBeMoreThan4096Characters
        {
            get
            {
                return ResourceManager.GetString("ServerUrlShouldNotBeMoreThan4096Characters", resourceCulture);
            }
        }

        internal static string ServiceNameShouldBeNoMoreThan50InLength
        {
            get
            {
                return ResourceManager.GetString("ServiceNameShouldBeNoMoreThan50InLength", resourceCulture);
            }
        }

        internal static string ServicePasswordIsAMandatoryField
        {
            get
            {
                return ResourceManager.GetString("ServicePasswordIsAMandatoryField", resourceCulture);
            }
        }

        internal static string ServicePasswordShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("ServicePasswordShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string ServiceUrlShouldMoreThan1000Length
        {
            get
            {
                return ResourceManager.GetString("ServiceUrlShouldMoreThan1000Length", resourceCulture);
            }
        }

        internal static string ServiceUserNameIsMandatoryField
        {
            get
            {
                return ResourceManager.GetString("ServiceUserNameIsMandatoryField", resourceCulture);
            }
        }

        internal static string ServiceUsernameShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("ServiceUsernameShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string SFTPHostIsAMandatoryField
        {
            get
            {
                return ResourceManager.GetString("SFTPHostIsAMandatoryField", resourceCulture);
            }
        }

        internal static string SFTPHostShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("SFTPHostShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string SFTPPasswordIsMandatoryField
        {
            get
            {
                return ResourceManager.GetString("SFTPPasswordIsMandatoryField", resourceCulture);
            }
        }

        internal static string SFTPPasswordShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("SFTPPasswordShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string SFTPUserNameIsMandatoryField
        {
            get
            {
                return ResourceManager.GetString("SFTPUserNameIsMandatoryField", resourceCulture);
            }
        }

        internal static string SFTPUsernameShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("SFTPUsernameShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string ShortCodeCannotBeANegativeInteger
        {
            get
            {
                return ResourceManager.GetString("ShortCodeCannotBeANegativeInteger", resourceCulture);
            }
        }

        internal static string ShortCodeMustBeNoMoreThan6CharactersInLength
        {
            get
            {
                return ResourceManager.GetString("ShortCodeMustBeNoMoreThan6CharactersInLength", resourceCulture);
            }
        }

        internal static string ShortCodeMustOnlyContainNumericDigits
        {
            get
            {
                return ResourceManager.GetString("ShortCodeMustOnlyContainNumericDigits", resourceCulture);
            }
        }

        internal static string ShortCodeShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("ShortCodeShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string SiteIDShouldBeGreaterThanZero
        {
            get
            {
                return ResourceManager.GetString("SiteIDShouldBeGreaterThanZero", resourceCulture);
            }
        }

        internal static string SiteSuffixShouldBeNoMoreThan100Characters
        {
            get
            {
                return ResourceManager.GetString("SiteSuffixShouldBeNoMoreThan100Characters", resourceCulture);
            }
        }

        internal static string SlideshowAdIsNotAllowedForSelectedObjective
        {
            get
            {
                return ResourceManager.GetString("SlideshowAdIsNotAllowedForSelectedObjective", resourceCulture);
            }
        }

        internal static string SmtpPortNumberMustBeBetween165535Only
        {
            get
            {
                return ResourceManager.GetString("SmtpPortNumberMustBeBetween165535Only", resourceCulture);
            }
        }

        internal static string SmtpServerShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("SmtpServerShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string SomeImagesForSlideshowHaveNotBeenProvided
        {
            get
            {
                return ResourceManager.GetString("SomeImagesForSlideshowHaveNotBeenProvided", resourceCulture);
            }
        }

        internal static string StartRatioMustBeLowerThanRatio
        {
            get
            {
                return ResourceManager.GetString("StartRatioMustBeLowerThanRatio", resourceCulture);
            }
        }

        internal static string StartTagMustBe10CharactersOrLess
        {
            get
            {
                return ResourceManager.GetString("StartTagMustBe10CharactersOrLess", resourceCulture);
            }
        }

        internal static string StateDatabaseFieldName0IsUsedMoreThanOnce
        {
            get
            {
                return ResourceManager.GetString("StateDatabaseFieldName0IsUsedMoreThanOnce", resourceCulture);
            }
        }

        internal static string StateImportTableNameContainsIllegalCharacters
        {
            get
            {
                return ResourceManager.GetString("StateImportTableNameContainsIllegalCharacters", resourceCulture);
            }
        }

        internal static string StateImportTableNameMustBe30CharactersOrLess
        {
            get
            {
                return ResourceManager.GetString("StateImportTableNameMustBe30CharactersOrLess", resourceCulture);
            }
        }

        internal static string StateImportTableNameStartsWithNumericValue
        {
            get
            {
                return ResourceManager.GetString("StateImportTableNameStartsWithNumericValue", resourceCulture);
            }
        }

        internal static string StateName0IsUsedMoreThanOnce
        {
            get
            {
                return ResourceManager.GetString("StateName0IsUsedMoreThanOnce", resourceCulture);
            }
        }

        internal static string SubdomainShouldNotBeMoreThan100Characters
        {
            get
            {
                return ResourceManager.GetString("SubdomainShouldNotBeMoreThan100Characters", resourceCulture);
            }
        }

        internal static string SubjectContainsAnAssetAndExecutionWillFailIfContentExceeds0Characters
        {
            get
            {
                return ResourceManager.GetString("SubjectContainsAnAssetAndExecutionWillFailIfContentExceeds0Characters", resourceCulture);
            }
        }

        internal static string SubjectContainsOneOrMoreInvalidEmbeddedObjectsOnlyAttributesDynamicContentAndTextContentAreAllowed
        {
            get
            {
                return ResourceManager.GetString("SubjectContainsOneOrMoreInvalidEmbeddedObjectsOnlyAttributesDynamicContentAndTextContentAreAllowed", resourceCulture);
            }
        }

        internal static string SubjectLineContainsMoreThanOneDynamicAssets
        {
            get
            {
                return ResourceManager.GetString("SubjectLineContainsMoreThanOneDynamicAssets", resourceCulture);
            }
        }

        internal static string SubjectLineWithDynamicAssetIsNotSupportedInMailchimp
        {
            get
            {
                return ResourceManager.GetString("SubjectLineWithDynamicAssetIsNotSupportedInMailchimp", resourceCulture);
            }
        }

        internal static string SubscriberAccountNameMustBeNoMoreThan100CharactersInLength
        {
            get
            {
                return ResourceManager.GetString("SubscriberAccountNameMustBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }

        internal static string SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter
        {
            get
            {
                return ResourceManager.GetString("SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter", resourceCulture);
            }
        }

        internal static string SubscriberKeyWithAttributeNameIsFromAnAuxiliaryDatabaseAndSoCannotBeUsedAsASubscriberKey
        {
            get
            {
                return ResourceManager.GetString("SubscriberKeyWithAttributeNameIsFromAnAuxiliaryDatabaseAndSoCannotBeUsedAsASubscriberKey", resourceCulture);
            }
        }

        internal static string SubscriptionGroupIsInvalid
        {
            get
            {
                return ResourceManager.GetString("SubscriptionGroupIsInvalid", resourceCulture);
            }
        }

        internal static string SurveyTableNameContainsIllegalCharacters
        {
            get
            {
                return ResourceManager.GetString("SurveyTableNameContainsIllegalCharacters", resourceCulture);
            }
        }

        internal static string SurveyTableNameMustNotBeADatabaseReservedKeywords
        {
            get
            {
                return ResourceManager.GetString("SurveyTableNameMustNotBeADatabaseReservedKeywords", resourceCulture);
            }
        }

        internal static string SurveyTableNameMustNotBeginWithNumbers
        {
            get
            {
                return ResourceManager.GetString("SurveyTableNameMustNotBeginWithNumbers", resourceCulture);
            }
        }

        internal static string TableAssetAttributeFormatIsNotSupportedInMailchimp
        {
            get
            {
                return ResourceManager.GetString("TableAssetAttributeFormatIsNotSupportedInMailchimp", resourceCulture);
            }
        }

        internal static string TableNameCannotContainIllegalCharactersSuchAs
        {
            get
            {
                return ResourceManager.GetString("TableNameCannotContainIllegalCharactersSuchAs", resourceCulture);
            }
        }

        internal static string TagFieldShouldBeSetToAnAttributeBasedOnDatabaseColumn
        {
            get
            {
                return ResourceManager.GetString("TagFieldShouldBeSetToAnAttributeBasedOnDatabaseColumn", resourceCulture);
            }
        }

        internal static string TagFieldShouldContainStringValues
        {
            get
            {
                return ResourceManager.GetString("TagFieldShouldContainStringValues", resourceCulture);
            }
        }

        internal static string TailoredAudienceExportAttributeMappingIsMissing
        {
            get
            {
                return ResourceManager.GetString("TailoredAudienceExportAttributeMappingIsMissing", resourceCulture);
            }
        }

        internal static string TailoredAudienceListLimitMustBeBetween100And10000
        {
            get
            {
                return ResourceManager.GetString("TailoredAudienceListLimitMustBeBetween100And10000", resourceCulture);
            }
        }

        internal static string TailoredAudienceListLimitMustBeBetween25And10000
        {
            get
            {
                return ResourceManager.GetString("TailoredAudienceListLimitMustBeBetween25And10000", resourceCulture);
            }
        }

        internal static string TailoredAudienceListLimitMustBeBetweenAnd10000WithArgs
        {
            get
            {
                return ResourceManager.GetString("TailoredAudienceListLimitMustBeBetweenAnd10000WithArgs", resourceCulture);
            }
        }

        internal static string TextMessageHasBeenProvided
        {
            get
            {
                return ResourceManager.GetString("TextMessageHasBeenProvided", resourceCulture);
            }
        }

        internal static string TextMessageMustBeNoMoreThan160CharactersInLength
        {
            get
            {
                return ResourceManager.GetString("TextMessageMustBeNoMoreThan160CharactersInLength", resourceCulture);
            }
        }

        internal static string TextOnlyContentIsNotApplicableForUseOpenTrackPixel
        {
            get
            {
                return ResourceManager.GetString("TextOnlyContentIsNotApplicableForUseOpenTrackPixel", resourceCulture);
            }
        }

        internal static string TheAPIKeyCanBeNoMoreThanCharactersInLength
        {
            get
            {
                return ResourceManager.GetString("TheAPIKeyCanBeNoMoreThanCharactersInLength", resourceCulture);
            }
        }

        internal static string TheAPIKeyLength
        {
            get
            {
                return ResourceManager.GetString("TheAPIKeyLength", resourceCulture);
            }
        }

        internal static string TheAPISecretCanBeNoMoreThanCharactersInLength
        {
            get
            {
                return ResourceManager.GetString("TheAPISecretCanBeNoMoreThanCharactersInLength", resourceCulture);
            }
        }

        internal static string TheAPIUrlLength
        {
            get
            {
                return ResourceManager.GetString("TheAPIUrlLength", resourceCulture);
            }
        }

        internal static string TheChannelIsNotConfiguredToAllowKeywords
        {
            get
            {
                return ResourceManager.GetString("TheChannelIsNotConfiguredToAllowKeywords", resourceCulture);
            }
        }

        internal static string TheClientIdShouldBeNoMoreThan100InLength
        {
            get
            {
                return ResourceManager.GetString("TheClientIdShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }

        internal static string TheConnectionToBitlyMustBeAuthorized
        {
            get
            {
                return ResourceManager.GetString("TheConnectionToBitlyMustBeAuthorized", resourceCulture);
            }
        }

        internal static string TheConnectionToRebrandlyMustBeAuthorized
        {
            get
            {
                return ResourceManager.GetString("TheConnectionToRebrandlyMustBeAuthorized", resourceCulture);
            }
        }

        internal static string TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels
        {
            get
            {
                return ResourceManager.GetString("TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels", resourceCulture);
            }
        }

        internal static string TheDeliveryStatusCallbackUrlFormatIsNotValid
        {
            get
            {
                return ResourceManager.GetString("TheDeliveryStatusCallbackUrlFormatIsNotValid", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
