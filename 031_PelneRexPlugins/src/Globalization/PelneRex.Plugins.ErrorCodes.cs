/*
 * Maps a run of fixed text keys to localized strings, one static read-only string property per
 * key. Every getter calls ResourceManager.GetString with its own key literal and the shared
 * resourceCulture value, and returns the result. ResourceManager and resourceCulture are members
 * of Shared that these getters read but never assign, so every property depends on them and on the
 * culture they name at the moment of the call. Nothing is cached: each read repeats the lookup, so
 * a change to resourceCulture between two reads can give two different strings. The properties
 * never call one another, and callers need no particular order of calls.
 */
namespace PelneRex.Plugins.Globalization {
    public partial class Shared {
        
        /// <summary>
        /// Passes the literal "PartOfDateToWhichAnIntegerNumberIsAdded", which is the same text as
        /// the property name, to GetString together with resourceCulture. Renaming the property
        /// alone leaves the lookup unchanged. Editing the literal points the getter at a different
        /// entry.
        /// </summary>
        public static string PartOfDateToWhichAnIntegerNumberIsAdded {
            get {
                // Returns GetString's result exactly as given, with no trimming, formatting,
                // fallback text or check of its own, so whatever that call yields for this key
                // reaches the caller unchanged.
                return ResourceManager.GetString("PartOfDateToWhichAnIntegerNumberIsAdded", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares its opening words with the property above but ends in "WillBeAdded" instead of
        /// "NumberIsAdded". The lookup compares whole keys, so these are separate entries, and
        /// changing the text behind one does not change what the other returns.
        /// </summary>
        public static string PartOfDateToWhichAnIntegerWillBeAdded {
            get {
                return ResourceManager.GetString("PartOfDateToWhichAnIntegerWillBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a run of three keys that differ only in where the word "The" appears. Each
        /// literal is matched exactly, so a caller gets the text of whichever entry the chosen
        /// property names, and the three are easy to confuse when picking one.
        /// </summary>
        public static string PartOfStartDateAndEndDateThatSpecifiesTypeOfBoundaryCrossed {
            get {
                return ResourceManager.GetString("PartOfStartDateAndEndDateThatSpecifiesTypeOfBoundaryCrossed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adds "The" both before "StartDate" and before "Type", compared with the key above. That
        /// alone makes it a distinct lookup.
        /// </summary>
        public static string PartOfTheStartDateAndEndDateThatSpecifiesTheTypeOfBoundaryCrossed {
            get {
                return ResourceManager.GetString("PartOfTheStartDateAndEndDateThatSpecifiesTheTypeOfBoundaryCrossed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keeps the first "The" but drops the one before "Type". Together with the two keys above,
        /// this gives three separate entries for three very similar names.
        /// </summary>
        public static string PartOfTheStartDateAndEndDateThatSpecifiesTypeOfBoundaryCrossed {
            get {
                return ResourceManager.GetString("PartOfTheStartDateAndEndDateThatSpecifiesTypeOfBoundaryCrossed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Holds no value of its own. The string it returns is whatever the resource entry under
        /// this key holds for the culture in resourceCulture at the time of the call.
        /// </summary>
        public static string PasswordForLoginToWebdamStorage {
            get {
                return ResourceManager.GetString("PasswordForLoginToWebdamStorage", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here through PasswordWithColon the names share the "Password" prefix only in
        /// spelling. There is no base key, grouping or shared lookup between them, and each getter
        /// makes its own separate GetString call.
        /// </summary>
        public static string PasswordToLoginToChannel {
            get {
                return ResourceManager.GetString("PasswordToLoginToChannel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is an ordinary string literal, so a misspelt key still compiles and the mistake
        /// shows only at run time, in what GetString returns. Keeping each literal identical to its
        /// property name makes such a mismatch easy to spot by eye.
        /// </summary>
        public static string PasswordUsedAuthenticateAgainstMarigoldService {
            get {
                return ResourceManager.GetString("PasswordUsedAuthenticateAgainstMarigoldService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToAuthenticateAgainstMailChimpService {
            get {
                return ResourceManager.GetString("PasswordUsedToAuthenticateAgainstMailChimpService", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next one differ only in their closing words, "FTPServer" versus
        /// "Service". Each property reads only its own entry.
        /// </summary>
        public static string PasswordUsedToConnectToAcousticFTPServer {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToAcousticFTPServer", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToAcousticService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToAcousticService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToCheetahmailFtpServerHostAddress {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToCheetahmailFtpServerHostAddress", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToCheetahmailService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToCheetahmailService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToConcrete5 {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToConcrete5", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToDotMailerService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToDotMailerService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToEdialogFtpServer {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToEdialogFtpServer", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToEdialogService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToEdialogService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToIbmMarketingCloudFtpServer {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToIbmMarketingCloudFtpServer", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToIbmMarketingCloudService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToIbmMarketingCloudService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToLiverampSftpServer {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToLiverampSftpServer", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToLuxSciService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToLuxSciService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToMPulseService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToMPulseService", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs by name with PortNumberUsedToConnectToQueueManager further down. The two getters
        /// share nothing beyond ResourceManager and resourceCulture, and reading one neither needs
        /// nor affects the other.
        /// </summary>
        public static string PasswordUsedToConnectToQueueManager {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToQueueManager", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToResponsysFtpServer {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToResponsysFtpServer", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToResponsysService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToResponsysService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToSalesforce {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToSalesforce", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToSalesforceMarketingCloudFtpServer {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToSalesforceMarketingCloudFtpServer", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToSalesforceMarketingCloudService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToSalesforceMarketingCloudService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToSendgridService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToSendgridService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToSharepoint {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToSharepoint", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToSharePointOnline {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToSharePointOnline", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToSmtpRelayService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToSmtpRelayService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToSmtpService {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToSmtpService", resourceCulture);
            }
        }
        
        public static string PasswordUsedToConnectToWebdav {
            get {
                return ResourceManager.GetString("PasswordUsedToConnectToWebdav", resourceCulture);
            }
        }
        
        public static string PasswordUsedToProveIdentityInDrupal {
            get {
                return ResourceManager.GetString("PasswordUsedToProveIdentityInDrupal", resourceCulture);
            }
        }
        
        public static string PasswordUsedToProveIdentityToUmbracoServer {
            get {
                return ResourceManager.GetString("PasswordUsedToProveIdentityToUmbracoServer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Static and get-only, so callers read Shared.PasswordWithColon but cannot assign it.
        /// Changing the text it returns means changing the resource entry or resourceCulture, not
        /// this property.
        /// </summary>
        public static string PasswordWithColon {
            get {
                return ResourceManager.GetString("PasswordWithColon", resourceCulture);
            }
        }
        
        public static string PauboxDynamicContentTemplate {
            get {
                return ResourceManager.GetString("PauboxDynamicContentTemplate", resourceCulture);
            }
        }
        
        public static string PauboxEmailChannelAdmin {
            get {
                return ResourceManager.GetString("PauboxEmailChannelAdmin", resourceCulture);
            }
        }
        
        public static string PauboxTrace {
            get {
                return ResourceManager.GetString("PauboxTrace", resourceCulture);
            }
        }
        
        public static string PauboxTraceChannelSynchronizationTasksEventSImportedAcrossFulfillmentActivities {
            get {
                return ResourceManager.GetString("PauboxTraceChannelSynchronizationTasksEventSImportedAcrossFulfillmentActivities", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next are identical except for "Completed" versus "Starting". Everything
        /// after that word matches, yet they are two separate entries and are looked up
        /// independently.
        /// </summary>
        public static string PauboxTraceChannelSynchronizationTasksSyncCompletedAtYyyyMMDdHHMmSs {
            get {
                return ResourceManager.GetString("PauboxTraceChannelSynchronizationTasksSyncCompletedAtYyyyMMDdHHMmSs", resourceCulture);
            }
        }
        
        public static string PauboxTraceChannelSynchronizationTasksSyncStartingAtYyyyMMDdHHMmSs {
            get {
                return ResourceManager.GetString("PauboxTraceChannelSynchronizationTasksSyncStartingAtYyyyMMDdHHMmSs", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only reads ResourceManager and resourceCulture and writes nothing. Concurrent reads of
        /// this or any other property here therefore touch no state that these getters change.
        /// </summary>
        public static string PeopleEngaged {
            get {
                return ResourceManager.GetString("PeopleEngaged", resourceCulture);
            }
        }
        
        public static string PercentOff {
            get {
                return ResourceManager.GetString("PercentOff", resourceCulture);
            }
        }
        
        public static string PercentValueWithColon {
            get {
                return ResourceManager.GetString("PercentValueWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Members appear in case-insensitive alphabetical order of their keys. "PerDay" follows
        /// "PercentValueWithColon" because "c" sorts before "d" once case is ignored; an ordinal
        /// comparison would put the capital "D" first instead.
        /// </summary>
        public static string PerDay {
            get {
                return ResourceManager.GetString("PerDay", resourceCulture);
            }
        }
        
        public static string PerformingFileTransferActivityTask {
            get {
                return ResourceManager.GetString("PerformingFileTransferActivityTask", resourceCulture);
            }
        }
        
        public static string PerformingSend {
            get {
                return ResourceManager.GetString("PerformingSend", resourceCulture);
            }
        }
        
        /// <summary>
        /// Comes after "PerformingSend" under the same ordering: once "Perform" is matched, "i"
        /// precedes "R" when case is ignored.
        /// </summary>
        public static string PerformRequestHasFailed {
            get {
                return ResourceManager.GetString("PerformRequestHasFailed", resourceCulture);
            }
        }
        
        public static string PersonalAccessTokenToUseToConnectToAContentfulSpace {
            get {
                return ResourceManager.GetString("PersonalAccessTokenToUseToConnectToAContentfulSpace", resourceCulture);
            }
        }
        
        /// <summary>
        /// Country-named entries such as this one, Poland and Portugal are looked up the same way
        /// as every other key. Any difference between languages comes only from resourceCulture,
        /// not from code here.
        /// </summary>
        public static string Philippines {
            get {
                return ResourceManager.GetString("Philippines", resourceCulture);
            }
        }
        
        public static string PhoneDataExtensionFieldNameWithColon {
            get {
                return ResourceManager.GetString("PhoneDataExtensionFieldNameWithColon", resourceCulture);
            }
        }
        
        public static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
        
        public static string PhoneNumberUsedAsMessageSenderDisplayedOnTheReceivingDevice {
            get {
                return ResourceManager.GetString("PhoneNumberUsedAsMessageSenderDisplayedOnTheReceivingDevice", resourceCulture);
            }
        }
        
        public static string PhoneNumberWasNotFoundInTwilioAccount {
            get {
                return ResourceManager.GetString("PhoneNumberWasNotFoundInTwilioAccount", resourceCulture);
            }
        }
        
        public static string PhotographyArtTravelCommaSeparatedInterests {
            get {
                return ResourceManager.GetString("PhotographyArtTravelCommaSeparatedInterests", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Picture", "PictureUrl" and "PictureWithColon" are three separate keys. GetString
        /// receives the whole literal "Picture", so this short key is never treated as a prefix
        /// that could match the longer ones.
        /// </summary>
        public static string Picture {
            get {
                return ResourceManager.GetString("Picture", resourceCulture);
            }
        }
        
        /// <summary>
        /// "PicturesWithColon" sits before "PictureUrl" because, after the shared "Picture", "s"
        /// sorts before "U" when case is ignored.
        /// </summary>
        public static string PicturesWithColon {
            get {
                return ResourceManager.GetString("PicturesWithColon", resourceCulture);
            }
        }
        
        public static string PictureUrl {
            get {
                return ResourceManager.GetString("PictureUrl", resourceCulture);
            }
        }
        
        public static string PictureWithColon {
            get {
                return ResourceManager.GetString("PictureWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Takes no parameters and inserts no values into the text it returns. Any caller that
        /// pairs it with an identifier has to combine them on the returned string itself.
        /// </summary>
        public static string PinCreatedWithID {
            get {
                return ResourceManager.GetString("PinCreatedWithID", resourceCulture);
            }
        }
        
        public static string PinpointApplicationWithColon {
            get {
                return ResourceManager.GetString("PinpointApplicationWithColon", resourceCulture);
            }
        }
        
        public static string PinsWithColon {
            get {
                return ResourceManager.GetString("PinsWithColon", resourceCulture);
            }
        }
        
        public static string PinWithColon {
            get {
                return ResourceManager.GetString("PinWithColon", resourceCulture);
            }
        }
        
        public static string PivotTable {
            get {
                return ResourceManager.GetString("PivotTable", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read repeats the lookup. A caller that needs this text many times in a row, for
        /// example inside a loop, can read it once into a local variable and reuse that value.
        /// </summary>
        public static string PivotTableDataCopiedToClipboard {
            get {
                return ResourceManager.GetString("PivotTableDataCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string PivotTableOptions {
            get {
                return ResourceManager.GetString("PivotTableOptions", resourceCulture);
            }
        }
        
        public static string PixelIdWithColon {
            get {
                return ResourceManager.GetString("PixelIdWithColon", resourceCulture);
            }
        }
        
        public static string Placements {
            get {
                return ResourceManager.GetString("Placements", resourceCulture);
            }
        }
        
        public static string Planned {
            get {
                return ResourceManager.GetString("Planned", resourceCulture);
            }
        }
        
        public static string PleaseCheckCardinalityEachJoinUsedCreateExport {
            get {
                return ResourceManager.GetString("PleaseCheckCardinalityEachJoinUsedCreateExport", resourceCulture);
            }
        }
        
        public static string PleaseChooseMarketingTemplateToViewItsDetails {
            get {
                return ResourceManager.GetString("PleaseChooseMarketingTemplateToViewItsDetails", resourceCulture);
            }
        }
        
        public static string PleaseConfigureADocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("PleaseConfigureADocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        public static string PleaseConfigureAResolutionLevel {
            get {
                return ResourceManager.GetString("PleaseConfigureAResolutionLevel", resourceCulture);
            }
        }
        
        public static string PleaseCorrectIssuesBeforeTryingAgain {
            get {
                return ResourceManager.GetString("PleaseCorrectIssuesBeforeTryingAgain", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three keys starting with "PleaseEnter" each name a separate entry. The getters are
        /// independent, so a caller can read any one of them without reading the others first.
        /// </summary>
        public static string PleaseEnterPinBelowToCompleteAuthorizationWithColon {
            get {
                return ResourceManager.GetString("PleaseEnterPinBelowToCompleteAuthorizationWithColon", resourceCulture);
            }
        }
        
        public static string PleaseEnterTheCodeBelowToCompleteAuthorization {
            get {
                return ResourceManager.GetString("PleaseEnterTheCodeBelowToCompleteAuthorization", resourceCulture);
            }
        }
        
        public static string PleaseEnterTheURLBelowToCompleteAuthorization {
            get {
                return ResourceManager.GetString("PleaseEnterTheURLBelowToCompleteAuthorization", resourceCulture);
            }
        }
        
        public static string PleaseProvideTheClientId {
            get {
                return ResourceManager.GetString("PleaseProvideTheClientId", resourceCulture);
            }
        }
        
        public static string PleaseSeeErrorLogsForMoreDetailsOfTheError {
            get {
                return ResourceManager.GetString("PleaseSeeErrorLogsForMoreDetailsOfTheError", resourceCulture);
            }
        }
        
        public static string PleaseSelectCellFromPageLayoutToVieweditItsContents {
            get {
                return ResourceManager.GetString("PleaseSelectCellFromPageLayoutToVieweditItsContents", resourceCulture);
            }
        }
        
        public static string PleaseSelectMarketingTemplate {
            get {
                return ResourceManager.GetString("PleaseSelectMarketingTemplate", resourceCulture);
            }
        }
        
        public static string PleaseSelectTopicFromExistingTopics {
            get {
                return ResourceManager.GetString("PleaseSelectTopicFromExistingTopics", resourceCulture);
            }
        }
        
        public static string PluginType {
            get {
                return ResourceManager.GetString("PluginType", resourceCulture);
            }
        }
        
        public static string Poland {
            get {
                return ResourceManager.GetString("Poland", resourceCulture);
            }
        }
        
        public static string PolicyRejection {
            get {
                return ResourceManager.GetString("PolicyRejection", resourceCulture);
            }
        }
        
        public static string PortNumberUsedToConnectToQueueManager {
            get {
                return ResourceManager.GetString("PortNumberUsedToConnectToQueueManager", resourceCulture);
            }
        }
        
        public static string Portugal {
            get {
                return ResourceManager.GetString("Portugal", resourceCulture);
            }
        }
        
        public static string PortWithColon {
            get {
                return ResourceManager.GetString("PortWithColon", resourceCulture);
            }
        }
        
        public static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        public static string PositionOfCharacter {
            get {
                return ResourceManager.GetString("PositionOfCharacter", resourceCulture);
            }
        }
        
        public static string PositionToStartSearchAt {
            get {
                return ResourceManager.GetString("PositionToStartSearchAt", resourceCulture);
            }
        }
        
        public static string PositiveIntegerThatSpecifiesTheStartIndexOfCharactersToReturn {
            get {
                return ResourceManager.GetString("PositiveIntegerThatSpecifiesTheStartIndexOfCharactersToReturn", resourceCulture);
            }
        }
        
        public static string PositiveOrNegativeIntegerUsedToAddMonthsFromDates {
            get {
                return ResourceManager.GetString("PositiveOrNegativeIntegerUsedToAddMonthsFromDates", resourceCulture);
            }
        }
        
        public static string Post {
            get {
                return ResourceManager.GetString("Post", resourceCulture);
            }
        }
        
        public static string PostActionLink {
            get {
                return ResourceManager.GetString("PostActionLink", resourceCulture);
            }
        }
        
        public static string PostActionWithColon {
            get {
                return ResourceManager.GetString("PostActionWithColon", resourceCulture);
            }
        }
        
        public static string PostAdOnFacebookWall {
            get {
                return ResourceManager.GetString("PostAdOnFacebookWall", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the key above because, after "Posta", "d" sorts before "l" when case is ignored,
        /// even though the capital "A" in the key above differs in case from the "a" here.
        /// </summary>
        public static string PostalZipCode {
            get {
                return ResourceManager.GetString("PostalZipCode", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key writes "Url", while the next one writes "URL". Each literal copies the casing
        /// of its own stored name, so normalising the spelling in one of them could stop it
        /// matching its entry.
        /// </summary>
        public static string PostAuthenticationRedirectionUrl {
            get {
                return ResourceManager.GetString("PostAuthenticationRedirectionUrl", resourceCulture);
            }
        }
        
        public static string PostAuthenticationRedirectionURLMustMatchValueAtRedditPortal {
            get {
                return ResourceManager.GetString("PostAuthenticationRedirectionURLMustMatchValueAtRedditPortal", resourceCulture);
            }
        }
        
        public static string PostgreSQLDataAdapter {
            get {
                return ResourceManager.GetString("PostgreSQLDataAdapter", resourceCulture);
            }
        }
        
        public static string PostHasBeenPublishedViaChannelAsPartOfOfferByActivity {
            get {
                return ResourceManager.GetString("PostHasBeenPublishedViaChannelAsPartOfOfferByActivity", resourceCulture);
            }
        }
        
        public static string PostInitialSyncDurationWithColon {
            get {
                return ResourceManager.GetString("PostInitialSyncDurationWithColon", resourceCulture);
            }
        }
        
        public static string PostInitialSyncFrequencyWithColon {
            get {
                return ResourceManager.GetString("PostInitialSyncFrequencyWithColon", resourceCulture);
            }
        }
        
        public static string PostStateWithColon {
            get {
                return ResourceManager.GetString("PostStateWithColon", resourceCulture);
            }
        }
        
        public static string PostTypeWithColon {
            get {
                return ResourceManager.GetString("PostTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Power" and "PowerDescription" are distinct keys. The getter for the longer one does not
        /// build on this one; it simply passes a different literal.
        /// </summary>
        public static string Power {
            get {
                return ResourceManager.GetString("Power", resourceCulture);
            }
        }
        
        public static string PowerDescription {
            get {
                return ResourceManager.GetString("PowerDescription", resourceCulture);
            }
        }
        
        public static string PowerToRaiseFloatExpressionTo {
            get {
                return ResourceManager.GetString("PowerToRaiseFloatExpressionTo", resourceCulture);
            }
        }
        
        public static string PowerToWhichToRaiseTheNumericExpression {
            get {
                return ResourceManager.GetString("PowerToWhichToRaiseTheNumericExpression", resourceCulture);
            }
        }
        
        public static string PrecisionToRoundTheNumericExpressionTo {
            get {
                return ResourceManager.GetString("PrecisionToRoundTheNumericExpressionTo", resourceCulture);
            }
        }
        
        public static string PrehashedDataWithColon {
            get {
                return ResourceManager.GetString("PrehashedDataWithColon", resourceCulture);
            }
        }
        
        public static string PreheaderIsUsedToSpecifyTheTextToAppearAsTheEmailPreheader {
            get {
                return ResourceManager.GetString("PreheaderIsUsedToSpecifyTheTextToAppearAsTheEmailPreheader", resourceCulture);
            }
        }
        
        public static string PreheaderWithColon {
            get {
                return ResourceManager.GetString("PreheaderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a run of 13 properties whose names begin with "Preparing". Nothing here links
        /// them into a sequence, so any order in which they appear to a user comes from the calling
        /// code.
        /// </summary>
        public static string PreparingCampaignCreation {
            get {
                return ResourceManager.GetString("PreparingCampaignCreation", resourceCulture);
            }
        }
        
        public static string PreparingDataOnboardingProcess {
            get {
                return ResourceManager.GetString("PreparingDataOnboardingProcess", resourceCulture);
            }
        }
        
        public static string PreparingForBulkUpload {
            get {
                return ResourceManager.GetString("PreparingForBulkUpload", resourceCulture);
            }
        }
        
        public static string PreparingForCampaignMemberBulkUpload {
            get {
                return ResourceManager.GetString("PreparingForCampaignMemberBulkUpload", resourceCulture);
            }
        }
        
        public static string PreparingForMicrosoftDynamicsCRMCampaignCreation {
            get {
                return ResourceManager.GetString("PreparingForMicrosoftDynamicsCRMCampaignCreation", resourceCulture);
            }
        }
        
        public static string PreparingToCreateProfileExtensionTable {
            get {
                return ResourceManager.GetString("PreparingToCreateProfileExtensionTable", resourceCulture);
            }
        }
        
        public static string PreparingToExtractData {
            get {
                return ResourceManager.GetString("PreparingToExtractData", resourceCulture);
            }
        }
        
        public static string PreparingToGetCampaignID {
            get {
                return ResourceManager.GetString("PreparingToGetCampaignID", resourceCulture);
            }
        }
        
        public static string PreparingToSendMailMergeBatch {
            get {
                return ResourceManager.GetString("PreparingToSendMailMergeBatch", resourceCulture);
            }
        }
        
        public static string PreparingToSendResponsysEmail {
            get {
                return ResourceManager.GetString("PreparingToSendResponsysEmail", resourceCulture);
            }
        }
        
        public static string PreparingToSendTwilioMessages {
            get {
                return ResourceManager.GetString("PreparingToSendTwilioMessages", resourceCulture);
            }
        }
        
        public static string PreparingToUploadMembersToProfileExtensionTable {
            get {
                return ResourceManager.GetString("PreparingToUploadMembersToProfileExtensionTable", resourceCulture);
            }
        }
        
        public static string PreparingToUploadSupplementalTableMembers {
            get {
                return ResourceManager.GetString("PreparingToUploadSupplementalTableMembers", resourceCulture);
            }
        }
        
        public static string PrestoDataAdapter {
            get {
                return ResourceManager.GetString("PrestoDataAdapter", resourceCulture);
            }
        }
        
        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        public static string PreviewHashCreated {
            get {
                return ResourceManager.GetString("PreviewHashCreated", resourceCulture);
            }
        }
        
        public static string PreviewImageOnlyButtonAppearanceWillDifferBasedOnSettingsWhenPublished {
            get {
                return ResourceManager.GetString("PreviewImageOnlyButtonAppearanceWillDifferBasedOnSettingsWhenPublished", resourceCulture);
            }
        }
        
        public static string PreviousPage {
            get {
                return ResourceManager.GetString("PreviousPage", resourceCulture);
            }
        }
        
        public static string PrimaryMarketingSourceThatDirectedContactToOrganization {
            get {
                return ResourceManager.GetString("PrimaryMarketingSourceThatDirectedContactToOrganization", resourceCulture);
            }
        }
        
        public static string PrimaryMarketingSourceThatPromptedLeadToMakeContact {
            get {
                return ResourceManager.GetString("PrimaryMarketingSourceThatPromptedLeadToMakeContact", resourceCulture);
            }
        }
        
        public static string PrivacySettingOnlyAppliesIfChannelDoesNotUseUserAccountImpersonation {
            get {
                return ResourceManager.GetString("PrivacySettingOnlyAppliesIfChannelDoesNotUseUserAccountImpersonation", resourceCulture);
            }
        }
        
        public static string PrivacyWithColon {
            get {
                return ResourceManager.GetString("PrivacyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// "PrivateKey" and "PrivateKeyWithColon" read two different entries. The getters are
        /// identical apart from the literal, and which text a caller receives depends only on the
        /// property it picks.
        /// </summary>
        public static string PrivateKey {
            get {
                return ResourceManager.GetString("PrivateKey", resourceCulture);
            }
        }
        
        public static string PrivateKeyFileUsedToAuthenticateToResponsysFileServerUsingPublicKeyCryptography {
            get {
                return ResourceManager.GetString("PrivateKeyFileUsedToAuthenticateToResponsysFileServerUsingPublicKeyCryptography", resourceCulture);
            }
        }
        
        public static string PrivateKeyWithColon {
            get {
                return ResourceManager.GetString("PrivateKeyWithColon", resourceCulture);
            }
        }
        
        public static string ProcessDirectoryLocatedAt {
            get {
                return ResourceManager.GetString("ProcessDirectoryLocatedAt", resourceCulture);
            }
        }
        
        public static string Processed {
            get {
                return ResourceManager.GetString("Processed", resourceCulture);
            }
        }
        
        public static string ProcessedEntries {
            get {
                return ResourceManager.GetString("ProcessedEntries", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the one carrying the _Duplicate_1_ suffix below read two different
        /// entries. The one a caller uses decides which text it gets, and editing one entry leaves
        /// the other unchanged.
        /// </summary>
        public static string ProcessedEventFilesLocationWithColon {
            get {
                return ResourceManager.GetString("ProcessedEventFilesLocationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the property name ends in _Duplicate_1_, but the key passed to GetString ends in
        /// "_Duplicate[1]". Square brackets cannot appear in a C# identifier, so unlike most
        /// members the name and the literal differ and must each be edited on their own.
        /// </summary>
        public static string ProcessedEventFilesLocationWithColon_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ProcessedEventFilesLocationWithColon_Duplicate[1]", resourceCulture);
            }
        }
        
        public static string ProcessedFileRetentionPeriodWithColon {
            get {
                return ResourceManager.GetString("ProcessedFileRetentionPeriodWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the same mapping as the bracketed key above. The name ending "_Duplicate_1_"
        /// reads "ProcessedFileRetentionPeriodWithColon_Duplicate[1]", a separate entry from the
        /// unsuffixed key in the property just before it.
        /// </summary>
        public static string ProcessedFileRetentionPeriodWithColon_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ProcessedFileRetentionPeriodWithColon_Duplicate[1]", resourceCulture);
            }
        }
        
        public static string ProcessedRecordForMailMerge {
            get {
                return ResourceManager.GetString("ProcessedRecordForMailMerge", resourceCulture);
            }
        }
        
        public static string ProcessedSeedForMailMerge {
            get {
                return ResourceManager.GetString("ProcessedSeedForMailMerge", resourceCulture);
            }
        }
        
        public static string Processing {
            get {
                return ResourceManager.GetString("Processing", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digits belong to the key. This entry and the next, which ends in
        /// "01200Avg", are matched character for character and are separate lookups.
        /// </summary>
        public static string ProcessingEmailContentForContacts00 {
            get {
                return ResourceManager.GetString("ProcessingEmailContentForContacts00", resourceCulture);
            }
        }
        
        public static string ProcessingEmailContentForContacts01200Avg {
            get {
                return ResourceManager.GetString("ProcessingEmailContentForContacts01200Avg", resourceCulture);
            }
        }
        
        public static string ProcessingOutgoingFilesAt {
            get {
                return ResourceManager.GetString("ProcessingOutgoingFilesAt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows "ProcessingOutgoingFilesAt" because, after "Process", "i" sorts before "O" when
        /// case is ignored.
        /// </summary>
        public static string ProcessOlderEventFilesFirstWithColon {
            get {
                return ResourceManager.GetString("ProcessOlderEventFilesFirstWithColon", resourceCulture);
            }
        }
        
        public static string ProductionSuppressionOptions {
            get {
                return ResourceManager.GetString("ProductionSuppressionOptions", resourceCulture);
            }
        }
        
        public static string ProfileExtensionTableCreated {
            get {
                return ResourceManager.GetString("ProfileExtensionTableCreated", resourceCulture);
            }
        }
        
        public static string ProfileExtensionTableWithNameCreated {
            get {
                return ResourceManager.GetString("ProfileExtensionTableWithNameCreated", resourceCulture);
            }
        }
        
        public static string ProfileListWithColon {
            get {
                return ResourceManager.GetString("ProfileListWithColon", resourceCulture);
            }
        }
        
        public static string ProfileUrlWithColon {
            get {
                return ResourceManager.GetString("ProfileUrlWithColon", resourceCulture);
            }
        }
        
        public static string ProgressChunkWithColon {
            get {
                return ResourceManager.GetString("ProgressChunkWithColon", resourceCulture);
            }
        }
        
        public static string ProgressReportEmailWithColon {
            get {
                return ResourceManager.GetString("ProgressReportEmailWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ProjectIdWithColon" and "ProjectIDWithColonUpperCaseID" differ both in the case of "Id"
        /// and in the added suffix, so they are two entries. A caller chooses which form it gets by
        /// choosing the property.
        /// </summary>
        public static string ProjectIdWithColon {
            get {
                return ResourceManager.GetString("ProjectIdWithColon", resourceCulture);
            }
        }
        
        public static string ProjectIDWithColonUpperCaseID {
            get {
                return ResourceManager.GetString("ProjectIDWithColonUpperCaseID", resourceCulture);
            }
        }
        
        public static string PromotedImpressions {
            get {
                return ResourceManager.GetString("PromotedImpressions", resourceCulture);
            }
        }
        
        public static string PromotedLikes {
            get {
                return ResourceManager.GetString("PromotedLikes", resourceCulture);
            }
        }
        
        public static string PromotedReplies {
            get {
                return ResourceManager.GetString("PromotedReplies", resourceCulture);
            }
        }
        
        public static string PromotedRetweets {
            get {
                return ResourceManager.GetString("PromotedRetweets", resourceCulture);
            }
        }
        
        public static string PromotedUrlLinkClicks {
            get {
                return ResourceManager.GetString("PromotedUrlLinkClicks", resourceCulture);
            }
        }
        
        public static string PromotedUserProfileClicks {
            get {
                return ResourceManager.GetString("PromotedUserProfileClicks", resourceCulture);
            }
        }
        
        public static string PromptsUserToShareThisOnSocialNetworks {
            get {
                return ResourceManager.GetString("PromptsUserToShareThisOnSocialNetworks", resourceCulture);
            }
        }
        
        public static string PropertyConfiguredMarigoldUsedChannelExecution {
            get {
                return ResourceManager.GetString("PropertyConfiguredMarigoldUsedChannelExecution", resourceCulture);
            }
        }
        
        /// <summary>
        /// "PropertyMaps" comes before "PropertyMapWithColon" because, after "PropertyMap", "s"
        /// sorts before "W" when case is ignored.
        /// </summary>
        public static string PropertyMaps {
            get {
                return ResourceManager.GetString("PropertyMaps", resourceCulture);
            }
        }
        
        public static string PropertyMapWithColon {
            get {
                return ResourceManager.GetString("PropertyMapWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sits before the start-date property only because of the alphabetical ordering, not
        /// because of any order of use. Neither getter depends on the other, and callers may read
        /// them in either order.
        /// </summary>
        public static string ProposedEndDateWithColon {
            get {
                return ResourceManager.GetString("ProposedEndDateWithColon", resourceCulture);
            }
        }
        
        public static string ProposedStartDateWithColon {
            get {
                return ResourceManager.GetString("ProposedStartDateWithColon", resourceCulture);
            }
        }
        
        public static string ProtectConfigurationIdWithColon {
            get {
                return ResourceManager.GetString("ProtectConfigurationIdWithColon", resourceCulture);
            }
        }
        
        public static string ProtocolWithColon {
            get {
                return ResourceManager.GetString("ProtocolWithColon", resourceCulture);
            }
        }
        
        public static string ProvidesCallbackServiceUrlThatCollectsChannelDeliveryStates {
            get {
                return ResourceManager.GetString("ProvidesCallbackServiceUrlThatCollectsChannelDeliveryStates", resourceCulture);
            }
        }
        
        public static string ProvidesContentToBeExported {
            get {
                return ResourceManager.GetString("ProvidesContentToBeExported", resourceCulture);
            }
        }
        
        public static string ProvidesKeyToUniquelyIdentifyRecipient {
            get {
                return ResourceManager.GetString("ProvidesKeyToUniquelyIdentifyRecipient", resourceCulture);
            }
        }
        
        public static string ProvidesRecipientsEmailAddress {
            get {
                return ResourceManager.GetString("ProvidesRecipientsEmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extends the key of the property above with "OrOtherAddressField", but it is its own
        /// entry. Updating the text of one does not carry over to the other.
        /// </summary>
        public static string ProvidesRecipientsEmailOrOtherAddressField {
            get {
                return ResourceManager.GetString("ProvidesRecipientsEmailOrOtherAddressField", resourceCulture);
            }
        }
        
        public static string ProvidesRecipientsPhoneNumber {
            get {
                return ResourceManager.GetString("ProvidesRecipientsPhoneNumber", resourceCulture);
            }
        }
        
        public static string ProvidesRecipientsScreenName {
            get {
                return ResourceManager.GetString("ProvidesRecipientsScreenName", resourceCulture);
            }
        }
        
        /// <summary>
        /// To add a key, write another getter in this same form, with a literal that matches an
        /// entry in the resources. A property whose literal has no matching entry still compiles,
        /// but it returns whatever GetString gives for an unknown key.
        /// </summary>
        public static string ProvidesRecipientsShopperId {
            get {
                return ResourceManager.GetString("ProvidesRecipientsShopperId", resourceCulture);
            }
        }
    }
}
