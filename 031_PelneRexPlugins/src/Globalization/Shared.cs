#pragma warning disable 1591

namespace PelneRex.Plugins.Globalization {
    public partial class Shared {
        
        /// <summary>
        /// Like the other properties in this class, this one has only a getter and no backing
        /// field, so nothing is cached. Each read repeats the resource lookup, and if
        /// resourceCulture changes between two reads, the same property can return two different
        /// texts.
        /// </summary>
        public static string ChooseMarketingTemplate {
            get {
                // The key literal is spelled exactly like the property name. Renaming the property
                // alone leaves this literal unchanged, and the lookup keeps asking for the old
                // name, so the property, this literal and the resource entry have to be renamed
                // together.
                return ResourceManager.GetString("ChooseMarketingTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        /// resourceCulture is passed on every call, so the language is not fixed when the class
        /// loads. With the standard ResourceManager.GetString(name, culture), a null culture means
        /// the current thread's UI culture is used. A culture without this key falls back through
        /// its parent cultures to the neutral resources.
        /// </summary>
        public static string ChooseMmsUploadFolder {
            get {
                return ResourceManager.GetString("ChooseMmsUploadFolder", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and ChoosePublicKeyFile are separate entries. Their getters share only the
        /// manager and the culture, so editing the text of one never changes the other, even where
        /// the two texts read alike.
        /// </summary>
        public static string ChoosePrivateKeyFile {
            get {
                return ResourceManager.GetString("ChoosePrivateKeyFile", resourceCulture);
            }
        }
        
        public static string ChoosePropertyMap {
            get {
                return ResourceManager.GetString("ChoosePropertyMap", resourceCulture);
            }
        }
        
        public static string ChoosePublicKeyFile {
            get {
                return ResourceManager.GetString("ChoosePublicKeyFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and ChooseResponseKeywordsGroup differ only in Keyword versus Keywords plus the
        /// last word. Keys are matched as whole names, so a near match never returns the
        /// neighbouring entry's text.
        /// </summary>
        public static string ChooseResponseKeywordField {
            get {
                return ResourceManager.GetString("ChooseResponseKeywordField", resourceCulture);
            }
        }
        
        public static string ChooseResponseKeywordsGroup {
            get {
                return ResourceManager.GetString("ChooseResponseKeywordsGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// ChooseSenderProfile is a prefix of ChooseSenderProfileAddress, but the lookup compares
        /// whole key names, so reading this property can never return the longer entry's text, and
        /// the reverse holds as well.
        /// </summary>
        public static string ChooseSenderProfile {
            get {
                return ResourceManager.GetString("ChooseSenderProfile", resourceCulture);
            }
        }
        
        public static string ChooseSenderProfileAddress {
            get {
                return ResourceManager.GetString("ChooseSenderProfileAddress", resourceCulture);
            }
        }
        
        public static string ChooseSubaccount {
            get {
                return ResourceManager.GetString("ChooseSubaccount", resourceCulture);
            }
        }
        
        public static string ChooseTemplateWithColon {
            get {
                return ResourceManager.GetString("ChooseTemplateWithColon", resourceCulture);
            }
        }
        
        public static string ChooseUnsubscribeKeywordsGroup {
            get {
                return ResourceManager.GetString("ChooseUnsubscribeKeywordsGroup", resourceCulture);
            }
        }
        
        public static string ChooseUserGroups {
            get {
                return ResourceManager.GetString("ChooseUserGroups", resourceCulture);
            }
        }
        
        /// <summary>
        /// Even this long key is one literal string matched as a whole. The getter checks no user
        /// groups and no file types; whatever the name describes happens in the code that displays
        /// the text.
        /// </summary>
        public static string ChooseUserGroupsResponsibleForThisFileTypesApproval {
            get {
                return ResourceManager.GetString("ChooseUserGroupsResponsibleForThisFileTypesApproval", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CIAdr keys that follow are looked up by exactly these letters. The short forms are
        /// not expanded anywhere in this code, so the resource entries must carry the same short
        /// names for the lookups to succeed.
        /// </summary>
        public static string CIAdrCity {
            get {
                return ResourceManager.GetString("CIAdrCity", resourceCulture);
            }
        }
        
        public static string CIAdrCtry {
            get {
                return ResourceManager.GetString("CIAdrCtry", resourceCulture);
            }
        }
        
        public static string CIAdrExtAdr {
            get {
                return ResourceManager.GetString("CIAdrExtAdr", resourceCulture);
            }
        }
        
        public static string CIAdrPCode {
            get {
                return ResourceManager.GetString("CIAdrPCode", resourceCulture);
            }
        }
        
        public static string CIAdrRegion {
            get {
                return ResourceManager.GetString("CIAdrRegion", resourceCulture);
            }
        }
        
        public static string CIEmailWork {
            get {
                return ResourceManager.GetString("CIEmailWork", resourceCulture);
            }
        }
        
        public static string CITelWork {
            get {
                return ResourceManager.GetString("CITelWork", resourceCulture);
            }
        }
        
        /// <summary>
        /// City sits between CITelWork and CIUrlWork because members here are ordered by name with
        /// case ignored. The order only helps reading and has no effect on any lookup.
        /// </summary>
        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        public static string CIUrlWork {
            get {
                return ResourceManager.GetString("CIUrlWork", resourceCulture);
            }
        }
        
        public static string ClaimLimitWithColon {
            get {
                return ResourceManager.GetString("ClaimLimitWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Short, general keys such as this one are single entries that any caller may read. Every
        /// caller asking under the same culture gets the same text, so changing this entry changes
        /// it everywhere it is shown.
        /// </summary>
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string ClearAllDataFields {
            get {
                return ResourceManager.GetString("ClearAllDataFields", resourceCulture);
            }
        }
        
        /// <summary>
        /// ClearCurrentPrivateKeyFile and ClearPrivateKeyFile below are two distinct keys. The word
        /// Current is part of the name, so each resource set needs both entries if both are to be
        /// translated.
        /// </summary>
        public static string ClearCurrentPrivateKeyFile {
            get {
                return ResourceManager.GetString("ClearCurrentPrivateKeyFile", resourceCulture);
            }
        }
        
        public static string ClearMetaTags {
            get {
                return ResourceManager.GetString("ClearMetaTags", resourceCulture);
            }
        }
        
        public static string ClearPrivateKeyFile {
            get {
                return ResourceManager.GetString("ClearPrivateKeyFile", resourceCulture);
            }
        }
        
        public static string ClearPublicKeyFile {
            get {
                return ResourceManager.GetString("ClearPublicKeyFile", resourceCulture);
            }
        }
        
        public static string ClearSelectedAccount {
            get {
                return ResourceManager.GetString("ClearSelectedAccount", resourceCulture);
            }
        }
        
        public static string ClearSelection {
            get {
                return ResourceManager.GetString("ClearSelection", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only a label comes back here. No clicks are counted; any number shown beside this text
        /// is supplied by the caller.
        /// </summary>
        public static string ClickCount {
            get {
                return ResourceManager.GetString("ClickCount", resourceCulture);
            }
        }
        
        public static string ClickHere {
            get {
                return ResourceManager.GetString("ClickHere", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit 0 in this name is part of the key literal and is matched like any other
        /// character. The getter substitutes nothing into the returned text.
        /// </summary>
        public static string ClickHere0ToUnsubscribe {
            get {
                return ResourceManager.GetString("ClickHere0ToUnsubscribe", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the stored text unchanged and does no formatting. Any placeholders
        /// the text may contain stay unfilled until a caller passes it to a formatting routine with
        /// matching arguments.
        /// </summary>
        public static string ClickHereDesignCategoryFormat {
            get {
                return ResourceManager.GetString("ClickHereDesignCategoryFormat", resourceCulture);
            }
        }
        
        public static string ClickHereToAuthorizePelnerexInteraction {
            get {
                return ResourceManager.GetString("ClickHereToAuthorizePelnerexInteraction", resourceCulture);
            }
        }
        
        public static string ClickHereToForwardThisMessage {
            get {
                return ResourceManager.GetString("ClickHereToForwardThisMessage", resourceCulture);
            }
        }
        
        public static string ClickHereToResetAuthorizationToken {
            get {
                return ResourceManager.GetString("ClickHereToResetAuthorizationToken", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key, ClickThisLinkToUnsubscribe and ClickToUnsubscribe are three independent
        /// entries. A culture that supplies only some of them falls back separately for each
        /// missing key, so one screen can mix languages if a translation is incomplete.
        /// </summary>
        public static string ClickHereToUnsubscribe {
            get {
                return ResourceManager.GetString("ClickHereToUnsubscribe", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does no arithmetic. A rate shown next to this label is computed and formatted
        /// by the caller; this property contributes only the label text.
        /// </summary>
        public static string ClickRate {
            get {
                return ResourceManager.GetString("ClickRate", resourceCulture);
            }
        }
        
        public static string Clicks {
            get {
                return ResourceManager.GetString("Clicks", resourceCulture);
            }
        }
        
        public static string ClickThisLinkToUnsubscribe {
            get {
                return ResourceManager.GetString("ClickThisLinkToUnsubscribe", resourceCulture);
            }
        }
        
        public static string ClickThrough {
            get {
                return ResourceManager.GetString("ClickThrough", resourceCulture);
            }
        }
        
        /// <summary>
        /// ClickThrough and ClickThroughRate are separate keys even though one name is a prefix of
        /// the other. As with other prefix pairs, the whole-name match keeps their texts apart.
        /// </summary>
        public static string ClickThroughRate {
            get {
                return ResourceManager.GetString("ClickThroughRate", resourceCulture);
            }
        }
        
        public static string ClickThroughUrlForPhoto {
            get {
                return ResourceManager.GetString("ClickThroughUrlForPhoto", resourceCulture);
            }
        }
        
        public static string ClickToUnsubscribe {
            get {
                return ResourceManager.GetString("ClickToUnsubscribe", resourceCulture);
            }
        }
        
        /// <summary>
        /// Casing inside keys varies: this name ends in URL, while ClickThroughUrlForPhoto uses
        /// Url. The standard manager compares resource names case-sensitively unless its IgnoreCase
        /// flag is set, so each literal must match its entry's casing exactly.
        /// </summary>
        public static string ClickTrackingAndDeliveryStatusCallbackURL {
            get {
                return ResourceManager.GetString("ClickTrackingAndDeliveryStatusCallbackURL", resourceCulture);
            }
        }
        
        public static string ClickTrackingDomainNameUsedToTrackLinks {
            get {
                return ResourceManager.GetString("ClickTrackingDomainNameUsedToTrackLinks", resourceCulture);
            }
        }
        
        public static string ClickTrackingDomainWithColon {
            get {
                return ResourceManager.GetString("ClickTrackingDomainWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Despite what the name says, the getter compares no client IDs or secrets. It only
        /// returns the message stored under this key, and reporting a mismatch is up to the code
        /// that reads it.
        /// </summary>
        public static string ClientIDAndClientSecretForFacebookCustomAudienceAccountDoNotMatch {
            get {
                return ResourceManager.GetString("ClientIDAndClientSecretForFacebookCustomAudienceAccountDoNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is paired with ClientSecretOfYoutubeApi further down. The two lookups are
        /// unrelated to each other and share only the manager and the culture.
        /// </summary>
        public static string ClientIdOfYoutubeApi {
            get {
                return ResourceManager.GetString("ClientIdOfYoutubeApi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 100 in this name exists only in the key. Nothing here measures the length of a
        /// client ID, so a length limit, where one exists, is applied by whatever code shows this
        /// message.
        /// </summary>
        public static string ClientIdShouldBeNoMoreThan100InLength {
            get {
                return ResourceManager.GetString("ClientIdShouldBeNoMoreThan100InLength", resourceCulture);
            }
        }
        
        /// <summary>
        /// This name writes ID in capitals, while ClientIdWithColon writes Id. Key casing follows
        /// each property exactly, so the resource file must keep both spellings as they are.
        /// </summary>
        public static string ClientIDToUseWhenMakingOAuth20AccessTokenRequests {
            get {
                return ResourceManager.GetString("ClientIDToUseWhenMakingOAuth20AccessTokenRequests", resourceCulture);
            }
        }
        
        public static string ClientIdUsedToAuthenticateApiCallsToSalesforceMarketingCloudMobileconnect {
            get {
                return ResourceManager.GetString("ClientIdUsedToAuthenticateApiCallsToSalesforceMarketingCloudMobileconnect", resourceCulture);
            }
        }
        
        public static string ClientIdUsedToConnectToAcousticService {
            get {
                return ResourceManager.GetString("ClientIdUsedToConnectToAcousticService", resourceCulture);
            }
        }
        
        public static string ClientIDUsedToConnectToBrontoService {
            get {
                return ResourceManager.GetString("ClientIDUsedToConnectToBrontoService", resourceCulture);
            }
        }
        
        public static string ClientIDUsedToConnectToSalesforceService {
            get {
                return ResourceManager.GetString("ClientIDUsedToConnectToSalesforceService", resourceCulture);
            }
        }
        
        public static string ClientIdUsedToSignIntoRedditApi {
            get {
                return ResourceManager.GetString("ClientIdUsedToSignIntoRedditApi", resourceCulture);
            }
        }
        
        public static string ClientIdUsedToSignIntoSurveymonkeyApi {
            get {
                return ResourceManager.GetString("ClientIdUsedToSignIntoSurveymonkeyApi", resourceCulture);
            }
        }
        
        public static string ClientIdUsedWhenConnectingToListrak {
            get {
                return ResourceManager.GetString("ClientIdUsedWhenConnectingToListrak", resourceCulture);
            }
        }
        
        public static string ClientIdUsedWhenConnectingToWebdam {
            get {
                return ResourceManager.GetString("ClientIdUsedWhenConnectingToWebdam", resourceCulture);
            }
        }
        
        /// <summary>
        /// A short label key and the longer descriptive client ID keys above are independent.
        /// Changing the wording of one leaves the others untouched.
        /// </summary>
        public static string ClientIdWithColon {
            get {
                return ResourceManager.GetString("ClientIdWithColon", resourceCulture);
            }
        }
        
        public static string ClientSecretOfYoutubeApi {
            get {
                return ResourceManager.GetString("ClientSecretOfYoutubeApi", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and ClientSecretUsedWhenMakingOauth2 further down differ in wording and in the
        /// casing of Oauth. They are two separate entries, and nothing links their texts.
        /// </summary>
        public static string ClientSecretToUseWhenMakingOAuth20AccessTokenRequests {
            get {
                return ResourceManager.GetString("ClientSecretToUseWhenMakingOAuth20AccessTokenRequests", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedToAuthenticateApiCallsToSalesforceMarketingCloudMobileconnect {
            get {
                return ResourceManager.GetString("ClientSecretUsedToAuthenticateApiCallsToSalesforceMarketingCloudMobileconnect", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedToConnectToAcousticService {
            get {
                return ResourceManager.GetString("ClientSecretUsedToConnectToAcousticService", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedToConnectToBrontoService {
            get {
                return ResourceManager.GetString("ClientSecretUsedToConnectToBrontoService", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedToConnectToSalesforceService {
            get {
                return ResourceManager.GetString("ClientSecretUsedToConnectToSalesforceService", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedToIdentifyRedditClient {
            get {
                return ResourceManager.GetString("ClientSecretUsedToIdentifyRedditClient", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedToIdentifySurveymonkeyClient {
            get {
                return ResourceManager.GetString("ClientSecretUsedToIdentifySurveymonkeyClient", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedWhenAuthorizingConnectionToWebdam {
            get {
                return ResourceManager.GetString("ClientSecretUsedWhenAuthorizingConnectionToWebdam", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedWhenConnectingToListrak {
            get {
                return ResourceManager.GetString("ClientSecretUsedWhenConnectingToListrak", resourceCulture);
            }
        }
        
        public static string ClientSecretUsedWhenMakingOauth2 {
            get {
                return ResourceManager.GetString("ClientSecretUsedWhenMakingOauth2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and ClientIdWithColon follow the same naming pattern but have separate entries,
        /// so each must exist in every resource set that should translate it.
        /// </summary>
        public static string ClientSecretWithColon {
            get {
                return ResourceManager.GetString("ClientSecretWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is taken word for word from the property name, including its wording. Any change
        /// to that wording has to be made in the property, this literal and the resource entry at
        /// the same time.
        /// </summary>
        public static string ClientUsedAuthenticateAgainstMarigoldService {
            get {
                return ResourceManager.GetString("ClientUsedAuthenticateAgainstMarigoldService", resourceCulture);
            }
        }
        
        public static string CloudfrontEnabledWithColon {
            get {
                return ResourceManager.GetString("CloudfrontEnabledWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key that is a single proper name still goes through the culture lookup. A
        /// culture-specific resource set can supply its own text for it, and cultures without one
        /// fall back to the neutral text.
        /// </summary>
        public static string Cloudinary {
            get {
                return ResourceManager.GetString("Cloudinary", resourceCulture);
            }
        }
        
        public static string CloudNameWithColon {
            get {
                return ResourceManager.GetString("CloudNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Code and CodeWithColon further down are two entries. Adding a culture means supplying
        /// both if both are to appear translated.
        /// </summary>
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        public static string CodeAndStackSize {
            get {
                return ResourceManager.GetString("CodeAndStackSize", resourceCulture);
            }
        }
        
        public static string CodeWithColon {
            get {
                return ResourceManager.GetString("CodeWithColon", resourceCulture);
            }
        }
        
        public static string CollapsibleWithColon {
            get {
                return ResourceManager.GetString("CollapsibleWithColon", resourceCulture);
            }
        }
        
        public static string ColorRangeWithColon {
            get {
                return ResourceManager.GetString("ColorRangeWithColon", resourceCulture);
            }
        }
        
        public static string ColorSchemeUsedByPlugin {
            get {
                return ResourceManager.GetString("ColorSchemeUsedByPlugin", resourceCulture);
            }
        }
        
        public static string ColorSchemeWithColon {
            get {
                return ResourceManager.GetString("ColorSchemeWithColon", resourceCulture);
            }
        }
        
        public static string ColorWithColon {
            get {
                return ResourceManager.GetString("ColorWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The once-per-mapping rule in this name is not enforced by this getter. It only returns
        /// message text for whatever check detects a repeated column attribute.
        /// </summary>
        public static string ColumnAttributeCanOnlyBeUsedOncePerMapping {
            get {
                return ResourceManager.GetString("ColumnAttributeCanOnlyBeUsedOncePerMapping", resourceCulture);
            }
        }
        
        public static string ColumnAttributeWithColon {
            get {
                return ResourceManager.GetString("ColumnAttributeWithColon", resourceCulture);
            }
        }
        
        public static string Columns {
            get {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }
        
        /// <summary>
        /// These descriptions of combining string values are returned as plain text. The getter
        /// combines nothing, and its key is one fixed literal.
        /// </summary>
        public static string CombinesFirstAndSecondStringValues {
            get {
                return ResourceManager.GetString("CombinesFirstAndSecondStringValues", resourceCulture);
            }
        }
        
        public static string CombinesFirstAndSecondStringValuesToSpecifiedSeparator {
            get {
                return ResourceManager.GetString("CombinesFirstAndSecondStringValuesToSpecifiedSeparator", resourceCulture);
            }
        }
        
        public static string CombinesTwoCharacterStringExpressions {
            get {
                return ResourceManager.GetString("CombinesTwoCharacterStringExpressions", resourceCulture);
            }
        }
        
        public static string CommaSeparatedListThatDefinesOneOrMoreCategoriesForFeed {
            get {
                return ResourceManager.GetString("CommaSeparatedListThatDefinesOneOrMoreCategoriesForFeed", resourceCulture);
            }
        }
        
        public static string CommaSeparatedTagsForThisPost {
            get {
                return ResourceManager.GetString("CommaSeparatedTagsForThisPost", resourceCulture);
            }
        }
        
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and CommunicationIsClosedReExecutingQuery below are separate messages. Nothing
        /// here runs or repeats a query; choosing which message to show is up to the caller.
        /// </summary>
        public static string CommunicationIsClosed {
            get {
                return ResourceManager.GetString("CommunicationIsClosed", resourceCulture);
            }
        }
        
        public static string CommunicationIsClosedReExecutingQuery {
            get {
                return ResourceManager.GetString("CommunicationIsClosedReExecutingQuery", resourceCulture);
            }
        }
        
        public static string CommunicationLinkError {
            get {
                return ResourceManager.GetString("CommunicationLinkError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ReExecutingQuery suffix is part of the key name only. Reading this property performs
        /// no retry and touches no connection.
        /// </summary>
        public static string CommunicationLinkErrorReExecutingQuery {
            get {
                return ResourceManager.GetString("CommunicationLinkErrorReExecutingQuery", resourceCulture);
            }
        }
        
        public static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Complained, Complaint, ComplaintRate and Complaints differ only by suffix. Each is
        /// matched as a whole name, so each needs its own entry in every translated resource set.
        /// </summary>
        public static string Complained {
            get {
                return ResourceManager.GetString("Complained", resourceCulture);
            }
        }
        
        public static string Complaint {
            get {
                return ResourceManager.GetString("Complaint", resourceCulture);
            }
        }
        
        public static string ComplaintRate {
            get {
                return ResourceManager.GetString("ComplaintRate", resourceCulture);
            }
        }
        
        public static string Complaints {
            get {
                return ResourceManager.GetString("Complaints", resourceCulture);
            }
        }
        
        /// <summary>
        /// A label for a frequency setting is all that comes back. No schedule or interval is read
        /// or stored by this getter.
        /// </summary>
        public static string ComplaintsSyncFrequencyWithColon {
            get {
                return ResourceManager.GetString("ComplaintsSyncFrequencyWithColon", resourceCulture);
            }
        }
        
        public static string CompletedBatchesWithColon {
            get {
                return ResourceManager.GetString("CompletedBatchesWithColon", resourceCulture);
            }
        }
        
        public static string CompleteRegistration {
            get {
                return ResourceManager.GetString("CompleteRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each compression step has a start key and a matching Complete key. The two are
        /// independent lookups, so a progress display that shows both performs two separate
        /// resource reads.
        /// </summary>
        public static string CompressingImageFiles {
            get {
                return ResourceManager.GetString("CompressingImageFiles", resourceCulture);
            }
        }
        
        public static string CompressingImageFilesComplete {
            get {
                return ResourceManager.GetString("CompressingImageFilesComplete", resourceCulture);
            }
        }
        
        public static string CompressingSeedsCSVFile {
            get {
                return ResourceManager.GetString("CompressingSeedsCSVFile", resourceCulture);
            }
        }
        
        public static string CompressingSeedsCSVFileComplete {
            get {
                return ResourceManager.GetString("CompressingSeedsCSVFileComplete", resourceCulture);
            }
        }
        
        public static string CompressingSubscribersCSVFile {
            get {
                return ResourceManager.GetString("CompressingSubscribersCSVFile", resourceCulture);
            }
        }
        
        public static string CompressingSubscribersCSVFileComplete {
            get {
                return ResourceManager.GetString("CompressingSubscribersCSVFileComplete", resourceCulture);
            }
        }
        
        /// <summary>
        /// Concat, Concatenate and ConcatenateWithSeparator below are three distinct keys. Their
        /// texts may overlap, but no lookup ever falls through from one to another.
        /// </summary>
        public static string Concat {
            get {
                return ResourceManager.GetString("Concat", resourceCulture);
            }
        }
        
        public static string Concatenate {
            get {
                return ResourceManager.GetString("Concatenate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The counts Five, Four, Three and Two in these key names are part of the literals only.
        /// The getters count nothing and take no arguments.
        /// </summary>
        public static string ConcatenatesFiveStringValues {
            get {
                return ResourceManager.GetString("ConcatenatesFiveStringValues", resourceCulture);
            }
        }
        
        public static string ConcatenatesFourStringValues {
            get {
                return ResourceManager.GetString("ConcatenatesFourStringValues", resourceCulture);
            }
        }
        
        public static string ConcatenatesStringExpressions {
            get {
                return ResourceManager.GetString("ConcatenatesStringExpressions", resourceCulture);
            }
        }
        
        public static string ConcatenatesThreeStringValues {
            get {
                return ResourceManager.GetString("ConcatenatesThreeStringValues", resourceCulture);
            }
        }
        
        public static string ConcatenatesTwoStringValues {
            get {
                return ResourceManager.GetString("ConcatenatesTwoStringValues", resourceCulture);
            }
        }
        
        public static string ConcatenateWithSeparator {
            get {
                return ResourceManager.GetString("ConcatenateWithSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit 5 belongs to the key, and Concrete5ContentConnectorAdmin and
        /// Concrete5ServerUrl below start with the same letters. Whole-name matching keeps the
        /// three entries apart.
        /// </summary>
        public static string Concrete5 {
            get {
                return ResourceManager.GetString("Concrete5", resourceCulture);
            }
        }
        
        public static string Concrete5ContentConnectorAdmin {
            get {
                return ResourceManager.GetString("Concrete5ContentConnectorAdmin", resourceCulture);
            }
        }
        
        public static string Concrete5ServerUrl {
            get {
                return ResourceManager.GetString("Concrete5ServerUrl", resourceCulture);
            }
        }
        
        public static string ConfigurationSetNameWithColon {
            get {
                return ResourceManager.GetString("ConfigurationSetNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// No configuration setting is read here. This getter only returns the message text for a
        /// setting that is missing, and checking the setting is the caller's job.
        /// </summary>
        public static string ConfigurationSettingWebEventQueuePathHasNotBeenConfiguredWithWebEventMSMQPath {
            get {
                return ResourceManager.GetString("ConfigurationSettingWebEventQueuePathHasNotBeenConfiguredWithWebEventMSMQPath", resourceCulture);
            }
        }
        
        public static string ConfigurationSettingWebEventTrackingURLHasNotBeenConfiguredWithTheTrackingPageAddress {
            get {
                return ResourceManager.GetString("ConfigurationSettingWebEventTrackingURLHasNotBeenConfiguredWithTheTrackingPageAddress", resourceCulture);
            }
        }
        
        public static string ConfigurationToUseInTheCallbackServiceSettingsExternalContentProviderSettingsSection {
            get {
                // The key literal is split over two lines with a plus sign. C# joins two constant
                // strings into one constant, so the key still ends in SettingsSection and equals
                // the property name letter for letter.
                return ResourceManager.GetString("ConfigurationToUseInTheCallbackServiceSettingsExternalContentProviderSettingsSectio" +
                        "n", resourceCulture);
            }
        }
        
        public static string ConfigureTwitterFeedWidget {
            get {
                return ResourceManager.GetString("ConfigureTwitterFeedWidget", resourceCulture);
            }
        }
        
        public static string ConfirmationMessageWithColon {
            get {
                return ResourceManager.GetString("ConfirmationMessageWithColon", resourceCulture);
            }
        }
        
        public static string ConnectExternalDynamicContentService {
            get {
                return ResourceManager.GetString("ConnectExternalDynamicContentService", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property opens no connection. It returns only the progress text stored
        /// under this key.
        /// </summary>
        public static string ConnectingToAzureNotificationServiceBus {
            get {
                return ResourceManager.GetString("ConnectingToAzureNotificationServiceBus", resourceCulture);
            }
        }
        
        public static string ConnectInstillerService {
            get {
                return ResourceManager.GetString("ConnectInstillerService", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key, ConnectionTimeout and ConnectionTimeoutReExecutingQuery are separate messages
        /// for separate situations. Nothing here detects a timeout or a failure; the caller picks
        /// which message applies.
        /// </summary>
        public static string ConnectionFailedReExecutingQuery {
            get {
                return ResourceManager.GetString("ConnectionFailedReExecutingQuery", resourceCulture);
            }
        }
        
        public static string ConnectionsError {
            get {
                return ResourceManager.GetString("ConnectionsError", resourceCulture);
            }
        }
        
        /// <summary>
        /// What comes back is resource text, not a connection string. No connection setting is read
        /// or kept by this getter or by the neighbouring connection-string keys.
        /// </summary>
        public static string ConnectionStringToAzurePushDirectNotificationHub {
            get {
                return ResourceManager.GetString("ConnectionStringToAzurePushDirectNotificationHub", resourceCulture);
            }
        }
        
        public static string ConnectionStringToWindowsAzureNotificationHub {
            get {
                return ResourceManager.GetString("ConnectionStringToWindowsAzureNotificationHub", resourceCulture);
            }
        }
        
        public static string ConnectionStringUsedToConnectToApacheActivemq {
            get {
                return ResourceManager.GetString("ConnectionStringUsedToConnectToApacheActivemq", resourceCulture);
            }
        }
        
        public static string ConnectionStringUsedToConnectToAzureEventHubs {
            get {
                return ResourceManager.GetString("ConnectionStringUsedToConnectToAzureEventHubs", resourceCulture);
            }
        }
        
        public static string ConnectionStringUsedToConnectToAzureStorageAccount {
            get {
                return ResourceManager.GetString("ConnectionStringUsedToConnectToAzureStorageAccount", resourceCulture);
            }
        }
        
        public static string ConnectionStringUsedToConnectToTheAzureServiceBus {
            get {
                return ResourceManager.GetString("ConnectionStringUsedToConnectToTheAzureServiceBus", resourceCulture);
            }
        }
        
        public static string ConnectionStringWithColon {
            get {
                return ResourceManager.GetString("ConnectionStringWithColon", resourceCulture);
            }
        }
        
        public static string ConnectionTimeout {
            get {
                return ResourceManager.GetString("ConnectionTimeout", resourceCulture);
            }
        }
        
        public static string ConnectionTimeoutReExecutingQuery {
            get {
                return ResourceManager.GetString("ConnectionTimeoutReExecutingQuery", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each service in this run of HasBeenAuthorized keys has its own entry. Supporting one
        /// more service means adding both a property and a resource entry under the same name.
        /// </summary>
        public static string ConnectionToBoxHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToBoxHasBeenAuthorized", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is spelled exactly as the property is, letter for letter. Changing the spelling
        /// of either the property, the literal or the resource entry on its own makes the lookup
        /// miss.
        /// </summary>
        public static string ConnectionToContantConstactHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToContantConstactHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToFacebookAppHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToFacebookAppHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToFacebookHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToFacebookHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToFacebookMarketingHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToFacebookMarketingHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToFeedpressHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToFeedpressHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToGoogleHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToGoogleHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToLinkedinHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToLinkedinHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToOnedriveHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToOnedriveHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToRedditHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToRedditHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToSurveymonkeyHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToSurveymonkeyHasBeenAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToTwitterHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToTwitterHasBeenAuthorized", resourceCulture);
            }
        }
        
        /// <summary>
        /// This IsNotAuthorized key is a different entry from the HasBeenAuthorized key beside it.
        /// The getter reports no authorization state; the caller chooses which of the two to show.
        /// </summary>
        public static string ConnectionToTwitterIsNotAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToTwitterIsNotAuthorized", resourceCulture);
            }
        }
        
        public static string ConnectionToYoutubeHasBeenAuthorized {
            get {
                return ResourceManager.GetString("ConnectionToYoutubeHasBeenAuthorized", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConnectivityFailed and ConnectivityTestFailed are separate keys, so a translation
        /// supplied for one does not cover the other.
        /// </summary>
        public static string ConnectivityFailed {
            get {
                return ResourceManager.GetString("ConnectivityFailed", resourceCulture);
            }
        }
        
        public static string ConnectivityTestFailed {
            get {
                return ResourceManager.GetString("ConnectivityTestFailed", resourceCulture);
            }
        }
        
        public static string ConnectLinkedIn {
            get {
                return ResourceManager.GetString("ConnectLinkedIn", resourceCulture);
            }
        }
        
        public static string ConnectOnboardingService {
            get {
                return ResourceManager.GetString("ConnectOnboardingService", resourceCulture);
            }
        }
        
        /// <summary>
        /// However long, the key is one literal compared as a whole. The getter inspects no storage
        /// account; the namespace setting in the name is only described, never checked.
        /// </summary>
        public static string ConnectToAccountWithDataLakeStorageHierarchicalNamespaceEnabled {
            get {
                return ResourceManager.GetString("ConnectToAccountWithDataLakeStorageHierarchicalNamespaceEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FTP and web service variants in these connect keys come in pairs, such as this one
        /// and the next. Each half of a pair is looked up on its own.
        /// </summary>
        public static string ConnectToAcousticFTPService {
            get {
                return ResourceManager.GetString("ConnectToAcousticFTPService", resourceCulture);
            }
        }
        
        public static string ConnectToAcousticWebService {
            get {
                return ResourceManager.GetString("ConnectToAcousticWebService", resourceCulture);
            }
        }
        
        public static string ConnectToAirshipService {
            get {
                return ResourceManager.GetString("ConnectToAirshipService", resourceCulture);
            }
        }
        
        public static string ConnectToAlchemer {
            get {
                return ResourceManager.GetString("ConnectToAlchemer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property contacts no service. The getter returns only the text stored under
        /// this key, in the language resolved for resourceCulture.
        /// </summary>
        public static string ConnectToAmazonSimpleEmailService {
            get {
                return ResourceManager.GetString("ConnectToAmazonSimpleEmailService", resourceCulture);
            }
        }
        
        public static string ConnectToAzurePushDirectNotificationService {
            get {
                return ResourceManager.GetString("ConnectToAzurePushDirectNotificationService", resourceCulture);
            }
        }
        
        public static string ConnectToBitly {
            get {
                return ResourceManager.GetString("ConnectToBitly", resourceCulture);
            }
        }
        
        public static string ConnectToCallbackService {
            get {
                return ResourceManager.GetString("ConnectToCallbackService", resourceCulture);
            }
        }
        
        public static string ConnectToCheetahMailFTPService {
            get {
                return ResourceManager.GetString("ConnectToCheetahMailFTPService", resourceCulture);
            }
        }
        
        public static string ConnectToCheetahMailWebService {
            get {
                return ResourceManager.GetString("ConnectToCheetahMailWebService", resourceCulture);
            }
        }
        
        public static string ConnectToDotMailerService {
            get {
                return ResourceManager.GetString("ConnectToDotMailerService", resourceCulture);
            }
        }
        
        public static string ConnectToDynSMTPServer {
            get {
                return ResourceManager.GetString("ConnectToDynSMTPServer", resourceCulture);
            }
        }
        
        public static string ConnectToDynWebService {
            get {
                return ResourceManager.GetString("ConnectToDynWebService", resourceCulture);
            }
        }
        
        public static string ConnectToExternalDataTransferFTPService {
            get {
                return ResourceManager.GetString("ConnectToExternalDataTransferFTPService", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several connect keys for the same service follow here, each with a different suffix.
        /// Whole-name matching keeps them separate, so each needs its own entry.
        /// </summary>
        public static string ConnectToFacebook {
            get {
                return ResourceManager.GetString("ConnectToFacebook", resourceCulture);
            }
        }
        
        public static string ConnectToFacebookCustomAudience {
            get {
                return ResourceManager.GetString("ConnectToFacebookCustomAudience", resourceCulture);
            }
        }
        
        public static string ConnectToFacebookMarketing {
            get {
                return ResourceManager.GetString("ConnectToFacebookMarketing", resourceCulture);
            }
        }
        
        public static string ConnectToFacebookOfflineEvent {
            get {
                return ResourceManager.GetString("ConnectToFacebookOfflineEvent", resourceCulture);
            }
        }
        
        public static string ConnectToFacebookService {
            get {
                return ResourceManager.GetString("ConnectToFacebookService", resourceCulture);
            }
        }
        
        public static string ConnectToFeedPress {
            get {
                return ResourceManager.GetString("ConnectToFeedPress", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConnectToFTPLocation and ConnectToFTPService differ in their last word and are separate
        /// entries with separate texts.
        /// </summary>
        public static string ConnectToFTPLocation {
            get {
                return ResourceManager.GetString("ConnectToFTPLocation", resourceCulture);
            }
        }
        
        public static string ConnectToFTPService {
            get {
                return ResourceManager.GetString("ConnectToFTPService", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and ConnectToGoogleAdsService differ only by the Service suffix. Like the other
        /// prefix pairs, a read of one never returns the other's text.
        /// </summary>
        public static string ConnectToGoogleAds {
            get {
                return ResourceManager.GetString("ConnectToGoogleAds", resourceCulture);
            }
        }
        
        public static string ConnectToGoogleAdsService {
            get {
                return ResourceManager.GetString("ConnectToGoogleAdsService", resourceCulture);
            }
        }
        
        public static string ConnectToGoogleAnalytics {
            get {
                return ResourceManager.GetString("ConnectToGoogleAnalytics", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and ConnectToGoogleFirebaseDirectService form another prefix pair. The lookups
        /// are independent and each needs its own resource entry.
        /// </summary>
        public static string ConnectToGoogleFirebase {
            get {
                return ResourceManager.GetString("ConnectToGoogleFirebase", resourceCulture);
            }
        }
        
        public static string ConnectToGoogleFirebaseDirectService {
            get {
                return ResourceManager.GetString("ConnectToGoogleFirebaseDirectService", resourceCulture);
            }
        }
        
        public static string ConnectToIBMMarketingCloudFTPService {
            get {
                return ResourceManager.GetString("ConnectToIBMMarketingCloudFTPService", resourceCulture);
            }
        }
        
        public static string ConnectToIBMMarketingCloudWebService {
            get {
                return ResourceManager.GetString("ConnectToIBMMarketingCloudWebService", resourceCulture);
            }
        }
        
        public static string ConnectToKissmetrics {
            get {
                return ResourceManager.GetString("ConnectToKissmetrics", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last property follows the same pattern as the rest: one key literal equal to the
        /// property name, read fresh on each access with resourceCulture. The restore after the
        /// namespace ends the warning suppression that begins before the class.
        /// </summary>
        public static string ConnectToListrakService {
            get {
                return ResourceManager.GetString("ConnectToListrakService", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
