namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Control {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Control() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Control", typeof(Control).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address Provided Is Not Valid.
        /// </summary>
        internal static string AddressProvidedIsNotValid {
            get {
                return ResourceManager.GetString("AddressProvidedIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address Provided Is Not Valid With Message {0}.
        /// </summary>
        internal static string AddressProvidedIsNotValidWithMessage {
            get {
                return ResourceManager.GetString("AddressProvidedIsNotValidWithMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset Chosen Cannot Be Used As Html Template.
        /// </summary>
        internal static string AssetChosenCannotBeUsedAsHtmlTemplate {
            get {
                return ResourceManager.GetString("AssetChosenCannotBeUsedAsHtmlTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chosen File Could Not Be Loaded {0}.
        /// </summary>
        internal static string ChosenFileCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("ChosenFileCouldNotBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content Can Only Be Shared When Creating Content In Rich Text Mode.
        /// </summary>
        internal static string ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode {
            get {
                return ResourceManager.GetString("ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Sample Is Empty Or Could Not Be Found {0}.
        /// </summary>
        internal static string DataSampleIsEmptyOrCouldNotBeFound {
            get {
                return ResourceManager.GetString("DataSampleIsEmptyOrCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dependent Files Worker Completed But No Error Information Was Provided {0}.
        /// </summary>
        internal static string DependentFilesWorkerCompletedButNoErrorInformationWasProvided {
            get {
                return ResourceManager.GetString("DependentFilesWorkerCompletedButNoErrorInformationWasProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedding This Link Will Cause Circular Reference.
        /// </summary>
        internal static string EmbeddingThisLinkWillCauseCircularReference {
            get {
                return ResourceManager.GetString("EmbeddingThisLinkWillCauseCircularReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Occurred While Searching For Items {0}.
        /// </summary>
        internal static string ErrorOccurredWhileSearchingForItems {
            get {
                return ResourceManager.GetString("ErrorOccurredWhileSearchingForItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Occurred While Updating List Of Validation Issues {0}.
        /// </summary>
        internal static string ErrorOccurredWhileUpdatingListOfValidationIssues {
            get {
                return ResourceManager.GetString("ErrorOccurredWhileUpdatingListOfValidationIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add A New Attribute {0}.
        /// </summary>
        internal static string FailedToAddANewAttribute {
            get {
                return ResourceManager.GetString("FailedToAddANewAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add A New Meta Item {0}.
        /// </summary>
        internal static string FailedToAddANewMetaItem {
            get {
                return ResourceManager.GetString("FailedToAddANewMetaItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New External Metadata Item To File {0}.
        /// </summary>
        internal static string FailedToAddNewExternalMetadataItemToFile {
            get {
                return ResourceManager.GetString("FailedToAddNewExternalMetadataItemToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add New Toolbar Button To Control {0}.
        /// </summary>
        internal static string FailedToAddNewToolbarButtonToControl {
            get {
                return ResourceManager.GetString("FailedToAddNewToolbarButtonToControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Apply Selected Html Template To Page Layout {0}.
        /// </summary>
        internal static string FailedToApplySelectedHtmlTemplateToPageLayout {
            get {
                return ResourceManager.GetString("FailedToApplySelectedHtmlTemplateToPageLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Change Editor To Use Html Mode {0}.
        /// </summary>
        internal static string FailedToChangeEditorToUseHtmlMode {
            get {
                return ResourceManager.GetString("FailedToChangeEditorToUseHtmlMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Change Editor To Use Rich Text Mode {0}.
        /// </summary>
        internal static string FailedToChangeEditorToUseRichTextMode {
            get {
                return ResourceManager.GetString("FailedToChangeEditorToUseRichTextMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Content From The Rich Text Editor To The Clipboard {0}.
        /// </summary>
        internal static string FailedToCopyContentFromTheRichTextEditorToTheClipboard {
            get {
                return ResourceManager.GetString("FailedToCopyContentFromTheRichTextEditorToTheClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Download And Export The Usage List {0}.
        /// </summary>
        internal static string FailedToDownloadAndExportTheUsageList {
            get {
                return ResourceManager.GetString("FailedToDownloadAndExportTheUsageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Edit Content Format For Embedded Object {0}.
        /// </summary>
        internal static string FailedToEditContentFormatForEmbeddedObject {
            get {
                return ResourceManager.GetString("FailedToEditContentFormatForEmbeddedObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Edit Inbound Message List Asset {0}.
        /// </summary>
        internal static string FailedToEditInboundMessageListAsset {
            get {
                return ResourceManager.GetString("FailedToEditInboundMessageListAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Edit Selected Embedded Object {0}.
        /// </summary>
        internal static string FailedToEditSelectedEmbeddedObject {
            get {
                return ResourceManager.GetString("FailedToEditSelectedEmbeddedObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Edit Share Content Button {0}.
        /// </summary>
        internal static string FailedToEditShareContentButton {
            get {
                return ResourceManager.GetString("FailedToEditShareContentButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Edit Social Button {0}.
        /// </summary>
        internal static string FailedToEditSocialButton {
            get {
                return ResourceManager.GetString("FailedToEditSocialButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Export The Usage List {0}.
        /// </summary>
        internal static string FailedToExportTheUsageList {
            get {
                return ResourceManager.GetString("FailedToExportTheUsageList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Change In Attribute Property {0}.
        /// </summary>
        internal static string FailedToHandleChangeInAttributeProperty {
            get {
                return ResourceManager.GetString("FailedToHandleChangeInAttributeProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Change In Currentfile Property {0}.
        /// </summary>
        internal static string FailedToHandleChangeInCurrentfileProperty {
            get {
                return ResourceManager.GetString("FailedToHandleChangeInCurrentfileProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Database Explorer Tree {0}.
        /// </summary>
        internal static string FailedToInitializeDatabaseExplorerTree {
            get {
                return ResourceManager.GetString("FailedToInitializeDatabaseExplorerTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initiate Sending Test Email Messages {0}.
        /// </summary>
        internal static string FailedToInitiateSendingTestEmailMessages {
            get {
                return ResourceManager.GetString("FailedToInitiateSendingTestEmailMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Insert Current Personalized Link {0}.
        /// </summary>
        internal static string FailedToInsertCurrentPersonalizedLink {
            get {
                return ResourceManager.GetString("FailedToInsertCurrentPersonalizedLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Insert Forward To Friend Button {0}.
        /// </summary>
        internal static string FailedToInsertForwardToFriendButton {
            get {
                return ResourceManager.GetString("FailedToInsertForwardToFriendButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Insert Hyperlink Provided Into Textbox {0}.
        /// </summary>
        internal static string FailedToInsertHyperlinkProvidedIntoTextbox {
            get {
                return ResourceManager.GetString("FailedToInsertHyperlinkProvidedIntoTextbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Insert Share Content Button {0}.
        /// </summary>
        internal static string FailedToInsertShareContentButton {
            get {
                return ResourceManager.GetString("FailedToInsertShareContentButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Insert Social Button {0}.
        /// </summary>
        internal static string FailedToInsertSocialButton {
            get {
                return ResourceManager.GetString("FailedToInsertSocialButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Insert Text Provided Into Textbox {0}.
        /// </summary>
        internal static string FailedToInsertTextProvidedIntoTextbox {
            get {
                return ResourceManager.GetString("FailedToInsertTextProvidedIntoTextbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Insert Text Provided Into Textbox At Provided Insert Position {0}.
        /// </summary>
        internal static string FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition {
            get {
                return ResourceManager.GetString("FailedToInsertTextProvidedIntoTextboxAtProvidedInsertPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load List Of Dependent Files {0}.
        /// </summary>
        internal static string FailedToLoadListOfDependentFiles {
            get {
                return ResourceManager.GetString("FailedToLoadListOfDependentFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load News Feed {0}.
        /// </summary>
        internal static string FailedToLoadNewsFeed {
            get {
                return ResourceManager.GetString("FailedToLoadNewsFeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Sample Data {0}.
        /// </summary>
        internal static string FailedToLoadSampleData {
            get {
                return ResourceManager.GetString("FailedToLoadSampleData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Serializor Object From File {0}.
        /// </summary>
        internal static string FailedToLoadSerializorObjectFromFile {
            get {
                return ResourceManager.GetString("FailedToLoadSerializorObjectFromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Storage Item From Id {0}.
        /// </summary>
        internal static string FailedToLoadStorageItemFromId {
            get {
                return ResourceManager.GetString("FailedToLoadStorageItemFromId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Open Last Approved File {0}.
        /// </summary>
        internal static string FailedToOpenLastApprovedFile {
            get {
                return ResourceManager.GetString("FailedToOpenLastApprovedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Open Latest File {0}.
        /// </summary>
        internal static string FailedToOpenLatestFile {
            get {
                return ResourceManager.GetString("FailedToOpenLatestFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Parse Feed For Url {0}.
        /// </summary>
        internal static string FailedToParseFeedForUrl {
            get {
                return ResourceManager.GetString("FailedToParseFeedForUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Pasate Special Content From The Clipboard To The Rich Text Editor {0}.
        /// </summary>
        internal static string FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor {
            get {
                return ResourceManager.GetString("FailedToPasateSpecialContentFromTheClipboardToTheRichTextEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh The Database Item Usage {0}.
        /// </summary>
        internal static string FailedToRefreshTheDatabaseItemUsage {
            get {
                return ResourceManager.GetString("FailedToRefreshTheDatabaseItemUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected External Metadata Item From File {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedExternalMetadataItemFromFile {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedExternalMetadataItemFromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Meta Items {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedMetaItems {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedMetaItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Selected Text Part {0}.
        /// </summary>
        internal static string FailedToRemoveSelectedTextPart {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedTextPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Chosen Serializor Object From Chosen Storage Item {0}.
        /// </summary>
        internal static string FailedToRetrieveChosenSerializorObjectFromChosenStorageItem {
            get {
                return ResourceManager.GetString("FailedToRetrieveChosenSerializorObjectFromChosenStorageItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Values.
        /// </summary>
        internal static string FailedToRetrieveValues {
            get {
                return ResourceManager.GetString("FailedToRetrieveValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Values For Attribute {0}.
        /// </summary>
        internal static string FailedToRetrieveValuesForAttribute {
            get {
                return ResourceManager.GetString("FailedToRetrieveValuesForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select Text Provided {0}.
        /// </summary>
        internal static string FailedToSelectTextProvided {
            get {
                return ResourceManager.GetString("FailedToSelectTextProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show Feed For Url {0}.
        /// </summary>
        internal static string FailedToShowFeedForUrl {
            get {
                return ResourceManager.GetString("FailedToShowFeedForUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show List Of Modified Dependent Files {0}.
        /// </summary>
        internal static string FailedToShowListOfModifiedDependentFiles {
            get {
                return ResourceManager.GetString("FailedToShowListOfModifiedDependentFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show List Of Pre Built Layouts To Choose From {0}.
        /// </summary>
        internal static string FailedToShowListOfPreBuiltLayoutsToChooseFrom {
            get {
                return ResourceManager.GetString("FailedToShowListOfPreBuiltLayoutsToChooseFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Show List Of Text Parts That Can Be Added {0}.
        /// </summary>
        internal static string FailedToShowListOfTextPartsThatCanBeAdded {
            get {
                return ResourceManager.GetString("FailedToShowListOfTextPartsThatCanBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Loading Values For Attribute Provided {0}.
        /// </summary>
        internal static string FailedToStartLoadingValuesForAttributeProvided {
            get {
                return ResourceManager.GetString("FailedToStartLoadingValuesForAttributeProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Loading Values Using New Search Text {0}.
        /// </summary>
        internal static string FailedToStartLoadingValuesUsingNewSearchText {
            get {
                return ResourceManager.GetString("FailedToStartLoadingValuesUsingNewSearchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Search {0}.
        /// </summary>
        internal static string FailedToStartSearch {
            get {
                return ResourceManager.GetString("FailedToStartSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Value List Asynchronous Operation {0}.
        /// </summary>
        internal static string FailedToStartValueListAsynchronousOperation {
            get {
                return ResourceManager.GetString("FailedToStartValueListAsynchronousOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Chart For Attribute {0}.
        /// </summary>
        internal static string FailedToUpdateChartForAttribute {
            get {
                return ResourceManager.GetString("FailedToUpdateChartForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Current File Approval Status {0}.
        /// </summary>
        internal static string FailedToUpdateCurrentFileApprovalStatus {
            get {
                return ResourceManager.GetString("FailedToUpdateCurrentFileApprovalStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update List Of Visible Tables {0}.
        /// </summary>
        internal static string FailedToUpdateListOfVisibleTables {
            get {
                return ResourceManager.GetString("FailedToUpdateListOfVisibleTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Upload Specified File {0}.
        /// </summary>
        internal static string FailedToUploadSpecifiedFile {
            get {
                return ResourceManager.GetString("FailedToUploadSpecifiedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View File Information {0}.
        /// </summary>
        internal static string FailedToViewFileInformation {
            get {
                return ResourceManager.GetString("FailedToViewFileInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To View Fulfillment State Chooser {0}.
        /// </summary>
        internal static string FailedToViewFulfillmentStateChooser {
            get {
                return ResourceManager.GetString("FailedToViewFulfillmentStateChooser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format Of This Feed Is Not Currently Supported.
        /// </summary>
        internal static string FormatOfThisFeedIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("FormatOfThisFeedIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Html Could Not Be Converted To Rich Text {0}.
        /// </summary>
        internal static string HtmlCouldNotBeConvertedToRichText {
            get {
                return ResourceManager.GetString("HtmlCouldNotBeConvertedToRichText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyperlink Does Not Start With Http Or Https So Cannot Be Opened In A Web Browser.
        /// </summary>
        internal static string HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser {
            get {
                return ResourceManager.GetString("HyperlinkDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List Contains No Message Slots To Display Content.
        /// </summary>
        internal static string MessageListContainsNoMessageSlotsToDisplayContent {
            get {
                return ResourceManager.GetString("MessageListContainsNoMessageSlotsToDisplayContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Text Parts Have Been Configured To Be Added.
        /// </summary>
        internal static string NoTextPartsHaveBeenConfiguredToBeAdded {
            get {
                return ResourceManager.GetString("NoTextPartsHaveBeenConfiguredToBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Or More Items Above Are Invalid {0}.
        /// </summary>
        internal static string OneOrMoreItemsAboveAreInvalid {
            get {
                return ResourceManager.GetString("OneOrMoreItemsAboveAreInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Change Editor To Use Html Before Attempting To Load Content From Existing File.
        /// </summary>
        internal static string PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile {
            get {
                return ResourceManager.GetString("PleaseChangeEditorToUseHtmlBeforeAttemptingToLoadContentFromExistingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Wait Until Current Search Has Completed.
        /// </summary>
        internal static string PleaseWaitUntilCurrentSearchHasCompleted {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentSearchHasCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin Designer For Type Provided Could Not Be Found {0}.
        /// </summary>
        internal static string PluginDesignerForTypeProvidedCouldNotBeFound {
            get {
                return ResourceManager.GetString("PluginDesignerForTypeProvidedCouldNotBeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin Designer Found For Type Provided Does Not Create Icontentinsert Instance {0}.
        /// </summary>
        internal static string PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance {
            get {
                return ResourceManager.GetString("PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Attribute Cannot Be Used As It Cant Be Used In Database Queries.
        /// </summary>
        internal static string SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries {
            get {
                return ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Attribute Cannot Be Used As It Does Not Expose Any Values.
        /// </summary>
        internal static string SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues {
            get {
                return ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItDoesNotExposeAnyValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Attribute Cannot Be Used As It Is Not A Parameter Attribute.
        /// </summary>
        internal static string SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute {
            get {
                return ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItIsNotAParameterAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Attribute Cannot Be Used As It Is Not Numeric.
        /// </summary>
        internal static string SelectedAttributeCannotBeUsedAsItIsNotNumeric {
            get {
                return ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItIsNotNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Attribute Cannot Be Used In This Context.
        /// </summary>
        internal static string SelectedAttributeCannotBeUsedInThisContext {
            get {
                return ResourceManager.GetString("SelectedAttributeCannotBeUsedInThisContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Is No Longer Available {0}.
        /// </summary>
        internal static string TableIsNoLongerAvailable {
            get {
                return ResourceManager.GetString("TableIsNoLongerAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There Is No Content In Chosen File.
        /// </summary>
        internal static string ThereIsNoContentInChosenFile {
            get {
                return ResourceManager.GetString("ThereIsNoContentInChosenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Share Content Button Type Is Not Currently Supported.
        /// </summary>
        internal static string ThisShareContentButtonTypeIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("ThisShareContentButtonTypeIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Social Button Type Is Not Currently Supported {0}.
        /// </summary>
        internal static string ThisSocialButtonTypeIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("ThisSocialButtonTypeIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Form Contains No Parameters.
        /// </summary>
        internal static string WebFormContainsNoParameters {
            get {
                return ResourceManager.GetString("WebFormContainsNoParameters", resourceCulture);
            }
        }
    }
}
