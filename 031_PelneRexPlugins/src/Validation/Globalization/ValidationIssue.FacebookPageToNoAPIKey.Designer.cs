namespace PelneRex.Plugins.Validation.Globalization {
    using System;
    
    
    internal partial class ValidationIssue {
        
        /// <summary>
        ///   Looks up a localized string similar to The Facebook Page URL is not well-formed.
        /// </summary>
        internal static string FacebookPageURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("FacebookPageURLIsNotWellFormed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Action Link must be no more than 1000 characters..
        /// </summary>
        internal static string FacebookPostActionLinkMustBeNoMoreThan1000Characters {
            get {
                return ResourceManager.GetString("FacebookPostActionLinkMustBeNoMoreThan1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Action Name must be no more than 100 characters in length..
        /// </summary>
        internal static string FacebookPostActionNameMustBeNoMoreThan100Characters {
            get {
                return ResourceManager.GetString("FacebookPostActionNameMustBeNoMoreThan100Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one Facebook App ID.
        /// </summary>
        internal static string FacebookRequiresOnlyOneAndValidAppID {
            get {
                return ResourceManager.GetString("FacebookRequiresOnlyOneAndValidAppID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one Facebook Page ID.
        /// </summary>
        internal static string FacebookRequiresOnlyOneAndValidPageID {
            get {
                return ResourceManager.GetString("FacebookRequiresOnlyOneAndValidPageID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create new Campaign.
        /// </summary>
        internal static string FailedCreateCampaign {
            get {
                return ResourceManager.GetString("FailedCreateCampaign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create new Lead Source.
        /// </summary>
        internal static string FailedCreateLeadsource {
            get {
                return ResourceManager.GetString("FailedCreateLeadsource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create new Lead Status.
        /// </summary>
        internal static string FailedCreateLeadStatus {
            get {
                return ResourceManager.GetString("FailedCreateLeadStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add new child state to Web Events Data Adapter.
        /// </summary>
        internal static string FailedToAddNewChildStateToWebEventsAdapter {
            get {
                return ResourceManager.GetString("FailedToAddNewChildStateToWebEventsAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add new state to Web Events Data Adapter.
        /// </summary>
        internal static string FailedToAddNewStateToWebEventsAdapter {
            get {
                return ResourceManager.GetString("FailedToAddNewStateToWebEventsAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create link.
        /// </summary>
        internal static string FailedToCreateLink {
            get {
                return ResourceManager.GetString("FailedToCreateLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to remove parent state from Web Events Data Adapter.
        /// </summary>
        internal static string FailedToRemoveSelectedStateFromWebEventsAdapter {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedStateFromWebEventsAdapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;{0}&apos; field will always return a null value..
        /// </summary>
        internal static string FieldIsNull {
            get {
                return ResourceManager.GetString("FieldIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;{0}&apos; field is required for mapping between the Connection Fields and Target Connection Table Fields..
        /// </summary>
        internal static string FieldIsRequiredForMapping {
            get {
                return ResourceManager.GetString("FieldIsRequiredForMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The custom field must have both a name and attribute..
        /// </summary>
        internal static string FieldNameAndAttributeIsMissingForACustomDataField {
            get {
                return ResourceManager.GetString("FieldNameAndAttributeIsMissingForACustomDataField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The field name is being used more than once in the Required Fields List..
        /// </summary>
        internal static string FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields {
            get {
                return ResourceManager.GetString("FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The field name is missing..
        /// </summary>
        internal static string FieldNameIsMissing {
            get {
                return ResourceManager.GetString("FieldNameIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The field with the label &apos;{0}&apos; already exists with the name &apos;{1}&apos;..
        /// </summary>
        internal static string FieldWithNameAlreadyExistsWithFormat {
            get {
                return ResourceManager.GetString("FieldWithNameAlreadyExistsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file import Maximum Duration must be set between 5 and 180 minutes only.
        /// </summary>
        internal static string FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly {
            get {
                return ResourceManager.GetString("FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file name must only contain letters, numbers, underscores, and hyphens..
        /// </summary>
        internal static string FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens {
            get {
                return ResourceManager.GetString("FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;first string to be concatenated&apos;.
        /// </summary>
        internal static string FirstStringToBeConcatenated {
            get {
                return ResourceManager.GetString("FirstStringToBeConcatenated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The FTP configuration is missing..
        /// </summary>
        internal static string FTPConfigurationIsMissing {
            get {
                return ResourceManager.GetString("FTPConfigurationIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The function attribute cannot be the same as the column attribute..
        /// </summary>
        internal static string FunctionAttributeCannotBeSameAsColumnAttribute {
            get {
                return ResourceManager.GetString("FunctionAttributeCannotBeSameAsColumnAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The function attribute cannot be the same as the attribute..
        /// </summary>
        internal static string FunctionAttributeCannotBeTheSameAsTheAttribute {
            get {
                return ResourceManager.GetString("FunctionAttributeCannotBeTheSameAsTheAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The function attribute must belong to the same database as the specified document database definition..
        /// </summary>
        internal static string FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;{0}&apos; with value &apos;{1}&apos; is invalid..
        /// </summary>
        internal static string GetValueIsInvalid {
            get {
                return ResourceManager.GetString("GetValueIsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Global ID should be no more than 100 in length..
        /// </summary>
        internal static string GlobalIDShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("GlobalIDShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The goal index is referenced more than once :: {0}.
        /// </summary>
        internal static string GoalIndexIsReferencedMoreThanOnce {
            get {
                return ResourceManager.GetString("GoalIndexIsReferencedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The goal name ({0}) is used more than once.
        /// </summary>
        internal static string GoalName0IsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("GoalName0IsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a descriptive name for the goal.
        /// </summary>
        internal static string GoalPleaseProvideADescriptiveNameForTheGoal {
            get {
                return ResourceManager.GetString("GoalPleaseProvideADescriptiveNameForTheGoal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The goal index must be greater than 0.
        /// </summary>
        internal static string GoalTheGoalIndexShouldBeGreaterThanZero {
            get {
                return ResourceManager.GetString("GoalTheGoalIndexShouldBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name should be no more than 100 characters in length.
        /// </summary>
        internal static string GoalTheNameShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("GoalTheNameShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The list limit must be between {0:N0} and {1:N0}..
        /// </summary>
        internal static string GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs {
            get {
                return ResourceManager.GetString("GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Google Ads Customer Match Channel requires authorization to access Google Ads..
        /// </summary>
        internal static string GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds {
            get {
                return ResourceManager.GetString("GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Customer Match channel does not match with the Offer Activity channel..
        /// </summary>
        internal static string GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel {
            get {
                return ResourceManager.GetString("GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Google Analytics Account ProfileId should be no more than 100 characters in length.
        /// </summary>
        internal static string GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Google Analytics Account ProfileId should be no more than 20 characters in length.
        /// </summary>
        internal static string GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength {
            get {
                return ResourceManager.GetString("GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Google Analytics adapter requires authorization to access Google Analytics..
        /// </summary>
        internal static string GoogleAnalyticsAdapterRequiresAuthorization {
            get {
                return ResourceManager.GetString("GoogleAnalyticsAdapterRequiresAuthorization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Google Firebase Cloud Messaging channel requires authorization to access Firebase Cloud Messaging.
        /// </summary>
        internal static string GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging {
            get {
                return ResourceManager.GetString("GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Google Firebase Direct Channel requires authorization to access Firebase Cloud Messaging.
        /// </summary>
        internal static string GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging {
            get {
                return ResourceManager.GetString("GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The height must be at least 130 pixels..
        /// </summary>
        internal static string HeightMustBeAtLeast130 {
            get {
                return ResourceManager.GetString("HeightMustBeAtLeast130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height only allows numbers..
        /// </summary>
        internal static string HeightOnlyAllowsNumbers {
            get {
                return ResourceManager.GetString("HeightOnlyAllowsNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hostname is mandatory field.
        /// </summary>
        internal static string HostnameIsMandatoryField {
            get {
                return ResourceManager.GetString("HostnameIsMandatoryField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The identity is not of type Database..
        /// </summary>
        internal static string IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn {
            get {
                return ResourceManager.GetString("IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The identity is not of type String..
        /// </summary>
        internal static string IdentityFieldShouldContainStringValues {
            get {
                return ResourceManager.GetString("IdentityFieldShouldContainStringValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The image carousel ad is not allowed for the selected objective..
        /// </summary>
        internal static string ImageCarouselAdIsNotAllowedForSelectedObjective {
            get {
                return ResourceManager.GetString("ImageCarouselAdIsNotAllowedForSelectedObjective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Duration must be greater than {0}.
        /// </summary>
        internal static string ImageDurationMustBeGreaterThan {
            get {
                return ResourceManager.GetString("ImageDurationMustBeGreaterThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An image is required..
        /// </summary>
        internal static string ImageIsRequired {
            get {
                return ResourceManager.GetString("ImageIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Image URL for the Attach Link is not well-formed.
        /// </summary>
        internal static string ImageURLForTheAttachLinkIsNotWellFormed {
            get {
                return ResourceManager.GetString("ImageURLForTheAttachLinkIsNotWellFormed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Image URL is not well-formed.
        /// </summary>
        internal static string ImageURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("ImageURLIsNotWellFormed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The import table suffix can be no more than 16 characters in length..
        /// </summary>
        internal static string ImportTableSuffixCanBeNoMoreThan16CharactersInLength {
            get {
                return ResourceManager.GetString("ImportTableSuffixCanBeNoMoreThan16CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The import table suffix contains illegal characters: {0}.
        /// </summary>
        internal static string ImportTableSuffixContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("ImportTableSuffixContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The In-Store Promo Code Value is required..
        /// </summary>
        internal static string InStorePromoCodeValueIsRequired {
            get {
                return ResourceManager.GetString("InStorePromoCodeValueIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Bcc email address attribute data type (or source property data type) is invalid.
        /// </summary>
        internal static string InvalidBccEmailAddressAttributeDataType {
            get {
                return ResourceManager.GetString("InvalidBccEmailAddressAttributeDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid connection string :: {0}.
        /// </summary>
        internal static string InvalidConnectionString {
            get {
                return ResourceManager.GetString("InvalidConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Data Extension must be selected, or a new Data Extension name must be provided.
        /// </summary>
        internal static string InvalidDataExtensionName {
            get {
                return ResourceManager.GetString("InvalidDataExtensionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid storage connection string :: {0}.
        /// </summary>
        internal static string InvalidStorageConnectionString {
            get {
                return ResourceManager.GetString("InvalidStorageConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issues may occur at execution if the message content exceeds 2000 characters..
        /// </summary>
        internal static string IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters {
            get {
                return ResourceManager.GetString("IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a descriptive name for the key metric.
        /// </summary>
        internal static string KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric {
            get {
                return ResourceManager.GetString("KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The key metric index must be greater than 0.
        /// </summary>
        internal static string KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero {
            get {
                return ResourceManager.GetString("KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name should be no more than 100 characters in length..
        /// </summary>
        internal static string KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The keyword contains illegal characters: {0}.
        /// </summary>
        internal static string KeywordContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("KeywordContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword must be no more than 20 characters in length..
        /// </summary>
        internal static string KeywordMustBeNoMoreThan20CharactersInLength {
            get {
                return ResourceManager.GetString("KeywordMustBeNoMoreThan20CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Keyword should be no more than 100 in length..
        /// </summary>
        internal static string KeywordShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("KeywordShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Kissmetrics metric is referenced more than once :: {0}.
        /// </summary>
        internal static string KissmetricsMetricIsReferencedMoreThanOnce {
            get {
                return ResourceManager.GetString("KissmetricsMetricIsReferencedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The KMS Encryption Key ID must not be more than 2048 characters long..
        /// </summary>
        internal static string KmsEncryptionKeyCanBeNoMoreThanCharactersInLength {
            get {
                return ResourceManager.GetString("KmsEncryptionKeyCanBeNoMoreThanCharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout is missing.
        /// </summary>
        internal static string LayoutIsMissing {
            get {
                return ResourceManager.GetString("LayoutIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lead Status has been provided for the Lead Stage..
        /// </summary>
        internal static string LeadStatusBeenProvided {
            get {
                return ResourceManager.GetString("LeadStatusBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one &apos;Attribute&apos; URL parameter must be provided in the URL source..
        /// </summary>
        internal static string LeastOneURLParameterAttributeIsMissing {
            get {
                return ResourceManager.GetString("LeastOneURLParameterAttributeIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of the Description has exceeded 1000 Characters..
        /// </summary>
        internal static string LengthOfTheDescriptionExceeds1000Characters {
            get {
                return ResourceManager.GetString("LengthOfTheDescriptionExceeds1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of the Facebook Page Name has exceeded 100 characters..
        /// </summary>
        internal static string LengthOfTheFacebookPageNameExceeds100Characters {
            get {
                return ResourceManager.GetString("LengthOfTheFacebookPageNameExceeds100Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of the Image URL has exceeded 1000 Characters..
        /// </summary>
        internal static string LengthOfTheImageURLExceeds1000Characters {
            get {
                return ResourceManager.GetString("LengthOfTheImageURLExceeds1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of the Link URL has exceeded 1000 Characters..
        /// </summary>
        internal static string LengthOfTheLinkURLExceeds1000Characters {
            get {
                return ResourceManager.GetString("LengthOfTheLinkURLExceeds1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of the Picture URL has exceeded 1000 Characters..
        /// </summary>
        internal static string LengthOfThePictureURLExceeds1000Characters {
            get {
                return ResourceManager.GetString("LengthOfThePictureURLExceeds1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of the Title has exceeded 1000 Characters..
        /// </summary>
        internal static string LengthOfTheTitleExceeds1000Characters {
            get {
                return ResourceManager.GetString("LengthOfTheTitleExceeds1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of the Tooltip has exceeded 1000 Characters..
        /// </summary>
        internal static string LengthOfTheTooltipExceeds1000Characters {
            get {
                return ResourceManager.GetString("LengthOfTheTooltipExceeds1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For best results, lifetime budget should be at least double the daily amount..
        /// </summary>
        internal static string LifetimeBudgetIsSmall {
            get {
                return ResourceManager.GetString("LifetimeBudgetIsSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The linger time must be a number between 0 and the maximum linger time selected in Settings..
        /// </summary>
        internal static string LingerTimeMustBeBetween0AndSettingsMaxLingerTime {
            get {
                return ResourceManager.GetString("LingerTimeMustBeBetween0AndSettingsMaxLingerTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Address for the Link is not well-formed.
        /// </summary>
        internal static string LinkAddressIsNotWellFormed {
            get {
                return ResourceManager.GetString("LinkAddressIsNotWellFormed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Address Must be no more than 1000 characters..
        /// </summary>
        internal static string LinkAddressMustBeNoMoreThan1000Characters {
            get {
                return ResourceManager.GetString("LinkAddressMustBeNoMoreThan1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Caption must be no more than 200 Characters..
        /// </summary>
        internal static string LinkCaptionMustBeNoMoreThan200Characters {
            get {
                return ResourceManager.GetString("LinkCaptionMustBeNoMoreThan200Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Description must be no more than 420 Characters..
        /// </summary>
        internal static string LinkDescriptionMustBeNoMoreThan420Characters {
            get {
                return ResourceManager.GetString("LinkDescriptionMustBeNoMoreThan420Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The LinkedIn channel is waiting for the authorization pin PIN. Please re-save and re-publish this message.
        /// </summary>
        internal static string LinkedInChannelIsWaitingForTheAuthorizationPin {
            get {
                return ResourceManager.GetString("LinkedInChannelIsWaitingForTheAuthorizationPin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This LinkedIn Channel requires authorization to access a LinkedIn Account.
        /// </summary>
        internal static string LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount {
            get {
                return ResourceManager.GetString("LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link name must be no more than 200 Characters..
        /// </summary>
        internal static string LinkNameMustBeNoMoreThan200Characters {
            get {
                return ResourceManager.GetString("LinkNameMustBeNoMoreThan200Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The URL for the Link is not well-formed.
        /// </summary>
        internal static string LinkURLIsNotWellFormed {
            get {
                return ResourceManager.GetString("LinkURLIsNotWellFormed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The login permission list contains duplicates.
        /// </summary>
        internal static string LoginPermissionListContainsDuplicates {
            get {
                return ResourceManager.GetString("LoginPermissionListContainsDuplicates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Account Name should be no more than 100 in length..
        /// </summary>
        internal static string LongAccountName {
            get {
                return ResourceManager.GetString("LongAccountName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Long Code should be no more than 100 in length..
        /// </summary>
        internal static string LongCodeShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("LongCodeShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Send Profile should be no more than 100 in length..
        /// </summary>
        internal static string MarketingSendProfileShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("MarketingSendProfileShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Max Bid Value is required..
        /// </summary>
        internal static string MaxBidValueIsRequired {
            get {
                return ResourceManager.GetString("MaxBidValueIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Bid Value should be equal to the adset budget amount or less..
        /// </summary>
        internal static string MaxBidValueMustBeLessThanOrEqualTheBudgetAmount {
            get {
                return ResourceManager.GetString("MaxBidValueMustBeLessThanOrEqualTheBudgetAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number of files must be greater than or equal to 10.
        /// </summary>
        internal static string MaxImportFileCountGreaterThanOrEqualTo10 {
            get {
                return ResourceManager.GetString("MaxImportFileCountGreaterThanOrEqualTo10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number of files must be greater than zero.
        /// </summary>
        internal static string MaxImportFileCountMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("MaxImportFileCountMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum age must be 65..
        /// </summary>
        internal static string MaximumAgeMustBe65 {
            get {
                return ResourceManager.GetString("MaximumAgeMustBe65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum Nbr of API call retry attempts must be set between 1 and 100 only..
        /// </summary>
        internal static string MaximumApiCallRetryAttemptsMustBeBetween1And100Only {
            get {
                return ResourceManager.GetString("MaximumApiCallRetryAttemptsMustBeBetween1And100Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum retry delay between API calls must be set between 1 and 600 seconds only..
        /// </summary>
        internal static string MaximumApiCallRetryDelayMustBeBetween1And600Only {
            get {
                return ResourceManager.GetString("MaximumApiCallRetryDelayMustBeBetween1And600Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum length of the Delivery State name is set to 100 characters..
        /// </summary>
        internal static string MaximumLengthOfTheDeliveryStateNameIs100Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfTheDeliveryStateNameIs100Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum length of the Import Folder Path is set to 1000 characters..
        /// </summary>
        internal static string MaximumLengthOfTheImportFolderPathIs1000Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfTheImportFolderPathIs1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum length of the Import Job Repository Path is set to 1000 characters..
        /// </summary>
        internal static string MaximumLengthOfTheImportJobRepositoryPathIs1000Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfTheImportJobRepositoryPathIs1000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum length of the State Database Field name is set to 50 characters..
        /// </summary>
        internal static string MaximumLengthOfTheStateDatabaseFieldNameIs50Characters {
            get {
                return ResourceManager.GetString("MaximumLengthOfTheStateDatabaseFieldNameIs50Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number of iterations should be a number greater than zero..
        /// </summary>
        internal static string MaximumNumberOfIterationsShouldBeNumberGreaterThanZero {
            get {
                return ResourceManager.GetString("MaximumNumberOfIterationsShouldBeNumberGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number of iterations should be a number less than 1,000,000..
        /// </summary>
        internal static string MaximumNumberOfIterationsShouldBeNumberLessThan1000000 {
            get {
                return ResourceManager.GetString("MaximumNumberOfIterationsShouldBeNumberLessThan1000000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number of photo rows should be between 1 and 10..
        /// </summary>
        internal static string MaximumNumberOfPhotoRowsShouldBeBetween1And10 {
            get {
                return ResourceManager.GetString("MaximumNumberOfPhotoRowsShouldBeBetween1And10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number of recipients per file must be set between 10,000 and 200,000..
        /// </summary>
        internal static string MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000 {
            get {
                return ResourceManager.GetString("MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number of subscribers should be a number greater than zero..
        /// </summary>
        internal static string MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero {
            get {
                return ResourceManager.GetString("MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum recipients per message must be between 1,000 and 10,000 only..
        /// </summary>
        internal static string MaximumRecipientsPerMessageMustBeBetween100010000Only {
            get {
                return ResourceManager.GetString("MaximumRecipientsPerMessageMustBeBetween100010000Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum recipients per message must be between 10 and 5,000 only..
        /// </summary>
        internal static string MaximumRecipientsPerMessageMustBeBetween105000Only {
            get {
                return ResourceManager.GetString("MaximumRecipientsPerMessageMustBeBetween105000Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Max Price must be between $1.00 and $10,000.00..
        /// </summary>
        internal static string MaxPriceMustBeBetween1And10000 {
            get {
                return ResourceManager.GetString("MaxPriceMustBeBetween1And10000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Maximum retry attempts must be a number between 0 and the maximum number of retry attempts selected in Settings..
        /// </summary>
        internal static string MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts {
            get {
                return ResourceManager.GetString("MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum send batch size attribute is required for Email Offers with marketing type..
        /// </summary>
        internal static string MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers {
            get {
                return ResourceManager.GetString("MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The system may not be able to determine the age range if the year of birth is not in the correct format..
        /// </summary>
        internal static string MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat {
            get {
                return ResourceManager.GetString("MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message content must be no more than 160 characters in length..
        /// </summary>
        internal static string MessageContentMustBeNoMoreThan160CharactersInLength {
            get {
                return ResourceManager.GetString("MessageContentMustBeNoMoreThan160CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message exceeds the maximum number of allowed characters..
        /// </summary>
        internal static string MessageExceedsMaxCharacters {
            get {
                return ResourceManager.GetString("MessageExceedsMaxCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message exceeds the maximum length..
        /// </summary>
        internal static string MessageExceedsMaxLength {
            get {
                return ResourceManager.GetString("MessageExceedsMaxLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message must be no more than 2000 characters in length..
        /// </summary>
        internal static string MessageMustBeNoMoreThan2000Characters {
            get {
                return ResourceManager.GetString("MessageMustBeNoMoreThan2000Characters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Meta Tag: &apos;{0}&apos; is used more than once..
        /// </summary>
        internal static string MetaTagUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("MetaTagUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The meta tag value &apos;{0}&apos; must only contain alphanumeric characters, underscores, hyphens, tabs, line breaks, etc..
        /// </summary>
        internal static string MetaTagValueMustBeAlphanumericCharacters {
            get {
                return ResourceManager.GetString("MetaTagValueMustBeAlphanumericCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Google Analytics Name should be no more than 100 characters in length..
        /// </summary>
        internal static string MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Google Analytics Name should start with &apos;ga&apos;..
        /// </summary>
        internal static string MetricGoogleAnalyticsNameShouldStartWithGa {
            get {
                return ResourceManager.GetString("MetricGoogleAnalyticsNameShouldStartWithGa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Google Analytics metric &apos;gaVisitors&apos; is not valid for use in this context..
        /// </summary>
        internal static string MetricGoogleMetricGaVisitorsIsNotValidForUseInContext {
            get {
                return ResourceManager.GetString("MetricGoogleMetricGaVisitorsIsNotValidForUseInContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Metric Name should be no more than 100 characters in length..
        /// </summary>
        internal static string MetricMetricNameShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("MetricMetricNameShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metric name {0} is used more than once.
        /// </summary>
        internal static string MetricNameIsUsedMoreThanOnce {
            get {
                return ResourceManager.GetString("MetricNameIsUsedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a descriptive name for the metric.
        /// </summary>
        internal static string MetricPleaseProvideDescriptiveNameForTheMetric {
            get {
                return ResourceManager.GetString("MetricPleaseProvideDescriptiveNameForTheMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A name for the metric is required eg: Ga Visits.
        /// </summary>
        internal static string MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits {
            get {
                return ResourceManager.GetString("MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a Google Analytics name for the metric eg &apos;gaVisits&apos;.
        /// </summary>
        internal static string MetricPleaseProvideGoogleAnalyticsNameForTheMetric {
            get {
                return ResourceManager.GetString("MetricPleaseProvideGoogleAnalyticsNameForTheMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide a name for the metric eg &apos;New Signups&apos; or &apos;Accounts Created&apos;.
        /// </summary>
        internal static string MetricPleaseProvideNameForTheMetric {
            get {
                return ResourceManager.GetString("MetricPleaseProvideNameForTheMetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metrics &amp; Conversions has a total limit of {0} metrics and conversions. {1} have been selected..
        /// </summary>
        internal static string MetricsAndConversionsHasTotalLimitOfArgs {
            get {
                return ResourceManager.GetString("MetricsAndConversionsHasTotalLimitOfArgs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metrics &amp; Key Events have a total limit of &lt;N:0&gt; {0} &lt;/N:0&gt; metrics and key events. {1} have been selected..
        /// </summary>
        internal static string MetricsAndKeyEventsHaveATotalLimitOfArgs {
            get {
                return ResourceManager.GetString("MetricsAndKeyEventsHaveATotalLimitOfArgs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Google Analytics name is referenced more than once :: {0}.
        /// </summary>
        internal static string MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce {
            get {
                return ResourceManager.GetString("MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Google Analytics name must only contain alphanumeric characters..
        /// </summary>
        internal static string MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters {
            get {
                return ResourceManager.GetString("MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name should be no more than 100 characters in length..
        /// </summary>
        internal static string MetricTheNameShouldBeNoMoreThan100CharactersInLength {
            get {
                return ResourceManager.GetString("MetricTheNameShouldBeNoMoreThan100CharactersInLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum age must be 13..
        /// </summary>
        internal static string MinimumAgeMustBe13 {
            get {
                return ResourceManager.GetString("MinimumAgeMustBe13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum retry delay between API calls must be set between 1 and 600 seconds only..
        /// </summary>
        internal static string MinimumApiCallRetryDelayMustBeBetween1And600Only {
            get {
                return ResourceManager.GetString("MinimumApiCallRetryDelayMustBeBetween1And600Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A minimum of three images are required..
        /// </summary>
        internal static string MinimumOfThreeImagesAreRequired {
            get {
                return ResourceManager.GetString("MinimumOfThreeImagesAreRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The minimum return on advertising spend must be at least 100%..
        /// </summary>
        internal static string MinimumReturnOnAdvertisingSpendMustBeAtLeast100 {
            get {
                return ResourceManager.GetString("MinimumReturnOnAdvertisingSpendMustBeAtLeast100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Bcc email addresses are not supported using BMCMA SMTP API..
        /// </summary>
        internal static string MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi {
            get {
                return ResourceManager.GetString("MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Facebook action name has been provided.
        /// </summary>
        internal static string NameNoFacebookActionNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NameNoFacebookActionNameHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No push notification message (body for Apple push) has been provided.
        /// </summary>
        internal static string NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No push notification message (body for Apple push) has been provided.
        /// </summary>
        internal static string NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided {
            get {
                return ResourceManager.GetString("NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No valid value for Account SID has been provided..
        /// </summary>
        internal static string NoAccountSIDHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAccountSIDHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No ad account has been provided.
        /// </summary>
        internal static string NoAdAccountHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAdAccountHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No address for the attach link has been provided.
        /// </summary>
        internal static string NoAddressForTheAttachLinkHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAddressForTheAttachLinkHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No ad name has been provided.
        /// </summary>
        internal static string NoAdNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAdNameHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Ad Placements selected..
        /// </summary>
        internal static string NoAdPlacementSelected {
            get {
                return ResourceManager.GetString("NoAdPlacementSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No ad set name has been provided.
        /// </summary>
        internal static string NoAdSetNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAdSetNameHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No ad text has been provided.
        /// </summary>
        internal static string NoAdTextHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAdTextHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No ad title has been provided.
        /// </summary>
        internal static string NoAdTitleHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAdTitleHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No aggregation has been configured to order the results by, therefore the results won&apos;t be ranked in any particular order..
        /// </summary>
        internal static string NoAggregationHasBeenConfiguredToOrderResultsBy {
            get {
                return ResourceManager.GetString("NoAggregationHasBeenConfiguredToOrderResultsBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No aggregations have been selected.
        /// </summary>
        internal static string NoAggregationsHaveBeenSelected {
            get {
                return ResourceManager.GetString("NoAggregationsHaveBeenSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body for Android has not been provided..
        /// </summary>
        internal static string NoAndroidBodyBeenProvided {
            get {
                return ResourceManager.GetString("NoAndroidBodyBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Android Notification Body has been provided.
        /// </summary>
        internal static string NoAndroidFcmNotificationBodyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAndroidFcmNotificationBodyHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title for Android has not been provided..
        /// </summary>
        internal static string NoAndroidTitleBeenProvided {
            get {
                return ResourceManager.GetString("NoAndroidTitleBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Android Notification Title has been provided. .
        /// </summary>
        internal static string NoAndroidTitleHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAndroidTitleHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No API Access Key has been provided..
        /// </summary>
        internal static string NoAPIAccessKeyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAPIAccessKeyHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No API account name has been provided..
        /// </summary>
        internal static string NoAPIAccountNameHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAPIAccountNameHasBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No API Key has been provided..
        /// </summary>
        internal static string NoAPIKeyHasBeenProvided {
            get {
                return ResourceManager.GetString("NoAPIKeyHasBeenProvided", resourceCulture);
            }
        }
    }
}
