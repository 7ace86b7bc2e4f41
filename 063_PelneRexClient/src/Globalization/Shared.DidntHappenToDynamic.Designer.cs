namespace PelneRex.Client.Globalization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Didn&apos;t Happen In The Last.
        /// </summary>
        public static string DidnTHappenInTheLast {
            get {
                return ResourceManager.GetString("DidnTHappenInTheLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Difference.
        /// </summary>
        public static string Difference {
            get {
                return ResourceManager.GetString("Difference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Asset.
        /// </summary>
        public static string DigitalAsset {
            get {
                return ResourceManager.GetString("DigitalAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Asset Designer.
        /// </summary>
        public static string DigitalAssetDesigner {
            get {
                return ResourceManager.GetString("DigitalAssetDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Asset Manager.
        /// </summary>
        public static string DigitalAssetManager {
            get {
                return ResourceManager.GetString("DigitalAssetManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Assets.
        /// </summary>
        public static string DigitalAssets {
            get {
                return ResourceManager.GetString("DigitalAssets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital assets.
        /// </summary>
        public static string DigitalAssetsLowercase {
            get {
                return ResourceManager.GetString("DigitalAssetsLowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} digital assets were saved with the format &quot;{1}&quot;..
        /// </summary>
        public static string DigitalAssetsWereSavedWithFormat {
            get {
                return ResourceManager.GetString("DigitalAssetsWereSavedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimension based on &quot;{0}&quot;.
        /// </summary>
        public static string DimensionBasedOn {
            get {
                return ResourceManager.GetString("DimensionBasedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimensions.
        /// </summary>
        public static string Dimensions {
            get {
                return ResourceManager.GetString("Dimensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directly dependent files.
        /// </summary>
        public static string DirectlyDependentFiles {
            get {
                return ResourceManager.GetString("DirectlyDependentFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct Mail.
        /// </summary>
        public static string DirectMail {
            get {
                return ResourceManager.GetString("DirectMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct Mail Count.
        /// </summary>
        public static string DirectMailCount {
            get {
                return ResourceManager.GetString("DirectMailCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct Marketing News.
        /// </summary>
        public static string DirectMarketingNews {
            get {
                return ResourceManager.GetString("DirectMarketingNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable.
        /// </summary>
        public static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled by &quot;{0}&quot; at &quot;{1}&quot;.
        /// </summary>
        public static string DisabledByAtWithFormat {
            get {
                return ResourceManager.GetString("DisabledByAtWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled: &quot;{0}&quot;.
        /// </summary>
        public static string DisabledWithFormat {
            get {
                return ResourceManager.GetString("DisabledWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable html creation:.
        /// </summary>
        public static string DisableHtmlCreationWithColon {
            get {
                return ResourceManager.GetString("DisableHtmlCreationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable HTML encoding:.
        /// </summary>
        public static string DisableHTMLEncodingWithColon {
            get {
                return ResourceManager.GetString("DisableHTMLEncodingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable link tracking:.
        /// </summary>
        public static string DisableLinkTrackingWithColon {
            get {
                return ResourceManager.GetString("DisableLinkTrackingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Message List.
        /// </summary>
        public static string DisableMessageList {
            get {
                return ResourceManager.GetString("DisableMessageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disallow as master node.
        /// </summary>
        public static string DisallowAsMasterNode {
            get {
                return ResourceManager.GetString("DisallowAsMasterNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disallow as master node:.
        /// </summary>
        public static string DisallowAsMasterNodeWithColon {
            get {
                return ResourceManager.GetString("DisallowAsMasterNodeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard Changes.
        /// </summary>
        public static string DiscardChanges {
            get {
                return ResourceManager.GetString("DiscardChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover information and history about your customers.
        /// </summary>
        public static string DiscoverInformationAndHistoryAboutYourCustomers {
            get {
                return ResourceManager.GetString("DiscoverInformationAndHistoryAboutYourCustomers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discrete.
        /// </summary>
        public static string Discrete {
            get {
                return ResourceManager.GetString("Discrete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} discrete.
        /// </summary>
        public static string DiscreteBand {
            get {
                return ResourceManager.GetString("DiscreteBand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discrete.
        /// </summary>
        public static string DiscreteBandProperCase {
            get {
                return ResourceManager.GetString("DiscreteBandProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display.
        /// </summary>
        public static string Display {
            get {
                return ResourceManager.GetString("Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display a list of your files and/or tasks for quick access.
        /// </summary>
        public static string DisplayAListOfFilesAndOrTasksForQuickAccess {
            get {
                return ResourceManager.GetString("DisplayAListOfFilesAndOrTasksForQuickAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display as currency.
        /// </summary>
        public static string DisplayAsCurrency {
            get {
                return ResourceManager.GetString("DisplayAsCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display as percentage.
        /// </summary>
        public static string DisplayAsPercentage {
            get {
                return ResourceManager.GetString("DisplayAsPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display count.
        /// </summary>
        public static string DisplayCount {
            get {
                return ResourceManager.GetString("DisplayCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display dialog to change &quot;{0}&quot; with &quot;{1}&quot;.
        /// </summary>
        public static string DisplayDialogToChangeWithWithFormat {
            get {
                return ResourceManager.GetString("DisplayDialogToChangeWithWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displayed results have been copied to your clipboard.
        /// </summary>
        public static string DisplayedResultsHaveBeenCopiedToClipboard {
            get {
                return ResourceManager.GetString("DisplayedResultsHaveBeenCopiedToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display extra details:.
        /// </summary>
        public static string DisplayExtraDetailsWithColon {
            get {
                return ResourceManager.GetString("DisplayExtraDetailsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Fulfillment Definition Results.
        /// </summary>
        public static string DisplayFulfillmentDefinitionResults {
            get {
                return ResourceManager.GetString("DisplayFulfillmentDefinitionResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display mode:.
        /// </summary>
        public static string DisplayModeWithColon {
            get {
                return ResourceManager.GetString("DisplayModeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display name.
        /// </summary>
        public static string DisplayName {
            get {
                return ResourceManager.GetString("DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Name:.
        /// </summary>
        public static string DisplayNameWithColon {
            get {
                return ResourceManager.GetString("DisplayNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Options.
        /// </summary>
        public static string DisplayOptions {
            get {
                return ResourceManager.GetString("DisplayOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display parameters upon report page itself?.
        /// </summary>
        public static string DisplayParametersUponReportPageItself {
            get {
                return ResourceManager.GetString("DisplayParametersUponReportPageItself", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Interaction Results.
        /// </summary>
        public static string DisplayPlaninteractionResults {
            get {
                return ResourceManager.GetString("DisplayPlaninteractionResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display previous value when overridden.
        /// </summary>
        public static string DisplayPreviousValueWhenOverridden {
            get {
                return ResourceManager.GetString("DisplayPreviousValueWhenOverridden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display records targeted by this selection rule in a separate window.
        /// </summary>
        public static string DisplayRecordsTargetedByThisSelectionRuleInASeparateWindow {
            get {
                return ResourceManager.GetString("DisplayRecordsTargetedByThisSelectionRuleInASeparateWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display records targeted by &quot;{0}&quot; selection rule in Data Viewer.
        /// </summary>
        public static string DisplayRecordsTargetedThisSelectionRuleDataViewer {
            get {
                return ResourceManager.GetString("DisplayRecordsTargetedThisSelectionRuleDataViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display results as:.
        /// </summary>
        public static string DisplayResultsAsWithColon {
            get {
                return ResourceManager.GetString("DisplayResultsAsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display results using:.
        /// </summary>
        public static string DisplayResultsUsing {
            get {
                return ResourceManager.GetString("DisplayResultsUsing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display scripts when invoking dynamic asset functionality from external context.
        /// </summary>
        public static string DisplayScriptsWhenInvokingDynamicAssetFunctionalityFromExternalContext {
            get {
                return ResourceManager.GetString("DisplayScriptsWhenInvokingDynamicAssetFunctionalityFromExternalContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display text:.
        /// </summary>
        public static string DisplayTextWithColon {
            get {
                return ResourceManager.GetString("DisplayTextWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display title.
        /// </summary>
        public static string DisplayTitle {
            get {
                return ResourceManager.GetString("DisplayTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display:.
        /// </summary>
        public static string DisplayWithColon {
            get {
                return ResourceManager.GetString("DisplayWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distributed seeds evenly across all segments.
        /// </summary>
        public static string DistributeSeedsEvenlyAcrossAllSegments {
            get {
                return ResourceManager.GetString("DistributeSeedsEvenlyAcrossAllSegments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distribution key.
        /// </summary>
        public static string DistributionKey {
            get {
                return ResourceManager.GetString("DistributionKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DIV.
        /// </summary>
        public static string DIV {
            get {
                return ResourceManager.GetString("DIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Div Name.
        /// </summary>
        public static string DivName {
            get {
                return ResourceManager.GetString("DivName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DM Cost.
        /// </summary>
        public static string DmCost {
            get {
                return ResourceManager.GetString("DmCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DM Revenue.
        /// </summary>
        public static string DmRevenue {
            get {
                return ResourceManager.GetString("DmRevenue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Collection Definition.
        /// </summary>
        public static string DocDBCollectionDefinition {
            get {
                return ResourceManager.GetString("DocDBCollectionDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Collection Definitions.
        /// </summary>
        public static string DocDBCollectionDefinitions {
            get {
                return ResourceManager.GetString("DocDBCollectionDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Offer History Definitions.
        /// </summary>
        public static string DocDBOfferHistoryDefinitions {
            get {
                return ResourceManager.GetString("DocDBOfferHistoryDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dock Preview Window.
        /// </summary>
        public static string DockPreviewWindow {
            get {
                return ResourceManager.GetString("DockPreviewWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document.
        /// </summary>
        public static string Document {
            get {
                return ResourceManager.GetString("Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database.
        /// </summary>
        public static string DocumentDatabase {
            get {
                return ResourceManager.GetString("DocumentDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Collection Definition.
        /// </summary>
        public static string DocumentDatabaseCollectionDefinition {
            get {
                return ResourceManager.GetString("DocumentDatabaseCollectionDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Collection Definitions.
        /// </summary>
        public static string DocumentDatabaseCollectionDefinitions {
            get {
                return ResourceManager.GetString("DocumentDatabaseCollectionDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Collection In Which Offer History Data To Be Persisted.
        /// </summary>
        public static string DocumentDatabaseCollectionInWhichOfferHistoryDataToBePersisted {
            get {
                return ResourceManager.GetString("DocumentDatabaseCollectionInWhichOfferHistoryDataToBePersisted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Collection In Which Queue Listener Data To Be Persisted.
        /// </summary>
        public static string DocumentDatabaseCollectionInWhichQueueListenerDataToBePersisted {
            get {
                return ResourceManager.GetString("DocumentDatabaseCollectionInWhichQueueListenerDataToBePersisted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Definition.
        /// </summary>
        public static string DocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("DocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database - Offer History.
        /// </summary>
        public static string DocumentDatabaseOfferHistory {
            get {
                return ResourceManager.GetString("DocumentDatabaseOfferHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database Offer History Definitions.
        /// </summary>
        public static string DocumentDatabaseOfferHistoryDefinitions {
            get {
                return ResourceManager.GetString("DocumentDatabaseOfferHistoryDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Databases.
        /// </summary>
        public static string DocumentDatabases {
            get {
                return ResourceManager.GetString("DocumentDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Database:.
        /// </summary>
        public static string DocumentDatabaseWithColon {
            get {
                return ResourceManager.GetString("DocumentDatabaseWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Definition.
        /// </summary>
        public static string DocumentDefinition {
            get {
                return ResourceManager.GetString("DocumentDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Definition.
        /// </summary>
        public static string DocumentDefinitionProperCase {
            get {
                return ResourceManager.GetString("DocumentDefinitionProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents.
        /// </summary>
        public static string Documents {
            get {
                return ResourceManager.GetString("Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does Not Equal.
        /// </summary>
        public static string DoesNotEqual {
            get {
                return ResourceManager.GetString("DoesNotEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does not equal.
        /// </summary>
        public static string DoesNotEqualSentenceCase {
            get {
                return ResourceManager.GetString("DoesNotEqualSentenceCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does Not Exist.
        /// </summary>
        public static string DoesNotExist {
            get {
                return ResourceManager.GetString("DoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doesn&apos;t Contain.
        /// </summary>
        public static string DoesntContain {
            get {
                return ResourceManager.GetString("DoesntContain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain Name.
        /// </summary>
        public static string DomainName {
            get {
                return ResourceManager.GetString("DomainName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done.
        /// </summary>
        public static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do Not Contact When This Rule Is Satisfied.
        /// </summary>
        public static string DoNotContactWhenThisRuleIsSatisfied {
            get {
                return ResourceManager.GetString("DoNotContactWhenThisRuleIsSatisfied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do Nothing And Abort Copy.
        /// </summary>
        public static string DoNothingAndAbortCopy {
            get {
                return ResourceManager.GetString("DoNothingAndAbortCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do Nothing And Abort Import.
        /// </summary>
        public static string DoNothingAndAbortImport {
            get {
                return ResourceManager.GetString("DoNothingAndAbortImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Deduplicate.
        /// </summary>
        public static string DontDeduplicate {
            get {
                return ResourceManager.GetString("DontDeduplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Generate Audit Files.
        /// </summary>
        public static string DontGenerateAuditFiles {
            get {
                return ResourceManager.GetString("DontGenerateAuditFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t generate offer history.
        /// </summary>
        public static string DontGenerateOfferHistory {
            get {
                return ResourceManager.GetString("DontGenerateOfferHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Include Header Row.
        /// </summary>
        public static string DontIncludeHeaderRow {
            get {
                return ResourceManager.GetString("DontIncludeHeaderRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Include Unique ID.
        /// </summary>
        public static string DontIncludeUniqueId {
            get {
                return ResourceManager.GetString("DontIncludeUniqueId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t link to anything.
        /// </summary>
        public static string dontLinkToAnythingWithBrackets {
            get {
                return ResourceManager.GetString("dontLinkToAnythingWithBrackets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Make Any Changes And Cancel Choosing A Linked Page.
        /// </summary>
        public static string DontMakeAnyChangesAndCancelChoosingALinkedPage {
            get {
                return ResourceManager.GetString("DontMakeAnyChangesAndCancelChoosingALinkedPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Order.
        /// </summary>
        public static string DontOrder {
            get {
                return ResourceManager.GetString("DontOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t sample export file.
        /// </summary>
        public static string DontSampleExportFile {
            get {
                return ResourceManager.GetString("DontSampleExportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Save Anything And Cancel Operation.
        /// </summary>
        public static string DontSaveAnythingAndCancelOperation {
            get {
                return ResourceManager.GetString("DontSaveAnythingAndCancelOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Show Any Training Aids.
        /// </summary>
        public static string DontShowAnyTrainingAids {
            get {
                return ResourceManager.GetString("DontShowAnyTrainingAids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t show this again.
        /// </summary>
        public static string DontShowThisAgain {
            get {
                return ResourceManager.GetString("DontShowThisAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Sort Output.
        /// </summary>
        public static string DontSortOutput {
            get {
                return ResourceManager.GetString("DontSortOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Specify Size.
        /// </summary>
        public static string DontSpecifySize {
            get {
                return ResourceManager.GetString("DontSpecifySize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Use This Workflow As an Input.
        /// </summary>
        public static string DontUseThisWorkflowAsAnInput {
            get {
                return ResourceManager.GetString("DontUseThisWorkflowAsAnInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do this for all {0} remaining file(s).
        /// </summary>
        public static string DoThisForAll0RemainingFileS {
            get {
                return ResourceManager.GetString("DoThisForAll0RemainingFileS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do This Later.
        /// </summary>
        public static string DoThisLater {
            get {
                return ResourceManager.GetString("DoThisLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double click a node below to add it as a filter.
        /// </summary>
        public static string DoubleClickANodeBelowToAddItAsAFilter {
            get {
                return ResourceManager.GetString("DoubleClickANodeBelowToAddItAsAFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double click a node below to link it to this plan.
        /// </summary>
        public static string DoubleClickANodeBelowToLinkItToThisPlan {
            get {
                return ResourceManager.GetString("DoubleClickANodeBelowToLinkItToThisPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double-click to download and open this file.
        /// </summary>
        public static string DoubleClickToDownloadAndOpenThisFile {
            get {
                return ResourceManager.GetString("DoubleClickToDownloadAndOpenThisFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double-click to edit.
        /// </summary>
        public static string DoubleClickToEdit {
            get {
                return ResourceManager.GetString("DoubleClickToEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double-click to view fulfillment details for this result.
        /// </summary>
        public static string DoubleClickToViewFulfillmentDetailsForThisResult {
            get {
                return ResourceManager.GetString("DoubleClickToViewFulfillmentDetailsForThisResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double-click to view full post.
        /// </summary>
        public static string DoubleClickToViewFullPost {
            get {
                return ResourceManager.GetString("DoubleClickToViewFullPost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double-click to view interactions that produced this result.
        /// </summary>
        public static string DoubleClickToViewInteractionsThatProducedThisResult {
            get {
                return ResourceManager.GetString("DoubleClickToViewInteractionsThatProducedThisResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down Arrow.
        /// </summary>
        public static string DownArrow {
            get {
                return ResourceManager.GetString("DownArrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download.
        /// </summary>
        public static string Download {
            get {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download and export cancelled.
        /// </summary>
        public static string DownloadAndExportCancelled {
            get {
                return ResourceManager.GetString("DownloadAndExportCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download and Open Associated File.
        /// </summary>
        public static string DownloadAndOpenAssociatedFile {
            get {
                return ResourceManager.GetString("DownloadAndOpenAssociatedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Digital Asset from ECP.
        /// </summary>
        public static string DownloadAssetFromEcp {
            get {
                return ResourceManager.GetString("DownloadAssetFromEcp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download data project file.
        /// </summary>
        public static string DownloadDataProjectFile {
            get {
                return ResourceManager.GetString("DownloadDataProjectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download diagnostic information for this workflow instance.
        /// </summary>
        public static string DownloadDiagnosticInformationForThisWorkflowInstance {
            get {
                return ResourceManager.GetString("DownloadDiagnosticInformationForThisWorkflowInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloaded {0} of {1} bytes.
        /// </summary>
        public static string Downloaded0Of1BytesWithWithFormat {
            get {
                return ResourceManager.GetString("Downloaded0Of1BytesWithWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download error log file.
        /// </summary>
        public static string DownloadErrorLogFile {
            get {
                return ResourceManager.GetString("DownloadErrorLogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download external content file.
        /// </summary>
        public static string DownloadExternalContentFile {
            get {
                return ResourceManager.GetString("DownloadExternalContentFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download File.
        /// </summary>
        public static string DownloadFile {
            get {
                return ResourceManager.GetString("DownloadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download file from external storage.
        /// </summary>
        public static string DownloadFileFromExternalStorage {
            get {
                return ResourceManager.GetString("DownloadFileFromExternalStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download file from server.
        /// </summary>
        public static string DownloadFileFromServer {
            get {
                return ResourceManager.GetString("DownloadFileFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download File To:.
        /// </summary>
        public static string DownloadFileToWithEllipsis {
            get {
                return ResourceManager.GetString("DownloadFileToWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download file via FTP.
        /// </summary>
        public static string DownloadFileViaFtp {
            get {
                return ResourceManager.GetString("DownloadFileViaFtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download from external folder {0}.
        /// </summary>
        public static string DownloadFromExternalFolderWithFormat {
            get {
                return ResourceManager.GetString("DownloadFromExternalFolderWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download from server &quot;{0}&quot;.
        /// </summary>
        public static string DownloadFromServerWithFormat {
            get {
                return ResourceManager.GetString("DownloadFromServerWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading audience instances to export.
        /// </summary>
        public static string DownloadingAudienceInstancesToExport {
            get {
                return ResourceManager.GetString("DownloadingAudienceInstancesToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading audit log to export.
        /// </summary>
        public static string DownloadingAuditLogToExport {
            get {
                return ResourceManager.GetString("DownloadingAuditLogToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading client updates....
        /// </summary>
        public static string DownloadingClientUpdatesWithEllipsis {
            get {
                return ResourceManager.GetString("DownloadingClientUpdatesWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading server log.
        /// </summary>
        public static string DownloadingServerLog {
            get {
                return ResourceManager.GetString("DownloadingServerLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading server log to export.
        /// </summary>
        public static string DownloadingServerLogToExport {
            get {
                return ResourceManager.GetString("DownloadingServerLogToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading SQL trace log to export.
        /// </summary>
        public static string DownloadingSqlTraceLogToExport {
            get {
                return ResourceManager.GetString("DownloadingSqlTraceLogToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading usage details.
        /// </summary>
        public static string DownloadingUsageDetails {
            get {
                return ResourceManager.GetString("DownloadingUsageDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading Usage Details: {0}.
        /// </summary>
        public static string DownloadingUsageDetails0 {
            get {
                return ResourceManager.GetString("DownloadingUsageDetails0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Job Attachment.
        /// </summary>
        public static string DownloadJobAttachment {
            get {
                return ResourceManager.GetString("DownloadJobAttachment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloads Complete.
        /// </summary>
        public static string DownloadsComplete {
            get {
                return ResourceManager.GetString("DownloadsComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloads error log file for &quot;{0}&quot;.
        /// </summary>
        public static string DownloadsErrorLogFileForWithFormat {
            get {
                return ResourceManager.GetString("DownloadsErrorLogFileForWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloads from an ECP location &quot;{0}&quot;.
        /// </summary>
        public static string DownloadsFromAnEcpLocationWithFormat {
            get {
                return ResourceManager.GetString("DownloadsFromAnEcpLocationWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloads from ECP location &quot;{0}&quot;.
        /// </summary>
        public static string DownloadsFromEcpLocationWithFormat {
            get {
                return ResourceManager.GetString("DownloadsFromEcpLocationWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloads from FTP site &quot;{0}&quot;.
        /// </summary>
        public static string DownloadsFromFtpSiteWithFormat {
            get {
                return ResourceManager.GetString("DownloadsFromFtpSiteWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download...
        /// </summary>
        public static string DownloadWithEllipsis {
            get {
                return ResourceManager.GetString("DownloadWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download &quot;{0}&quot;.
        /// </summary>
        public static string DownloadWithFormat {
            get {
                return ResourceManager.GetString("DownloadWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download workflow diagnostics file.
        /// </summary>
        public static string DownloadWorkflowDiagnosticsFile {
            get {
                return ResourceManager.GetString("DownloadWorkflowDiagnosticsFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to &quot;{0}&quot; &quot;{1}&quot;?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeTo0DashboardPartWithWithFormat {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeTo0DashboardPartWithWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to audience snapshots?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToAudienceSnapshots {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToAudienceSnapshots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to dashboard parts?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToDashboardParts {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToDashboardParts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to following items?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToFollowingItems {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToFollowingItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to &quot;{0}&quot;?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToifYouDontSaveChangesAnyChangesMadeToSelectionRulesOrAnalysisPanelsWithinThisWorkspaceWhichDoNotExistWithinFileSystemWillBeLostWithFormat {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToifYouDontSaveChangesAnyChangesMadeToSelectionRulesOrAnalysisPanelsWithinThisWorkspaceWhichDoNotExistWithinFileSystemWillBeLostWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to system tasks?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToSystemTasks {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToSystemTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to this folder&apos;s permissions?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToThisFoldersPermissions {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToThisFoldersPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to User?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToUser {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to User Group?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToUserGroup {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToUserGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to &quot;{0}&quot;?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToWithFormat {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save changes you made to your registered alerts?.
        /// </summary>
        public static string DoYouWantToSaveChangesYouMadeToYourRegisteredAlerts {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToYourRegisteredAlerts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save new user?.
        /// </summary>
        public static string DoYouWantToSaveNewUser {
            get {
                return ResourceManager.GetString("DoYouWantToSaveNewUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do You Want To Save The Changes You Made To.
        /// </summary>
        public static string DoYouWantToSaveTheChangesYouMadeTo {
            get {
                return ResourceManager.GetString("DoYouWantToSaveTheChangesYouMadeTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag &amp; Drop web form elements from Toolbox into this section.
        /// </summary>
        public static string DragAndDropWebFormElementsFromToolboxIntoThisSection {
            get {
                return ResourceManager.GetString("DragAndDropWebFormElementsFromToolboxIntoThisSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dragged rule cannot be added to this rule..
        /// </summary>
        public static string DraggedRuleCannotBeAddedToThisRule {
            get {
                return ResourceManager.GetString("DraggedRuleCannotBeAddedToThisRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dragged rules cannot be added to this rule..
        /// </summary>
        public static string DraggedRulesCannotBeAddedToThisRule {
            get {
                return ResourceManager.GetString("DraggedRulesCannotBeAddedToThisRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw a line through the middle of the selected text.
        /// </summary>
        public static string DrawALineThroughTheMiddleOfTheSelectedText {
            get {
                return ResourceManager.GetString("DrawALineThroughTheMiddleOfTheSelectedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drivetime Decision Criterion.
        /// </summary>
        public static string DrivetimeDecisionCriterion {
            get {
                return ResourceManager.GetString("DrivetimeDecisionCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop associated data project table.
        /// </summary>
        public static string DropAssociatedDataProjectTable {
            get {
                return ResourceManager.GetString("DropAssociatedDataProjectTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop attributes into list above to add them.
        /// </summary>
        public static string DropAttributesIntoListAboveToAddThem {
            get {
                return ResourceManager.GetString("DropAttributesIntoListAboveToAddThem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop attributes or Selection Rules into list above to create new Dimensions.
        /// </summary>
        public static string DropAttributesOrSelectionRulesIntoListAboveToCreateNewDimensions {
            get {
                return ResourceManager.GetString("DropAttributesOrSelectionRulesIntoListAboveToCreateNewDimensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop audiences above to add all their Segment Names.
        /// </summary>
        public static string DropAudiencesAboveToAddAllTheirSegmentNames {
            get {
                return ResourceManager.GetString("DropAudiencesAboveToAddAllTheirSegmentNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop data project associated table.
        /// </summary>
        public static string DropDataProjectAssociatedTable {
            get {
                return ResourceManager.GetString("DropDataProjectAssociatedTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dropdown.
        /// </summary>
        public static string Dropdown {
            get {
                return ResourceManager.GetString("Dropdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop Down For Recent Searches.
        /// </summary>
        public static string DropDownForRecentSearches {
            get {
                return ResourceManager.GetString("DropDownForRecentSearches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop Engagement Groups into list to add them.
        /// </summary>
        public static string DropEngagementGroupsIntoListToAddThem {
            get {
                return ResourceManager.GetString("DropEngagementGroupsIntoListToAddThem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop files above to add names.
        /// </summary>
        public static string DropFilesAboveToAddNames {
            get {
                return ResourceManager.GetString("DropFilesAboveToAddNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop here to add criteria list.
        /// </summary>
        public static string DropHereToAddCriteriaList {
            get {
                return ResourceManager.GetString("DropHereToAddCriteriaList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop here to add criterion.
        /// </summary>
        public static string DropHereToAddCriterion {
            get {
                return ResourceManager.GetString("DropHereToAddCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop here to add rule:.
        /// </summary>
        public static string DropHereToAddRule {
            get {
                return ResourceManager.GetString("DropHereToAddRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop here to create a new criteria list.
        /// </summary>
        public static string DropHereToCreateANewCriteriaList {
            get {
                return ResourceManager.GetString("DropHereToCreateANewCriteriaList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop here to link/embed this rule.
        /// </summary>
        public static string DropHereToLinkembedThisRule {
            get {
                return ResourceManager.GetString("DropHereToLinkembedThisRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop interactions above to add all their fulfillment activity names.
        /// </summary>
        public static string DropInteractionsAboveToAddAllTheirFulfillmentActivityNames {
            get {
                return ResourceManager.GetString("DropInteractionsAboveToAddAllTheirFulfillmentActivityNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop interactions above to add their names.
        /// </summary>
        public static string DropInteractionsAboveToAddTheirNames {
            get {
                return ResourceManager.GetString("DropInteractionsAboveToAddTheirNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop offers above to add their names.
        /// </summary>
        public static string DropOffersAboveToAddTheirNames {
            get {
                return ResourceManager.GetString("DropOffersAboveToAddTheirNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop parameter attributes into list above to add them.
        /// </summary>
        public static string DropParameterAttributesIntoListAboveToAddThem {
            get {
                return ResourceManager.GetString("DropParameterAttributesIntoListAboveToAddThem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dropped asset onto cell.
        /// </summary>
        public static string DroppedAssetOntoCell {
            get {
                return ResourceManager.GetString("DroppedAssetOntoCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dropped web content slot onto cell.
        /// </summary>
        public static string DroppedWebContentSlotOntoCell {
            get {
                return ResourceManager.GetString("DroppedWebContentSlotOntoCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop table.
        /// </summary>
        public static string DropTable {
            get {
                return ResourceManager.GetString("DropTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop to add a new output.
        /// </summary>
        public static string DropToAddANewOutput {
            get {
                return ResourceManager.GetString("DropToAddANewOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop to add a new suppression.
        /// </summary>
        public static string DropToAddANewSuppression {
            get {
                return ResourceManager.GetString("DropToAddANewSuppression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due to following issues, [Please review these issues] before trying again: {0}.
        /// </summary>
        public static string DueToFollowingIssuespleaseReviewTheseIssuesBeforeTryingAgainWithFormat {
            get {
                return ResourceManager.GetString("DueToFollowingIssuespleaseReviewTheseIssuesBeforeTryingAgainWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration.
        /// </summary>
        public static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration:.
        /// </summary>
        public static string DurationWithColon {
            get {
                return ResourceManager.GetString("DurationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DVG iPhone.
        /// </summary>
        public static string DvgIphone {
            get {
                return ResourceManager.GetString("DvgIphone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic.
        /// </summary>
        public static string Dynamic {
            get {
                return ResourceManager.GetString("Dynamic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamically determine applicable assets using:.
        /// </summary>
        public static string DynamicallyDetermineApplicableAssetsUsingWithColon {
            get {
                return ResourceManager.GetString("DynamicallyDetermineApplicableAssetsUsingWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Asset.
        /// </summary>
        public static string DynamicAsset {
            get {
                return ResourceManager.GetString("DynamicAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Asset Details.
        /// </summary>
        public static string DynamicAssetDetails {
            get {
                return ResourceManager.GetString("DynamicAssetDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Asset (List).
        /// </summary>
        public static string DynamicAssetListAsset {
            get {
                return ResourceManager.GetString("DynamicAssetListAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Asset - Publish History.
        /// </summary>
        public static string DynamicAssetPublishHistory {
            get {
                return ResourceManager.GetString("DynamicAssetPublishHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Content.
        /// </summary>
        public static string DynamicContent {
            get {
                return ResourceManager.GetString("DynamicContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Content Decision Criterion.
        /// </summary>
        public static string DynamicContentDecisionCriterion {
            get {
                return ResourceManager.GetString("DynamicContentDecisionCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic Content Explorer.
        /// </summary>
        public static string DynamicContentExplorer {
            get {
                return ResourceManager.GetString("DynamicContentExplorer", resourceCulture);
            }
        }
    }
}
