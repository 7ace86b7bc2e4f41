/*
 * Exposes static read-only string properties that each fetch one localized text by a fixed key
 * through the class's ResourceManager member, passing the class's resourceCulture member as the
 * culture. Each getter makes the same single GetString call, so a property read goes straight to
 * that lookup and back with no caching, branching or formatting here. Because resourceCulture is
 * read again on each access, a change to it affects only reads made after the change. Each key
 * literal is spelled exactly as its property name, and that matching spelling is the only link
 * between a property and its resource entry.
 */
namespace PelneRex.Client.Globalization {
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {

        /// <summary>
        /// Returns the text stored under the key "ExportUsageList". The key is a plain string
        /// literal, so renaming the property with a refactoring tool leaves the key as it was. A
        /// rename therefore has to change the property, the literal and the resource entry
        /// together, or the lookup stops finding the entry.
        /// </summary>
        public static string ExportUsageList {
            get {
                // The lookup runs again on each read, and no result is kept in a field. Two reads
                // of this property can return different text if resourceCulture changes between
                // them.
                return ResourceManager.GetString("ExportUsageList", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only returns the text stored under "ExportValidation". Despite the name, nothing here
        /// checks or validates anything.
        /// </summary>
        public static string ExportValidation {
            get {
                return ResourceManager.GetString("ExportValidation", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportWithDetails and ExportWithEllipsis below use separate keys. Neither text is built
        /// from the other or from "ExportUsageList", so editing one resource entry leaves the
        /// others unchanged.
        /// </summary>
        public static string ExportWithDetails {
            get {
                return ResourceManager.GetString("ExportWithDetails", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the stored text exactly as found. Any ellipsis the name refers to has
        /// to be in the resource entry itself, because this code appends nothing.
        /// </summary>
        public static string ExportWithEllipsis {
            get {
                return ResourceManager.GetString("ExportWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does no string formatting. A caller that needs values inserted into this text
        /// must pass the returned string to its own formatting call, and the placeholders it
        /// expects must match the resource entry.
        /// </summary>
        public static string ExportWithFormat {
            get {
                return ResourceManager.GetString("ExportWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up by the literal key "ExportWorkflowInstances" with the current resourceCulture.
        /// The result depends on which resource entries exist for that culture, not on anything
        /// computed here.
        /// </summary>
        public static string ExportWorkflowInstances {
            get {
                return ResourceManager.GetString("ExportWorkflowInstances", resourceCulture);
            }
        }
        
        /// <summary>
        /// Expression and ExpressionWithColon, just below, are independent entries. The colon
        /// variant is not derived by appending a colon in code, so a translation has to supply both
        /// forms.
        /// </summary>
        public static string Expression {
            get {
                return ResourceManager.GetString("Expression", resourceCulture);
            }
        }
        
        /// <summary>
        /// The colon comes from the resource text under "ExpressionWithColon", not from code.
        /// Removing that entry while keeping "Expression" would not make this property fall back to
        /// the plain form.
        /// </summary>
        public static string ExpressionWithColon {
            get {
                return ResourceManager.GetString("ExpressionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// This long property name is also the lookup key, character for character. Any change to
        /// the wording of the name has to be mirrored in the literal and in the resource entry.
        /// </summary>
        public static string ExtendsChannelAndLandingPageCapabilitiesToProvideWebIntegration {
            get {
                return ResourceManager.GetString("ExtendsChannelAndLandingPageCapabilitiesToProvideWebIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalContentAsset follows the same single-call pattern: key literal, then
        /// resourceCulture, with nothing else in the getter.
        /// </summary>
        public static string ExternalContentAsset {
            get {
                return ResourceManager.GetString("ExternalContentAsset", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalContentProvider, ExternalContentProviderInProperCase, ExternalContentProviders
        /// and ExternalContentProviderWithColon are four separate keys. Casing, plural and colon
        /// forms are each stored text rather than transformations applied here.
        /// </summary>
        public static string ExternalContentProvider {
            get {
                return ResourceManager.GetString("ExternalContentProvider", resourceCulture);
            }
        }
        
        /// <summary>
        /// The proper-case form is whatever the resource entry holds. The getter applies no casing
        /// conversion, so the entry itself must carry the intended capitalisation for each culture.
        /// </summary>
        public static string ExternalContentProviderInProperCase {
            get {
                return ResourceManager.GetString("ExternalContentProviderInProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plural text is a separate entry, and no count is passed in. Choosing between this
        /// and the singular property is left to the caller.
        /// </summary>
        public static string ExternalContentProviders {
            get {
                return ResourceManager.GetString("ExternalContentProviders", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same key-equals-name rule as its siblings. "ExternalContentProviderWithColon" must exist
        /// as an entry with exactly this spelling for the lookup to find it.
        /// </summary>
        public static string ExternalContentProviderWithColon {
            get {
                return ResourceManager.GetString("ExternalContentProviderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalFileDownload and ExternalFileMetadata are read through the same lookup as all
        /// the others. Neither getter touches files or metadata; each only returns text.
        /// </summary>
        public static string ExternalFileDownload {
            get {
                return ResourceManager.GetString("ExternalFileDownload", resourceCulture);
            }
        }
        
        public static string ExternalFileMetadata {
            get {
                return ResourceManager.GetString("ExternalFileMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalFolder and ExternalFolders are distinct keys that differ only by the trailing
        /// "s". The singular and plural must both be kept in the resource data.
        /// </summary>
        public static string ExternalFolder {
            get {
                return ResourceManager.GetString("ExternalFolder", resourceCulture);
            }
        }
        
        public static string ExternalFolders {
            get {
                return ResourceManager.GetString("ExternalFolders", resourceCulture);
            }
        }
        
        /// <summary>
        /// A sentence-length label read from a sentence-length key. Its length makes typos between
        /// the property name and the literal easy to miss, and a mismatch would only show when the
        /// lookup fails to find the entry.
        /// </summary>
        public static string ExternalFolderToWhichEmbeddedImagesWillBeUploaded {
            get {
                return ResourceManager.GetString("ExternalFolderToWhichEmbeddedImagesWillBeUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        /// Colon variant kept as its own entry, like the other WithColon properties in this class.
        /// </summary>
        public static string ExternalFolderWithColon {
            get {
                return ResourceManager.GetString("ExternalFolderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalKey returns display text stored under "ExternalKey". It does not read or hold
        /// any key value itself.
        /// </summary>
        public static string ExternalKey {
            get {
                return ResourceManager.GetString("ExternalKey", resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from ExternalKey above. Updating one translation does not update the other.
        /// </summary>
        public static string ExternalKeyWithColon {
            get {
                return ResourceManager.GetString("ExternalKeyWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalProvider and ExternalProviderWithColon, below, follow the same plain and colon
        /// pairing as the other labels here.
        /// </summary>
        public static string ExternalProvider {
            get {
                return ResourceManager.GetString("ExternalProvider", resourceCulture);
            }
        }
        
        public static string ExternalProviderWithColon {
            get {
                return ResourceManager.GetString("ExternalProviderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the label text is looked up here. No URL is read, checked or built by this getter.
        /// </summary>
        public static string ExternalPublishUrlWithColon {
            get {
                return ResourceManager.GetString("ExternalPublishUrlWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalRootFolderWithColon, like the server-name and subscription-group labels after
        /// it, is one lookup with no parameters.
        /// </summary>
        public static string ExternalRootFolderWithColon {
            get {
                return ResourceManager.GetString("ExternalRootFolderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the label text only. Any server name shown next to it comes from the caller.
        /// </summary>
        public static string ExternalServerNameWithColon {
            get {
                return ResourceManager.GetString("ExternalServerNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalServiceKey has no colon variant in this class, so a caller needing one has to
        /// use a different entry or add its own.
        /// </summary>
        public static string ExternalServiceKey {
            get {
                return ResourceManager.GetString("ExternalServiceKey", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter takes no identifier. The "Id" in the name refers only to the label, which is
        /// fetched like the others.
        /// </summary>
        public static string ExternalSubscriptionGroupIdWithColon {
            get {
                return ResourceManager.GetString("ExternalSubscriptionGroupIdWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label only. A test content URL placed beside it is supplied and checked elsewhere by
        /// callers.
        /// </summary>
        public static string ExternalTestContentUrlWithColon {
            get {
                return ResourceManager.GetString("ExternalTestContentUrlWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other WithFormat properties, this returns unformatted text. The name describes
        /// the entry's wording, but neither HTTP nor SQL Server is involved in the getter.
        /// </summary>
        public static string ExternalTriggerCanBePassedToSystemEitherViaHttpOrASqlServerStoredProcedureWithFormat {
            get {
                return ResourceManager.GetString("ExternalTriggerCanBePassedToSystemEitherViaHttpOrASqlServerStoredProcedureWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExternalWebPage, ExternalWebPageHasBeenLinkedToWithFormat and ExternalWebPages are three
        /// separate keys. Only the resource entries decide their wording per culture.
        /// </summary>
        public static string ExternalWebPage {
            get {
                return ResourceManager.GetString("ExternalWebPage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string is not formatted here. A caller that fills in the page it refers to
        /// must format it itself, and a mismatch between the caller's arguments and the entry's
        /// placeholders surfaces only at that formatting call.
        /// </summary>
        public static string ExternalWebPageHasBeenLinkedToWithFormat {
            get {
                return ResourceManager.GetString("ExternalWebPageHasBeenLinkedToWithFormat", resourceCulture);
            }
        }
        
        public static string ExternalWebPages {
            get {
                return ResourceManager.GetString("ExternalWebPages", resourceCulture);
            }
        }
        
        /// <summary>
        /// This and the next property differ only in their final words, "CompatibleKeys" and
        /// "TheUniqueKey". The two literals must stay distinct and exact, or one property would
        /// read the other's text.
        /// </summary>
        public static string ExtraAttributesAddedToOfferHistoryInAdditionToCompatibleKeys {
            get {
                return ResourceManager.GetString("ExtraAttributesAddedToOfferHistoryInAdditionToCompatibleKeys", resourceCulture);
            }
        }
        
        public static string ExtraAttributesAddedToOfferHistoryInAdditionToTheUniqueKey {
            get {
                return ResourceManager.GetString("ExtraAttributesAddedToOfferHistoryInAdditionToTheUniqueKey", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExtractFilename and ExtractLocation are labels looked up by key. No filename or path is
        /// extracted or inspected in this code.
        /// </summary>
        public static string ExtractFilename {
            get {
                return ResourceManager.GetString("ExtractFilename", resourceCulture);
            }
        }
        
        public static string ExtractLocation {
            get {
                return ResourceManager.GetString("ExtractLocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Facebook and the Facebook* properties after it are ordinary text lookups. None of them
        /// contacts any service or builds a link.
        /// </summary>
        public static string Facebook {
            get {
                return ResourceManager.GetString("Facebook", resourceCulture);
            }
        }
        
        public static string FacebookLikeButton {
            get {
                return ResourceManager.GetString("FacebookLikeButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The word "Override" is part of the key only. Reading this property overrides nothing; it
        /// returns the stored text.
        /// </summary>
        public static string FacebookMessengerOverride {
            get {
                return ResourceManager.GetString("FacebookMessengerOverride", resourceCulture);
            }
        }
        
        public static string FacebookOfflineEventContent {
            get {
                return ResourceManager.GetString("FacebookOfflineEventContent", resourceCulture);
            }
        }
        
        public static string FacebookPage {
            get {
                return ResourceManager.GetString("FacebookPage", resourceCulture);
            }
        }
        
        public static string FacebookPageButton {
            get {
                return ResourceManager.GetString("FacebookPageButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Colon variant of FacebookPage, stored separately so translations can place the colon or
        /// its local equivalent as needed.
        /// </summary>
        public static string FacebookPageWithColon {
            get {
                return ResourceManager.GetString("FacebookPageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the doubled "WithWith" exactly as the property name has it. Spelling it
        /// any other way in the literal would look up a different entry.
        /// </summary>
        public static string FacebookUrl0WithWithFormat {
            get {
                return ResourceManager.GetString("FacebookUrl0WithWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// FacilitatesCommunicationThroughDisparateRangeOfMedia and the other Facilitates*
        /// properties return descriptive sentences. Each is one lookup whose key is the whole name.
        /// </summary>
        public static string FacilitatesCommunicationThroughDisparateRangeOfMedia {
            get {
                return ResourceManager.GetString("FacilitatesCommunicationThroughDisparateRangeOfMedia", resourceCulture);
            }
        }
        
        public static string FacilitatesConnectionToDataWarehouseAndOptionalAuxiliaryDatabases {
            get {
                return ResourceManager.GetString("FacilitatesConnectionToDataWarehouseAndOptionalAuxiliaryDatabases", resourceCulture);
            }
        }
        
        public static string FacilitatesCreationOfHoldoutGroupAtEachFinalOutput {
            get {
                return ResourceManager.GetString("FacilitatesCreationOfHoldoutGroupAtEachFinalOutput", resourceCulture);
            }
        }
        
        /// <summary>
        /// The name ends in a lone "E", and the key literal ends the same way. The two must keep
        /// matching as they stand for the lookup to succeed.
        /// </summary>
        public static string FacilitatesDeliveryOfOfferThroughSpecificDeliveryMethodE {
            get {
                return ResourceManager.GetString("FacilitatesDeliveryOfOfferThroughSpecificDeliveryMethodE", resourceCulture);
            }
        }
        
        public static string FacilitatesPerformanceImprovementsByCachingDataInSnapshotTables {
            get {
                return ResourceManager.GetString("FacilitatesPerformanceImprovementsByCachingDataInSnapshotTables", resourceCulture);
            }
        }
        
        public static string FacilitatesSetUpOfInHouseFulfillmentContacts {
            get {
                return ResourceManager.GetString("FacilitatesSetUpOfInHouseFulfillmentContacts", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns a unit label only. No temperature is converted or formatted by this getter.
        /// </summary>
        public static string Fahrenheit {
            get {
                return ResourceManager.GetString("Fahrenheit", resourceCulture);
            }
        }
        
        /// <summary>
        /// Failed and FailedWithFormat further down are separate entries. The plain form is not the
        /// format form with arguments removed.
        /// </summary>
        public static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        public static string FailedAccessAttemptsWithColon {
            get {
                return ResourceManager.GetString("FailedAccessAttemptsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only message text is returned. Despite the "IsNull" wording, this getter checks no
        /// object for null.
        /// </summary>
        public static string FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull {
            get {
                return ResourceManager.GetString("FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal keeps the lowercase "cut" in "Isbeingcut" exactly as the property name
        /// does. Correcting the casing in only one place would separate the property from its
        /// entry.
        /// </summary>
        public static string FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule {
            get {
                return ResourceManager.GetString("FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule", resourceCulture);
            }
        }
        
        public static string FailedToClearSessionObjects {
            get {
                return ResourceManager.GetString("FailedToClearSessionObjects", resourceCulture);
            }
        }
        
        public static string FailedToClearStorageObjects {
            get {
                return ResourceManager.GetString("FailedToClearStorageObjects", resourceCulture);
            }
        }
        
        /// <summary>
        /// FailedToConnect through FailedToLoad are short messages fetched the same way. Whether a
        /// caller shows them as errors is decided by that caller, not here.
        /// </summary>
        public static string FailedToConnect {
            get {
                return ResourceManager.GetString("FailedToConnect", resourceCulture);
            }
        }
        
        public static string FailedToCreateANewProvider {
            get {
                return ResourceManager.GetString("FailedToCreateANewProvider", resourceCulture);
            }
        }
        
        public static string FailedToFindAnyColumnAttributesAgainstThisDatabase {
            get {
                return ResourceManager.GetString("FailedToFindAnyColumnAttributesAgainstThisDatabase", resourceCulture);
            }
        }
        
        public static string FailedToFindAnyColumnAttributesWith {
            get {
                return ResourceManager.GetString("FailedToFindAnyColumnAttributesWith", resourceCulture);
            }
        }
        
        public static string FailedToInitialize {
            get {
                return ResourceManager.GetString("FailedToInitialize", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns message text only. It does not count or start any plugin dashboard parts.
        /// </summary>
        public static string FailedToInitializeAllPluginDashboardParts {
            get {
                return ResourceManager.GetString("FailedToInitializeAllPluginDashboardParts", resourceCulture);
            }
        }
        
        public static string FailedToInitializePage {
            get {
                return ResourceManager.GetString("FailedToInitializePage", resourceCulture);
            }
        }
        
        public static string FailedToLoad {
            get {
                return ResourceManager.GetString("FailedToLoad", resourceCulture);
            }
        }
        
        /// <summary>
        /// "AllThe" and "Any" in this and the next name distinguish two separate entries. The
        /// getter does not pick between them by any plugin count.
        /// </summary>
        public static string FailedToLoadAllTheAnalysisPanelPlugins {
            get {
                return ResourceManager.GetString("FailedToLoadAllTheAnalysisPanelPlugins", resourceCulture);
            }
        }
        
        public static string FailedToLoadAnyAnalysisPanelPlugins {
            get {
                return ResourceManager.GetString("FailedToLoadAnyAnalysisPanelPlugins", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this property and its key start with a lowercase "f". Both must
        /// keep the same casing, because the key is compared as the exact text passed here.
        /// </summary>
        public static string failedToLoadFolderWithBrackets {
            get {
                return ResourceManager.GetString("failedToLoadFolderWithBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        /// FailedToLoadInteraction and the FailedToLoad* properties after it are each one lookup
        /// with the current resourceCulture.
        /// </summary>
        public static string FailedToLoadInteraction {
            get {
                return ResourceManager.GetString("FailedToLoadInteraction", resourceCulture);
            }
        }

        public static string FailedToLoadListOfAttributes {
            get {
                return ResourceManager.GetString("FailedToLoadListOfAttributes", resourceCulture);
            }
        }
        
        public static string FailedToLoadListOfDependentFiles {
            get {
                return ResourceManager.GetString("FailedToLoadListOfDependentFiles", resourceCulture);
            }
        }
        
        public static string FailedToLoadModels {
            get {
                return ResourceManager.GetString("FailedToLoadModels", resourceCulture);
            }
        }
        
        public static string FailedToLoadNewsFeed {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several news-feed failure messages follow, some ending in WithFormat. Those getters
        /// still return the raw entry, so any server response detail must be inserted by the
        /// caller.
        /// </summary>
        public static string FailedToLoadNewsFeedServerReturnedWithFormat {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeedServerReturnedWithFormat", resourceCulture);
            }
        }
        
        public static string FailedToLoadNewsFeedUrlDidNotReturnAFeed {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeedUrlDidNotReturnAFeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired with FailedToLoadNewsFeedUrlDidNotReturnAFeed just above. The format variant is
        /// its own entry, so the two texts can drift apart if only one is edited.
        /// </summary>
        public static string FailedToLoadNewsFeedUrlDidNotReturnAFeedWithFormat {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeedUrlDidNotReturnAFeedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only. No redirect is followed or counted in this code.
        /// </summary>
        public static string FailedToLoadNewsFeedUrlRedirectsWithFormat {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeedUrlRedirectsWithFormat", resourceCulture);
            }
        }
        
        public static string FailedToLoadPage {
            get {
                return ResourceManager.GetString("FailedToLoadPage", resourceCulture);
            }
        }
        
        public static string FailedToLoadReport {
            get {
                return ResourceManager.GetString("FailedToLoadReport", resourceCulture);
            }
        }
        
        public static string FailedToLoadValues {
            get {
                return ResourceManager.GetString("FailedToLoadValues", resourceCulture);
            }
        }
        
        public static string FailedToLoadValuesForThisAttribute {
            get {
                return ResourceManager.GetString("FailedToLoadValuesForThisAttribute", resourceCulture);
            }
        }
        
        public static string FailedToLoginToServer {
            get {
                return ResourceManager.GetString("FailedToLoginToServer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lone "T" in "ParseTContent" appears identically in the property and the key literal.
        /// No JSON is parsed here; the getter only returns the message.
        /// </summary>
        public static string FailedToParseTContentReturnedFromServerAsItIsNotJSON {
            get {
                return ResourceManager.GetString("FailedToParseTContentReturnedFromServerAsItIsNotJSON", resourceCulture);
            }
        }
        
        public static string FailedToRefresh {
            get {
                return ResourceManager.GetString("FailedToRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each FailedToRefresh* property names its own key. Adding a new refresh message needs a
        /// new property with a matching literal plus a matching resource entry.
        /// </summary>
        public static string FailedToRefreshAuditLog {
            get {
                return ResourceManager.GetString("FailedToRefreshAuditLog", resourceCulture);
            }
        }
        
        public static string FailedToRefreshCount {
            get {
                return ResourceManager.GetString("FailedToRefreshCount", resourceCulture);
            }
        }
        
        public static string FailedToRefreshDiagnosticsSessionDetails {
            get {
                return ResourceManager.GetString("FailedToRefreshDiagnosticsSessionDetails", resourceCulture);
            }
        }
        
        public static string FailedToRefreshFileApprovalSummary {
            get {
                return ResourceManager.GetString("FailedToRefreshFileApprovalSummary", resourceCulture);
            }
        }
        
        public static string FailedToRefreshHousekeepingLog {
            get {
                return ResourceManager.GetString("FailedToRefreshHousekeepingLog", resourceCulture);
            }
        }
        
        public static string FailedToRefreshListOfAudienceInstances {
            get {
                return ResourceManager.GetString("FailedToRefreshListOfAudienceInstances", resourceCulture);
            }
        }
        
        public static string FailedToRefreshListOfWorkflowInstances {
            get {
                return ResourceManager.GetString("FailedToRefreshListOfWorkflowInstances", resourceCulture);
            }
        }
        
        public static string FailedToRefreshResults {
            get {
                return ResourceManager.GetString("FailedToRefreshResults", resourceCulture);
            }
        }
        
        public static string FailedToRefreshServerLog {
            get {
                return ResourceManager.GetString("FailedToRefreshServerLog", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps "SQL" in capitals as the property does. A lowercase spelling in either
        /// place would point at a different entry.
        /// </summary>
        public static string FailedToRefreshSQLTraceLog {
            get {
                return ResourceManager.GetString("FailedToRefreshSQLTraceLog", resourceCulture);
            }
        }
        
        public static string FailedToRefreshTheListOfSystemTasks {
            get {
                return ResourceManager.GetString("FailedToRefreshTheListOfSystemTasks", resourceCulture);
            }
        }
        
        public static string FailedToRefreshWorkflowFoundationStatus {
            get {
                return ResourceManager.GetString("FailedToRefreshWorkflowFoundationStatus", resourceCulture);
            }
        }
        
        public static string FailedToRefreshWorkflowSummary {
            get {
                return ResourceManager.GetString("FailedToRefreshWorkflowSummary", resourceCulture);
            }
        }
        
        /// <summary>
        /// FailedToRetrieveAllLicenseInformation and the FailedToRetrieve* properties after it are
        /// fetched identically. None of them performs any retrieval.
        /// </summary>
        public static string FailedToRetrieveAllLicenseInformation {
            get {
                return ResourceManager.GetString("FailedToRetrieveAllLicenseInformation", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveDetails {
            get {
                return ResourceManager.GetString("FailedToRetrieveDetails", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveDiagnosticsSessionDetails {
            get {
                return ResourceManager.GetString("FailedToRetrieveDiagnosticsSessionDetails", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveListOfFolders {
            get {
                return ResourceManager.GetString("FailedToRetrieveListOfFolders", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveLogDetails {
            get {
                return ResourceManager.GetString("FailedToRetrieveLogDetails", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveLogFromTheServer {
            get {
                return ResourceManager.GetString("FailedToRetrieveLogFromTheServer", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveLoginSettingsFromServer {
            get {
                return ResourceManager.GetString("FailedToRetrieveLoginSettingsFromServer", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveResultsFromServer {
            get {
                return ResourceManager.GetString("FailedToRetrieveResultsFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Message text only. No credentials are read or stored by this getter.
        /// </summary>
        public static string FailedToRetrieveSavedCredentials {
            get {
                return ResourceManager.GetString("FailedToRetrieveSavedCredentials", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveStatus {
            get {
                return ResourceManager.GetString("FailedToRetrieveStatus", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveStockSymbolReason {
            get {
                return ResourceManager.GetString("FailedToRetrieveStockSymbolReason", resourceCulture);
            }
        }
        
        public static string FailedToRetrieveUsersAndGroupsFromServer {
            get {
                return ResourceManager.GetString("FailedToRetrieveUsersAndGroupsFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "0WithWith" sequence is part of both the name and the key. The getter does not
        /// substitute anything for the 0, and a caller formats the text if needed.
        /// </summary>
        public static string FailedToSave0WithWithFormat {
            get {
                return ResourceManager.GetString("FailedToSave0WithWithFormat", resourceCulture);
            }
        }
        
        public static string FailedToSaveAudienceSnapshotsChanges {
            get {
                return ResourceManager.GetString("FailedToSaveAudienceSnapshotsChanges", resourceCulture);
            }
        }
        
        public static string FailedToSearchAgainstExecutionService {
            get {
                return ResourceManager.GetString("FailedToSearchAgainstExecutionService", resourceCulture);
            }
        }
        
        public static string FailedToSearchForPlans {
            get {
                return ResourceManager.GetString("FailedToSearchForPlans", resourceCulture);
            }
        }
        
        public static string FailedToShowBrowserForAuthentication {
            get {
                return ResourceManager.GetString("FailedToShowBrowserForAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        /// FailedToStartConnectivityTestForSelectedProvider and the FailedToStart* properties after
        /// it are plain lookups. None of them starts or stops any operation.
        /// </summary>
        public static string FailedToStartConnectivityTestForSelectedProvider {
            get {
                return ResourceManager.GetString("FailedToStartConnectivityTestForSelectedProvider", resourceCulture);
            }
        }
        
        public static string FailedToStartDownloadingClientUpdates {
            get {
                return ResourceManager.GetString("FailedToStartDownloadingClientUpdates", resourceCulture);
            }
        }
        
        public static string FailedToStartFileAnalysis {
            get {
                return ResourceManager.GetString("FailedToStartFileAnalysis", resourceCulture);
            }
        }
        
        public static string FailedToStartFilePreview {
            get {
                return ResourceManager.GetString("FailedToStartFilePreview", resourceCulture);
            }
        }
        
        public static string FailedToStartLoad {
            get {
                return ResourceManager.GetString("FailedToStartLoad", resourceCulture);
            }
        }
        
        public static string FailedToStartLoadingUserRolesAndGroupsFromServer {
            get {
                return ResourceManager.GetString("FailedToStartLoadingUserRolesAndGroupsFromServer", resourceCulture);
            }
        }
        
        public static string FailedToStartSearch {
            get {
                return ResourceManager.GetString("FailedToStartSearch", resourceCulture);
            }
        }
        
        public static string FailedToUpdatePlanResults {
            get {
                return ResourceManager.GetString("FailedToUpdatePlanResults", resourceCulture);
            }
        }
        
        public static string FailedToUploadTheFile {
            get {
                return ResourceManager.GetString("FailedToUploadTheFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// Format variant of Failed, stored as a separate entry and returned unformatted.
        /// </summary>
        public static string FailedWithFormat {
            get {
                return ResourceManager.GetString("FailedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// FailOnCopyErrorWithColon and FailuresWithColon carry their colons in the stored text.
        /// </summary>
        public static string FailOnCopyErrorWithColon {
            get {
                return ResourceManager.GetString("FailOnCopyErrorWithColon", resourceCulture);
            }
        }
        
        public static string FailuresWithColon {
            get {
                return ResourceManager.GetString("FailuresWithColon", resourceCulture);
            }
        }
        
        public static string Family {
            get {
                return ResourceManager.GetString("Family", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the "Favourite" spelling. A different spelling in the literal would miss
        /// the entry even if the property name stayed the same.
        /// </summary>
        public static string FavouriteFolder {
            get {
                return ResourceManager.GetString("FavouriteFolder", resourceCulture);
            }
        }
        
        public static string FavouriteFolders {
            get {
                return ResourceManager.GetString("FavouriteFolders", resourceCulture);
            }
        }
        
        public static string FeedTitle {
            get {
                return ResourceManager.GetString("FeedTitle", resourceCulture);
            }
        }
        
        public static string FeedUrl {
            get {
                return ResourceManager.GetString("FeedUrl", resourceCulture);
            }
        }
        
        public static string FeedUrlWithColon {
            get {
                return ResourceManager.GetString("FeedUrlWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns a comparison label only. No comparison is evaluated here.
        /// </summary>
        public static string FewerThan {
            get {
                return ResourceManager.GetString("FewerThan", resourceCulture);
            }
        }
        
        public static string FieldAnalysis {
            get {
                return ResourceManager.GetString("FieldAnalysis", resourceCulture);
            }
        }
        
        public static string FieldName {
            get {
                return ResourceManager.GetString("FieldName", resourceCulture);
            }
        }
        
        /// <summary>
        /// FieldName, FieldNamePropercase, FieldNameWithColon and FieldnameWithFormat are four keys
        /// whose casing differs. The lowercase "n" in FieldnameWithFormat is part of its key.
        /// </summary>
        public static string FieldNamePropercase {
            get {
                return ResourceManager.GetString("FieldNamePropercase", resourceCulture);
            }
        }
        
        public static string FieldNameWithColon {
            get {
                return ResourceManager.GetString("FieldNameWithColon", resourceCulture);
            }
        }
        
        public static string FieldnameWithFormat {
            get {
                return ResourceManager.GetString("FieldnameWithFormat", resourceCulture);
            }
        }
        
        public static string Fields {
            get {
                return ResourceManager.GetString("Fields", resourceCulture);
            }
        }
        
        public static string FieldWrappingWithColon {
            get {
                return ResourceManager.GetString("FieldWrappingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// FifteenMinutes and FifteenSeconds return labels only. No time span or interval is
        /// produced by these getters.
        /// </summary>
        public static string FifteenMinutes {
            get {
                return ResourceManager.GetString("FifteenMinutes", resourceCulture);
            }
        }
        
        public static string FifteenSeconds {
            get {
                return ResourceManager.GetString("FifteenSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        /// Help-style sentence fetched like the others. Its ordinal wording is fixed text, not
        /// computed from any widget list.
        /// </summary>
        public static string FifthTypeOfWidgetIsTheNewsReaderWidget {
            get {
                return ResourceManager.GetString("FifthTypeOfWidgetIsTheNewsReaderWidget", resourceCulture);
            }
        }
        
        /// <summary>
        /// File and the File* properties below are ordinary lookups. None of them opens, checks or
        /// writes any file.
        /// </summary>
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        public static string FileAlreadyExists {
            get {
                return ResourceManager.GetString("FileAlreadyExists", resourceCulture);
            }
        }
        
        public static string FileAnalysis {
            get {
                return ResourceManager.GetString("FileAnalysis", resourceCulture);
            }
        }
        
        public static string FileAnalyzedWithColon {
            get {
                return ResourceManager.GetString("FileAnalyzedWithColon", resourceCulture);
            }
        }
        
        public static string FileApproval {
            get {
                return ResourceManager.GetString("FileApproval", resourceCulture);
            }
        }
        
        public static string FileApprovalSearchOptions {
            get {
                return ResourceManager.GetString("FileApprovalSearchOptions", resourceCulture);
            }
        }
        
        public static string FileApprovalSummary {
            get {
                return ResourceManager.GetString("FileApprovalSummary", resourceCulture);
            }
        }
        
        public static string FileAsset {
            get {
                return ResourceManager.GetString("FileAsset", resourceCulture);
            }
        }
        
        /// <summary>
        /// FileCannotBeAddedToThisMessage and FileCannotBeAddedToThisRulesGroup are separate keys.
        /// Neither getter decides whether a file can be added.
        /// </summary>
        public static string FileCannotBeAddedToThisMessage {
            get {
                return ResourceManager.GetString("FileCannotBeAddedToThisMessage", resourceCulture);
            }
        }
        
        public static string FileCannotBeAddedToThisRulesGroup {
            get {
                return ResourceManager.GetString("FileCannotBeAddedToThisRulesGroup", resourceCulture);
            }
        }
        
        public static string FileConflict {
            get {
                return ResourceManager.GetString("FileConflict", resourceCulture);
            }
        }
        
        public static string FileContentTagCopiedToClipboard {
            get {
                return ResourceManager.GetString("FileContentTagCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string FileCouldNotBeLoadedToShowDetails {
            get {
                return ResourceManager.GetString("FileCouldNotBeLoadedToShowDetails", resourceCulture);
            }
        }
        
        public static string FileCouldNotBeSaved {
            get {
                return ResourceManager.GetString("FileCouldNotBeSaved", resourceCulture);
            }
        }
        
        public static string FileDecompressed {
            get {
                return ResourceManager.GetString("FileDecompressed", resourceCulture);
            }
        }
        
        public static string FileDeleteCompletedWithErrors {
            get {
                return ResourceManager.GetString("FileDeleteCompletedWithErrors", resourceCulture);
            }
        }
        
        public static string FileDetails {
            get {
                return ResourceManager.GetString("FileDetails", resourceCulture);
            }
        }
        
        /// <summary>
        /// The all-lowercase tail of the name is reproduced in the key. The literal has to keep
        /// this exact form to find its entry.
        /// </summary>
        public static string Filedigitalassetdesignerpage {
            get {
                return ResourceManager.GetString("Filedigitalassetdesignerpage", resourceCulture);
            }
        }
        
        public static string FileDownload {
            get {
                return ResourceManager.GetString("FileDownload", resourceCulture);
            }
        }
        
        public static string FileExport {
            get {
                return ResourceManager.GetString("FileExport", resourceCulture);
            }
        }
        
        public static string FileExportRootFolderWithColon {
            get {
                return ResourceManager.GetString("FileExportRootFolderWithColon", resourceCulture);
            }
        }
        
        public static string FileExternalCopy {
            get {
                return ResourceManager.GetString("FileExternalCopy", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another doubled "WithWith" key. The destination the text mentions is inserted by the
        /// caller's own formatting, not here.
        /// </summary>
        public static string FileHasBeenMovedToWithWithFormat {
            get {
                return ResourceManager.GetString("FileHasBeenMovedToWithWithFormat", resourceCulture);
            }
        }
        
        public static string FileHasBeenRestored {
            get {
                return ResourceManager.GetString("FileHasBeenRestored", resourceCulture);
            }
        }
        
        public static string FileHasBeenRolledForwardToCurrentVersion {
            get {
                return ResourceManager.GetString("FileHasBeenRolledForwardToCurrentVersion", resourceCulture);
            }
        }
        
        public static string FileHistory {
            get {
                return ResourceManager.GetString("FileHistory", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns a label. No file identifier is read by this getter.
        /// </summary>
        public static string FileId {
            get {
                return ResourceManager.GetString("FileId", resourceCulture);
            }
        }
        
        public static string FileImport {
            get {
                return ResourceManager.GetString("FileImport", resourceCulture);
            }
        }
        
        public static string FileInformation {
            get {
                return ResourceManager.GetString("FileInformation", resourceCulture);
            }
        }
        
        public static string FileLoadedWithErrors {
            get {
                return ResourceManager.GetString("FileLoadedWithErrors", resourceCulture);
            }
        }
        
        public static string FileLocationHasBeenCopiedToClipboard {
            get {
                return ResourceManager.GetString("FileLocationHasBeenCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string FileMetadataSaved {
            get {
                return ResourceManager.GetString("FileMetadataSaved", resourceCulture);
            }
        }
        
        public static string FileMetadataWithColon {
            get {
                return ResourceManager.GetString("FileMetadataWithColon", resourceCulture);
            }
        }
        
        public static string FileMissing {
            get {
                return ResourceManager.GetString("FileMissing", resourceCulture);
            }
        }
        
        public static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps "0MessageWithWith" exactly as the property does, with no substitution for
        /// the 0.
        /// </summary>
        public static string FileName0MessageWithWithFormat {
            get {
                return ResourceManager.GetString("FileName0MessageWithWithFormat", resourceCulture);
            }
        }
        
        public static string FilenameFormatOverrideWithColon {
            get {
                return ResourceManager.GetString("FilenameFormatOverrideWithColon", resourceCulture);
            }
        }
        
        public static string FileNameInCapital {
            get {
                return ResourceManager.GetString("FileNameInCapital", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 1 and 100 appear only in the name and key. This getter enforces no filename length,
        /// so any check that goes with this message has to live in the caller.
        /// </summary>
        public static string FilenameMustBeBetween1And100CharactersLong {
            get {
                return ResourceManager.GetString("FilenameMustBeBetween1And100CharactersLong", resourceCulture);
            }
        }
        
        public static string FilenameWithColon {
            get {
                return ResourceManager.GetString("FilenameWithColon", resourceCulture);
            }
        }
        
        public static string FileNotUploaded {
            get {
                return ResourceManager.GetString("FileNotUploaded", resourceCulture);
            }
        }
        
        public static string FileNotYetAcquired {
            get {
                return ResourceManager.GetString("FileNotYetAcquired", resourceCulture);
            }
        }
        
        public static string FileOfThisTypeWithSameNameAlreadyExistsInThisFolder {
            get {
                return ResourceManager.GetString("FileOfThisTypeWithSameNameAlreadyExistsInThisFolder", resourceCulture);
            }
        }
        
        public static string FilePreview {
            get {
                return ResourceManager.GetString("FilePreview", resourceCulture);
            }
        }
        
        public static string FilePreviewEmailDeliveryMethod {
            get {
                return ResourceManager.GetString("FilePreviewEmailDeliveryMethod", resourceCulture);
            }
        }
        
        public static string FileRolledForwardWithErrors {
            get {
                return ResourceManager.GetString("FileRolledForwardWithErrors", resourceCulture);
            }
        }
        
        public static string Files {
            get {
                return ResourceManager.GetString("Files", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase "all" inside the name is part of the key, so it must stay as it is in both
        /// places.
        /// </summary>
        public static string FilesallFilesWithFormat {
            get {
                return ResourceManager.GetString("FilesallFilesWithFormat", resourceCulture);
            }
        }
        
        public static string FilesAreOnlyAvailableInTestModeWhenActivityIsConfiguredToGenerateThem {
            get {
                return ResourceManager.GetString("FilesAreOnlyAvailableInTestModeWhenActivityIsConfiguredToGenerateThem", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and the next build their keys from two string literals joined with "+". The
        /// joined text must still equal the property name exactly, so an edit that breaks the
        /// literal across lines must keep both pieces intact.
        /// </summary>
        public static string FilesAreOnlyAvailableInTestModeWhenActivityIsConfiguredToGenerateThemAndorWhenAudienceDefinitionUsedIsConfiguredToGenerateAnAuditFile {
            get {
                // The two pieces join to "...AndorWhenAudienceDefinitionUsed...", which matches
                // the property name. The split is only a line break in the literal and leaves the
                // key unchanged.
                return ResourceManager.GetString("FilesAreOnlyAvailableInTestModeWhenActivityIsConfiguredToGenerateThemAndorWhenAudie" +
                        "nceDefinitionUsedIsConfiguredToGenerateAnAuditFile", resourceCulture);
            }
        }

        public static string FilesAreOnlyGeneratedInTestModeAtAQueueActivityWhenConfiguredWithADataExtractOffer {
            get {
                // The key is split into the full name followed by a second literal, and together
                // they still spell the property name exactly.
                return ResourceManager.GetString("FilesAreOnlyGeneratedInTestModeAtAQueueActivityWhenConfiguredWithADataExtractOffer" +
                        "", resourceCulture);
            }
        }
        
        public static string FileSavedSuccessfully {
            get {
                return ResourceManager.GetString("FileSavedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        /// A long key matching its property name. Like every other getter here, it makes one lookup
        /// with resourceCulture and returns the result without checking any cluster state.
        /// </summary>
        public static string FilesCannotBeCopiedAtThisTimeAsClusterIsCurrentlyUndergoingMaintenance {
            get {
                return ResourceManager.GetString("FilesCannotBeCopiedAtThisTimeAsClusterIsCurrentlyUndergoingMaintenance", resourceCulture);
            }
        }

    }
}
