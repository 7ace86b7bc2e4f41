namespace PelneRex.Plugins.Globalization {
    using System;
    
    
    public partial class Shared {
        
        public static string ProvidesTheRecipientSEmailAddressNotRequiredIfExecutingViaQueueActivity {
            get {
                return ResourceManager.GetString("ProvidesTheRecipientSEmailAddressNotRequiredIfExecutingViaQueueActivity", resourceCulture);
            }
        }
        
        public static string ProvidesTheRecipientTwitterUserID {
            get {
                return ResourceManager.GetString("ProvidesTheRecipientTwitterUserID", resourceCulture);
            }
        }
        
        public static string ProvidesUsersIdentity {
            get {
                return ResourceManager.GetString("ProvidesUsersIdentity", resourceCulture);
            }
        }
        
        public static string ProvidesUsersIdentityUniquelyIdentifyMessageRecipients {
            get {
                return ResourceManager.GetString("ProvidesUsersIdentityUniquelyIdentifyMessageRecipients", resourceCulture);
            }
        }
        
        public static string ProvidesUsersTag {
            get {
                return ResourceManager.GetString("ProvidesUsersTag", resourceCulture);
            }
        }
        
        public static string ProvidesUsersTagUniquelyIdentifyMessageRecipients {
            get {
                return ResourceManager.GetString("ProvidesUsersTagUniquelyIdentifyMessageRecipients", resourceCulture);
            }
        }
        
        public static string PublicFacingURLWherePersonalizedDynamicContentTableAssetsWillBeUploaded {
            get {
                return ResourceManager.GetString("PublicFacingURLWherePersonalizedDynamicContentTableAssetsWillBeUploaded", resourceCulture);
            }
        }
        
        public static string PublicFileSystemPath {
            get {
                return ResourceManager.GetString("PublicFileSystemPath", resourceCulture);
            }
        }
        
        public static string PublicFolderWithColon {
            get {
                return ResourceManager.GetString("PublicFolderWithColon", resourceCulture);
            }
        }
        
        public static string PublicKeyUsedToEncryptExportedFile {
            get {
                return ResourceManager.GetString("PublicKeyUsedToEncryptExportedFile", resourceCulture);
            }
        }
        
        public static string PublicUrlWithColon {
            get {
                return ResourceManager.GetString("PublicUrlWithColon", resourceCulture);
            }
        }
        
        public static string Purchase {
            get {
                return ResourceManager.GetString("Purchase", resourceCulture);
            }
        }
        
        public static string PurchasedAmount {
            get {
                return ResourceManager.GetString("PurchasedAmount", resourceCulture);
            }
        }
        
        public static string PurchasedCurrency {
            get {
                return ResourceManager.GetString("PurchasedCurrency", resourceCulture);
            }
        }
        
        public static string PURL {
            get {
                return ResourceManager.GetString("PURL", resourceCulture);
            }
        }
        
        public static string PURLAdapterAdmin {
            get {
                return ResourceManager.GetString("PURLAdapterAdmin", resourceCulture);
            }
        }
        
        public static string PushingAndroidNotifications {
            get {
                return ResourceManager.GetString("PushingAndroidNotifications", resourceCulture);
            }
        }
        
        public static string PushingCrossPlatformNotifications {
            get {
                return ResourceManager.GetString("PushingCrossPlatformNotifications", resourceCulture);
            }
        }
        
        public static string PushingIOSNotifications {
            get {
                return ResourceManager.GetString("PushingIOSNotifications", resourceCulture);
            }
        }
        
        public static string PushingWindowsPhoneNotifications {
            get {
                return ResourceManager.GetString("PushingWindowsPhoneNotifications", resourceCulture);
            }
        }
        
        public static string Qualified {
            get {
                return ResourceManager.GetString("Qualified", resourceCulture);
            }
        }
        
        public static string Quarter {
            get {
                return ResourceManager.GetString("Quarter", resourceCulture);
            }
        }
        
        public static string QueryAttributeFieldsWithColon {
            get {
                return ResourceManager.GetString("QueryAttributeFieldsWithColon", resourceCulture);
            }
        }
        
        public static string QueryAttributesWithColon {
            get {
                return ResourceManager.GetString("QueryAttributesWithColon", resourceCulture);
            }
        }
        
        public static string QueryFieldName {
            get {
                return ResourceManager.GetString("QueryFieldName", resourceCulture);
            }
        }
        
        public static string QueryLayer {
            get {
                return ResourceManager.GetString("QueryLayer", resourceCulture);
            }
        }
        
        public static string QueryLayerRequiresSecurityWithColon {
            get {
                return ResourceManager.GetString("QueryLayerRequiresSecurityWithColon", resourceCulture);
            }
        }
        
        public static string QueryLayerSecurityTokenWithColon {
            get {
                return ResourceManager.GetString("QueryLayerSecurityTokenWithColon", resourceCulture);
            }
        }
        
        public static string QueryLayerWithColon {
            get {
                return ResourceManager.GetString("QueryLayerWithColon", resourceCulture);
            }
        }
        
        public static string QueryWhereClauseWithColon {
            get {
                return ResourceManager.GetString("QueryWhereClauseWithColon", resourceCulture);
            }
        }
        
        public static string Queued {
            get {
                return ResourceManager.GetString("Queued", resourceCulture);
            }
        }
        
        public static string QueueDatabaseConnectionString {
            get {
                return ResourceManager.GetString("QueueDatabaseConnectionString", resourceCulture);
            }
        }
        
        public static string QueueManagerChannelNameToUse {
            get {
                return ResourceManager.GetString("QueueManagerChannelNameToUse", resourceCulture);
            }
        }
        
        public static string QueueManagerNameUsedToAccess {
            get {
                return ResourceManager.GetString("QueueManagerNameUsedToAccess", resourceCulture);
            }
        }
        
        public static string QueueManagerNameWithColon {
            get {
                return ResourceManager.GetString("QueueManagerNameWithColon", resourceCulture);
            }
        }
        
        public static string Quit {
            get {
                return ResourceManager.GetString("Quit", resourceCulture);
            }
        }
        
        public static string Quora {
            get {
                return ResourceManager.GetString("Quora", resourceCulture);
            }
        }
        
        public static string QuoraButton {
            get {
                return ResourceManager.GetString("QuoraButton", resourceCulture);
            }
        }
        
        public static string QuoraButtonDesigner {
            get {
                return ResourceManager.GetString("QuoraButtonDesigner", resourceCulture);
            }
        }
        
        public static string QuoteIdentifier {
            get {
                return ResourceManager.GetString("QuoteIdentifier", resourceCulture);
            }
        }
        
        public static string QuoteLiteral {
            get {
                return ResourceManager.GetString("QuoteLiteral", resourceCulture);
            }
        }
        
        public static string QuoteTweets {
            get {
                return ResourceManager.GetString("QuoteTweets", resourceCulture);
            }
        }
        
        public static string QuoteWithColon {
            get {
                return ResourceManager.GetString("QuoteWithColon", resourceCulture);
            }
        }
        
        public static string RabbitMQ {
            get {
                return ResourceManager.GetString("RabbitMQ", resourceCulture);
            }
        }
        
        public static string RabbitMQConnectorAdmin {
            get {
                return ResourceManager.GetString("RabbitMQConnectorAdmin", resourceCulture);
            }
        }
        
        public static string RaiseToPowerOf {
            get {
                return ResourceManager.GetString("RaiseToPowerOf", resourceCulture);
            }
        }
        
        public static string Random {
            get {
                return ResourceManager.GetString("Random", resourceCulture);
            }
        }
        
        public static string RandomSeedWithColon {
            get {
                return ResourceManager.GetString("RandomSeedWithColon", resourceCulture);
            }
        }
        
        public static string Range {
            get {
                return ResourceManager.GetString("Range", resourceCulture);
            }
        }
        
        public static string RateLimitExceeded {
            get {
                return ResourceManager.GetString("RateLimitExceeded", resourceCulture);
            }
        }
        
        public static string RatioWithColon {
            get {
                return ResourceManager.GetString("RatioWithColon", resourceCulture);
            }
        }
        
        public static string Razuna {
            get {
                return ResourceManager.GetString("Razuna", resourceCulture);
            }
        }
        
        public static string RazunaContentConnectorAdmin {
            get {
                return ResourceManager.GetString("RazunaContentConnectorAdmin", resourceCulture);
            }
        }
        
        public static string RazunaServerUrl {
            get {
                return ResourceManager.GetString("RazunaServerUrl", resourceCulture);
            }
        }
        
        public static string Reach {
            get {
                return ResourceManager.GetString("Reach", resourceCulture);
            }
        }
        
        public static string ReadFromTestQueue {
            get {
                return ResourceManager.GetString("ReadFromTestQueue", resourceCulture);
            }
        }
        
        public static string ReadingFileComplete {
            get {
                return ResourceManager.GetString("ReadingFileComplete", resourceCulture);
            }
        }
        
        public static string ReadingFileFrom {
            get {
                return ResourceManager.GetString("ReadingFileFrom", resourceCulture);
            }
        }
        
        public static string Reads {
            get {
                return ResourceManager.GetString("Reads", resourceCulture);
            }
        }
        
        public static string Reason {
            get {
                return ResourceManager.GetString("Reason", resourceCulture);
            }
        }
        
        public static string Received {
            get {
                return ResourceManager.GetString("Received", resourceCulture);
            }
        }
        
        public static string ReceivedConfirmationFromSalesforceMarketingCloudThatEmailSendHasCompletedSuccessfully {
            get {
                return ResourceManager.GetString("ReceivedConfirmationFromSalesforceMarketingCloudThatEmailSendHasCompletedSuccessfully", resourceCulture);
            }
        }
        
        public static string ReceiveOperationTimeoutWithColon {
            get {
                return ResourceManager.GetString("ReceiveOperationTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string ReceiveTimeoutWithColon {
            get {
                return ResourceManager.GetString("ReceiveTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string Receiving {
            get {
                return ResourceManager.GetString("Receiving", resourceCulture);
            }
        }
        
        public static string RecipientAddressKeyWithColon {
            get {
                return ResourceManager.GetString("RecipientAddressKeyWithColon", resourceCulture);
            }
        }
        
        public static string RecipientAddressWithColon {
            get {
                return ResourceManager.GetString("RecipientAddressWithColon", resourceCulture);
            }
        }
        
        public static string RecipientEmailWithColon {
            get {
                return ResourceManager.GetString("RecipientEmailWithColon", resourceCulture);
            }
        }
        
        public static string RecipientPhoneWithColon {
            get {
                return ResourceManager.GetString("RecipientPhoneWithColon", resourceCulture);
            }
        }
        
        public static string RecipientSAddedToASeedList {
            get {
                return ResourceManager.GetString("RecipientSAddedToASeedList", resourceCulture);
            }
        }
        
        public static string RecipientsScreenNameWithColon {
            get {
                return ResourceManager.GetString("RecipientsScreenNameWithColon", resourceCulture);
            }
        }
        
        public static string RecipientTwitterUserID {
            get {
                return ResourceManager.GetString("RecipientTwitterUserID", resourceCulture);
            }
        }
        
        public static string RecordsFailedWithColon {
            get {
                return ResourceManager.GetString("RecordsFailedWithColon", resourceCulture);
            }
        }
        
        public static string RecordsProcessedWithColon {
            get {
                return ResourceManager.GetString("RecordsProcessedWithColon", resourceCulture);
            }
        }
        
        public static string Reddit {
            get {
                return ResourceManager.GetString("Reddit", resourceCulture);
            }
        }
        
        public static string RedditButton {
            get {
                return ResourceManager.GetString("RedditButton", resourceCulture);
            }
        }
        
        public static string RedditButtonDesigner {
            get {
                return ResourceManager.GetString("RedditButtonDesigner", resourceCulture);
            }
        }
        
        public static string RedditChannelAdmin {
            get {
                return ResourceManager.GetString("RedditChannelAdmin", resourceCulture);
            }
        }
        
        public static string RedemptionCodeWithColon {
            get {
                return ResourceManager.GetString("RedemptionCodeWithColon", resourceCulture);
            }
        }
        
        public static string RedemptionLinkUrlWithColon {
            get {
                return ResourceManager.GetString("RedemptionLinkUrlWithColon", resourceCulture);
            }
        }
        
        public static string RedirectURIForOAuthCalls {
            get {
                return ResourceManager.GetString("RedirectURIForOAuthCalls", resourceCulture);
            }
        }
        
        public static string RedirectUriOfFacebookApp {
            get {
                return ResourceManager.GetString("RedirectUriOfFacebookApp", resourceCulture);
            }
        }
        
        public static string RedirectUriOfYoutubeApi {
            get {
                return ResourceManager.GetString("RedirectUriOfYoutubeApi", resourceCulture);
            }
        }
        
        public static string RedirectURIToUseWhenMakingOAuth20AccessTokenRequests {
            get {
                return ResourceManager.GetString("RedirectURIToUseWhenMakingOAuth20AccessTokenRequests", resourceCulture);
            }
        }
        
        public static string RedirectUriWithColon {
            get {
                return ResourceManager.GetString("RedirectUriWithColon", resourceCulture);
            }
        }
        
        public static string RedirectURLUsedToConnectToSalesforceService {
            get {
                return ResourceManager.GetString("RedirectURLUsedToConnectToSalesforceService", resourceCulture);
            }
        }
        
        public static string RedirectUrlWithColon {
            get {
                return ResourceManager.GetString("RedirectUrlWithColon", resourceCulture);
            }
        }
        
        public static string PelneRexDataManagement {
            get {
                return ResourceManager.GetString("PelneRexDataManagement", resourceCulture);
            }
        }
        
        public static string PelneRexInteraction {
            get {
                return ResourceManager.GetString("PelneRexInteraction", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionDotMailerChannelDynamicExternalContentProvider {
            get {
                return ResourceManager.GetString("PelneRexInteractionDotMailerChannelDynamicExternalContentProvider", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionImportFileWithFormat {
            get {
                return ResourceManager.GetString("PelneRexInteractionImportFileWithFormat", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionImportMap {
            get {
                return ResourceManager.GetString("PelneRexInteractionImportMap", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionImportMapWithFormat {
            get {
                return ResourceManager.GetString("PelneRexInteractionImportMapWithFormat", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionImportWithFormat {
            get {
                return ResourceManager.GetString("PelneRexInteractionImportWithFormat", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionRealTime {
            get {
                return ResourceManager.GetString("PelneRexInteractionRealTime", resourceCulture);
            }
        }
        
        public static string Redscale {
            get {
                return ResourceManager.GetString("Redscale", resourceCulture);
            }
        }
        
        public static string ReEstablishingSessionReExecutingQuery {
            get {
                return ResourceManager.GetString("ReEstablishingSessionReExecutingQuery", resourceCulture);
            }
        }
        
        public static string ReExecutingQuery {
            get {
                return ResourceManager.GetString("ReExecutingQuery", resourceCulture);
            }
        }
        
        public static string ReexecutingQueryWithoutEllipsis {
            get {
                return ResourceManager.GetString("ReexecutingQueryWithoutEllipsis", resourceCulture);
            }
        }
        
        public static string Referral {
            get {
                return ResourceManager.GetString("Referral", resourceCulture);
            }
        }
        
        public static string ReferralLabelWithColon {
            get {
                return ResourceManager.GetString("ReferralLabelWithColon", resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        public static string RefreshingResultsWithEllipsis {
            get {
                return ResourceManager.GetString("RefreshingResultsWithEllipsis", resourceCulture);
            }
        }
        
        public static string RefreshingWithEllipsis {
            get {
                return ResourceManager.GetString("RefreshingWithEllipsis", resourceCulture);
            }
        }
        
        public static string RefreshPreview {
            get {
                return ResourceManager.GetString("RefreshPreview", resourceCulture);
            }
        }
        
        public static string RefreshResults {
            get {
                return ResourceManager.GetString("RefreshResults", resourceCulture);
            }
        }
        
        public static string RefreshTokenUsedToConnectToAcousticService {
            get {
                return ResourceManager.GetString("RefreshTokenUsedToConnectToAcousticService", resourceCulture);
            }
        }
        
        public static string RefreshTokenWithColon {
            get {
                return ResourceManager.GetString("RefreshTokenWithColon", resourceCulture);
            }
        }
        
        public static string RegionEndpointWithColon {
            get {
                return ResourceManager.GetString("RegionEndpointWithColon", resourceCulture);
            }
        }
        
        public static string RegisteredTagsWithColon {
            get {
                return ResourceManager.GetString("RegisteredTagsWithColon", resourceCulture);
            }
        }
        
        public static string RegisterTestEventOnEventQueue {
            get {
                return ResourceManager.GetString("RegisterTestEventOnEventQueue", resourceCulture);
            }
        }
        
        public static string RegistrationTokenWithColon {
            get {
                return ResourceManager.GetString("RegistrationTokenWithColon", resourceCulture);
            }
        }
        
        public static string Rejected {
            get {
                return ResourceManager.GetString("Rejected", resourceCulture);
            }
        }
        
        public static string RelayDelivery {
            get {
                return ResourceManager.GetString("RelayDelivery", resourceCulture);
            }
        }
        
        public static string RelayInjection {
            get {
                return ResourceManager.GetString("RelayInjection", resourceCulture);
            }
        }
        
        public static string RelayPermfail {
            get {
                return ResourceManager.GetString("RelayPermfail", resourceCulture);
            }
        }
        
        public static string RelayRejection {
            get {
                return ResourceManager.GetString("RelayRejection", resourceCulture);
            }
        }
        
        public static string RelayTempfail {
            get {
                return ResourceManager.GetString("RelayTempfail", resourceCulture);
            }
        }
        
        public static string ReloadingDataFieldsFromMicrosoftDynamicsCRMWillCauseYourExistingDataFieldMappingToResetDoYouWantToContinue {
            get {
                return ResourceManager.GetString("ReloadingDataFieldsFromMicrosoftDynamicsCRMWillCauseYourExistingDataFieldMappingToResetDoYouWantToContinue", resourceCulture);
            }
        }
        
        public static string ReloadingDataFieldsFromSalesforceWillCauseYourExistingDataFieldMappingToResetDoYouWantToContinue {
            get {
                return ResourceManager.GetString("ReloadingDataFieldsFromSalesforceWillCauseYourExistingDataFieldMappingToResetDoYouWantToContinue", resourceCulture);
            }
        }
        
        public static string ReloadingDataFieldsWillCauseYourExistingDataFieldMappingToResetDoYouWantToContinue {
            get {
                return ResourceManager.GetString("ReloadingDataFieldsWillCauseYourExistingDataFieldMappingToResetDoYouWantToContinue", resourceCulture);
            }
        }
        
        public static string ReloadPageAfterLoginWithColon {
            get {
                return ResourceManager.GetString("ReloadPageAfterLoginWithColon", resourceCulture);
            }
        }
        
        public static string ReminderFromUserThatFileIsAwaitingApproval {
            get {
                return ResourceManager.GetString("ReminderFromUserThatFileIsAwaitingApproval", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string RemoveAllCharactersFromRightPositionOfSpecifiedCharacterExpression {
            get {
                return ResourceManager.GetString("RemoveAllCharactersFromRightPositionOfSpecifiedCharacterExpression", resourceCulture);
            }
        }
        
        public static string RemoveAttribute {
            get {
                return ResourceManager.GetString("RemoveAttribute", resourceCulture);
            }
        }
        
        public static string RemoveCategoryName {
            get {
                return ResourceManager.GetString("RemoveCategoryName", resourceCulture);
            }
        }
        
        public static string RemoveDecimalTrailingZeroesWithColon {
            get {
                return ResourceManager.GetString("RemoveDecimalTrailingZeroesWithColon", resourceCulture);
            }
        }
        
        public static string RemoveDefaultTextFooter {
            get {
                return ResourceManager.GetString("RemoveDefaultTextFooter", resourceCulture);
            }
        }
        
        public static string RemoveDefaultTextFooterWithColon {
            get {
                return ResourceManager.GetString("RemoveDefaultTextFooterWithColon", resourceCulture);
            }
        }
        
        public static string RemoveFooterWithColon {
            get {
                return ResourceManager.GetString("RemoveFooterWithColon", resourceCulture);
            }
        }
        
        public static string RemoveItemsFromCurrentSelection {
            get {
                return ResourceManager.GetString("RemoveItemsFromCurrentSelection", resourceCulture);
            }
        }
        
        public static string RemovesAllInstancesOfBFromStringE {
            get {
                return ResourceManager.GetString("RemovesAllInstancesOfBFromStringE", resourceCulture);
            }
        }
        
        public static string RemovesAllLeadingBlanksInTheString {
            get {
                return ResourceManager.GetString("RemovesAllLeadingBlanksInTheString", resourceCulture);
            }
        }
        
        public static string RemovesAllTrailingSpacesInTheString {
            get {
                return ResourceManager.GetString("RemovesAllTrailingSpacesInTheString", resourceCulture);
            }
        }
        
        public static string RemovesDefaultFooterFromTextPartOfEmailContent {
            get {
                return ResourceManager.GetString("RemovesDefaultFooterFromTextPartOfEmailContent", resourceCulture);
            }
        }
        
        public static string RemoveSelectedAttributes {
            get {
                return ResourceManager.GetString("RemoveSelectedAttributes", resourceCulture);
            }
        }
        
        public static string RemoveSelectedCustomData {
            get {
                return ResourceManager.GetString("RemoveSelectedCustomData", resourceCulture);
            }
        }
        
        public static string RemoveSelectedDataFields {
            get {
                return ResourceManager.GetString("RemoveSelectedDataFields", resourceCulture);
            }
        }
        
        public static string RemoveSelectedDeliveryState {
            get {
                return ResourceManager.GetString("RemoveSelectedDeliveryState", resourceCulture);
            }
        }
        
        public static string RemoveSelectedGoal {
            get {
                return ResourceManager.GetString("RemoveSelectedGoal", resourceCulture);
            }
        }
        
        public static string RemoveSelectedItem {
            get {
                return ResourceManager.GetString("RemoveSelectedItem", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMapping {
            get {
                return ResourceManager.GetString("RemoveSelectedMapping", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMappings {
            get {
                return ResourceManager.GetString("RemoveSelectedMappings", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMetric {
            get {
                return ResourceManager.GetString("RemoveSelectedMetric", resourceCulture);
            }
        }
        
        public static string RemoveSelectedPermission {
            get {
                return ResourceManager.GetString("RemoveSelectedPermission", resourceCulture);
            }
        }
        
        public static string RemoveSelectedQueryAttributeField {
            get {
                return ResourceManager.GetString("RemoveSelectedQueryAttributeField", resourceCulture);
            }
        }
        
        public static string RemoveSelectedRequiredField {
            get {
                return ResourceManager.GetString("RemoveSelectedRequiredField", resourceCulture);
            }
        }
        
        public static string RemoveSelectedState {
            get {
                return ResourceManager.GetString("RemoveSelectedState", resourceCulture);
            }
        }
        
        public static string RemoveSelectedTag {
            get {
                return ResourceManager.GetString("RemoveSelectedTag", resourceCulture);
            }
        }
        
        public static string RemoveSelectedUrlParameter {
            get {
                return ResourceManager.GetString("RemoveSelectedUrlParameter", resourceCulture);
            }
        }
        
        public static string RemoveSelectedWordExclusion {
            get {
                return ResourceManager.GetString("RemoveSelectedWordExclusion", resourceCulture);
            }
        }
        
        public static string RemovesFooterFromEmailContent {
            get {
                return ResourceManager.GetString("RemovesFooterFromEmailContent", resourceCulture);
            }
        }
        
        public static string RemovesLeadingAndTrailingBlanksFromAString {
            get {
                return ResourceManager.GetString("RemovesLeadingAndTrailingBlanksFromAString", resourceCulture);
            }
        }
        
        public static string RemovesLeadingAndTrailingWhitespaceFromStringN {
            get {
                return ResourceManager.GetString("RemovesLeadingAndTrailingWhitespaceFromStringN", resourceCulture);
            }
        }
        
        public static string RemovesLeadingSpacesFromACharacterExpression {
            get {
                return ResourceManager.GetString("RemovesLeadingSpacesFromACharacterExpression", resourceCulture);
            }
        }
        
        public static string RemovesLeadingWhiteSpaceFromStringN {
            get {
                return ResourceManager.GetString("RemovesLeadingWhiteSpaceFromStringN", resourceCulture);
            }
        }
        
        public static string RemovesTrailingSpaces {
            get {
                return ResourceManager.GetString("RemovesTrailingSpaces", resourceCulture);
            }
        }
        
        public static string RemovesTrailingSpacesFromCharacterExpression {
            get {
                return ResourceManager.GetString("RemovesTrailingSpacesFromCharacterExpression", resourceCulture);
            }
        }
        
        public static string RemovesTrailingWhitespaceFromStringN {
            get {
                return ResourceManager.GetString("RemovesTrailingWhitespaceFromStringN", resourceCulture);
            }
        }
        
        public static string RemoveTheLongestStringContainingOnlyCharactersFromCharactersASpaceByDefaultFromTheEndOfString {
            get {
                return ResourceManager.GetString("RemoveTheLongestStringContainingOnlyCharactersFromCharactersASpaceByDefaultFromTheEnd" +
                        "OfString", resourceCulture);
            }
        }
        
        public static string RemoveTheLongestStringContainingOnlyCharactersFromCharactersSpaceByDefaultFromTheStartOfString {
            get {
                return ResourceManager.GetString("RemoveTheLongestStringContainingOnlyCharactersFromCharactersSpaceByDefaultFromTheStart" +
                        "OfString", resourceCulture);
            }
        }
        
        public static string RemoveTheLongestStringContainingOnlyTheCharactersASpaceByDefaultFromTheStartEndBothEndsOfTheString {
            get {
                return ResourceManager.GetString("RemoveTheLongestStringContainingOnlyTheCharactersASpaceByDefaultFromTheStartEndBothEnd" +
                        "sOfTheString", resourceCulture);
            }
        }
        
        public static string RemoveTheSelectedCustomHeader {
            get {
                return ResourceManager.GetString("RemoveTheSelectedCustomHeader", resourceCulture);
            }
        }
        
        public static string RemoveTheSelectedUSState {
            get {
                return ResourceManager.GetString("RemoveTheSelectedUSState", resourceCulture);
            }
        }
        
        public static string RemoveThisAttribute {
            get {
                return ResourceManager.GetString("RemoveThisAttribute", resourceCulture);
            }
        }
        
        public static string RemoveThisCustomHeader {
            get {
                return ResourceManager.GetString("RemoveThisCustomHeader", resourceCulture);
            }
        }
        
        public static string RemoveThisField {
            get {
                return ResourceManager.GetString("RemoveThisField", resourceCulture);
            }
        }
        
        public static string RemoveThisGoal {
            get {
                return ResourceManager.GetString("RemoveThisGoal", resourceCulture);
            }
        }
        
        public static string RemoveThisKeyEvent {
            get {
                return ResourceManager.GetString("RemoveThisKeyEvent", resourceCulture);
            }
        }
        
        public static string RemoveThisMetaTag {
            get {
                return ResourceManager.GetString("RemoveThisMetaTag", resourceCulture);
            }
        }
        
        public static string RemoveThisMetric {
            get {
                return ResourceManager.GetString("RemoveThisMetric", resourceCulture);
            }
        }
        
        public static string RemoveThisTag {
            get {
                return ResourceManager.GetString("RemoveThisTag", resourceCulture);
            }
        }
        
        public static string RemoveThisUrlParameter {
            get {
                return ResourceManager.GetString("RemoveThisUrlParameter", resourceCulture);
            }
        }
        
        public static string RemoveThisUserGroup {
            get {
                return ResourceManager.GetString("RemoveThisUserGroup", resourceCulture);
            }
        }
        
        public static string RemoveThisVideo {
            get {
                return ResourceManager.GetString("RemoveThisVideo", resourceCulture);
            }
        }
        
        public static string Repeat {
            get {
                return ResourceManager.GetString("Repeat", resourceCulture);
            }
        }
        
        public static string RepeatingStringOfCharactersToFillTheOutputString {
            get {
                return ResourceManager.GetString("RepeatingStringOfCharactersToFillTheOutputString", resourceCulture);
            }
        }
        
        public static string RepeatsTextSpecifiedNumberOfTimes {
            get {
                return ResourceManager.GetString("RepeatsTextSpecifiedNumberOfTimes", resourceCulture);
            }
        }
        
        public static string Replace {
            get {
                return ResourceManager.GetString("Replace", resourceCulture);
            }
        }
        
        public static string ReplaceAllOccurrencesInStringOfSubstringFromWithSubstringTo {
            get {
                return ResourceManager.GetString("ReplaceAllOccurrencesInStringOfSubstringFromWithSubstringTo", resourceCulture);
            }
        }
        
        public static string ReplacementCharacterExpression {
            get {
                return ResourceManager.GetString("ReplacementCharacterExpression", resourceCulture);
            }
        }
        
        public static string ReplacementString {
            get {
                return ResourceManager.GetString("ReplacementString", resourceCulture);
            }
        }
        
        public static string ReplacementSubstringExpression {
            get {
                return ResourceManager.GetString("ReplacementSubstringExpression", resourceCulture);
            }
        }
        
        public static string ReplacesAllFoundCharactersWithSpecifiedSourceString {
            get {
                return ResourceManager.GetString("ReplacesAllFoundCharactersWithSpecifiedSourceString", resourceCulture);
            }
        }
        
        public static string ReplacesAllInstancesOfBWithCInStringE {
            get {
                return ResourceManager.GetString("ReplacesAllInstancesOfBWithCInStringE", resourceCulture);
            }
        }
        
        public static string ReplacesAllOccurrencesOfASubstringWithinAStringAndReturnsTheNewString {
            get {
                return ResourceManager.GetString("ReplacesAllOccurrencesOfASubstringWithinAStringAndReturnsTheNewString", resourceCulture);
            }
        }
        
        public static string ReplacesAllOccurrencesOfSpecifiedCharacterStringValueToAnotherStringValue {
            get {
                return ResourceManager.GetString("ReplacesAllOccurrencesOfSpecifiedCharacterStringValueToAnotherStringValue", resourceCulture);
            }
        }
        
        public static string ReplacesAllOccurrencesOfValueWithValueInOriginalValue {
            get {
                return ResourceManager.GetString("ReplacesAllOccurrencesOfValueWithValueInOriginalValue", resourceCulture);
            }
        }
        
        public static string ReplacesSubstringInAStringWithANewValue {
            get {
                return ResourceManager.GetString("ReplacesSubstringInAStringWithANewValue", resourceCulture);
            }
        }
        
        public static string Replies {
            get {
                return ResourceManager.GetString("Replies", resourceCulture);
            }
        }
        
        public static string Reply {
            get {
                return ResourceManager.GetString("Reply", resourceCulture);
            }
        }
        
        public static string ReplyAbuse {
            get {
                return ResourceManager.GetString("ReplyAbuse", resourceCulture);
            }
        }
        
        public static string ReplyChangeAddress {
            get {
                return ResourceManager.GetString("ReplyChangeAddress", resourceCulture);
            }
        }
        
        public static string ReplyMailBlock {
            get {
                return ResourceManager.GetString("ReplyMailBlock", resourceCulture);
            }
        }
        
        public static string ReplyMailRestriction {
            get {
                return ResourceManager.GetString("ReplyMailRestriction", resourceCulture);
            }
        }
        
        public static string ReplyOther {
            get {
                return ResourceManager.GetString("ReplyOther", resourceCulture);
            }
        }
        
        public static string ReportedAsSpam {
            get {
                return ResourceManager.GetString("ReportedAsSpam", resourceCulture);
            }
        }
        
        public static string RepresentsTheBaseValue {
            get {
                return ResourceManager.GetString("RepresentsTheBaseValue", resourceCulture);
            }
        }
        
        public static string RepresentsTheExtractField {
            get {
                return ResourceManager.GetString("RepresentsTheExtractField", resourceCulture);
            }
        }
        
        public static string RepresetsThePowerValue {
            get {
                return ResourceManager.GetString("RepresetsThePowerValue", resourceCulture);
            }
        }
    }
}
