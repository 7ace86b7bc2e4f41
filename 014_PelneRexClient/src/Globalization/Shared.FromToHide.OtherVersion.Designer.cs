namespace PelneRex.Client.Globalization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to {0}&lt;br clear=&quot;all&quot;&gt;to&lt;br clear=&quot;all&quot;&gt;{1}.
        /// </summary>
        public static string FromToWithFormat {
            get {
                return ResourceManager.GetString("FromToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From:.
        /// </summary>
        public static string FromWithColon {
            get {
                return ResourceManager.GetString("FromWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public static string FromWithSpaces {
            get {
                return ResourceManager.GetString("FromWithSpaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP.
        /// </summary>
        public static string Ftp {
            get {
                return ResourceManager.GetString("Ftp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP Location.
        /// </summary>
        public static string FtpLocation {
            get {
                return ResourceManager.GetString("FtpLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP Locations.
        /// </summary>
        public static string FtpLocations {
            get {
                return ResourceManager.GetString("FtpLocations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP Location:.
        /// </summary>
        public static string FtpLocationWithColon {
            get {
                return ResourceManager.GetString("FtpLocationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP Server.
        /// </summary>
        public static string FtpServer {
            get {
                return ResourceManager.GetString("FtpServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FTP server is not available. Export file {0} is available on server at {1}..
        /// </summary>
        public static string FtpServerIsNotAvailableExportFile0IsAvailableOnServerAtWithWithFormat {
            get {
                return ResourceManager.GetString("FtpServerIsNotAvailableExportFile0IsAvailableOnServerAtWithWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment.
        /// </summary>
        public static string Fulfillment {
            get {
                return ResourceManager.GetString("Fulfillment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Activity.
        /// </summary>
        public static string FulfillmentActivity {
            get {
                return ResourceManager.GetString("FulfillmentActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Activity Contact.
        /// </summary>
        public static string FulfillmentActivityContact {
            get {
                return ResourceManager.GetString("FulfillmentActivityContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Activity Contact Rule.
        /// </summary>
        public static string FulfillmentActivityContactRule {
            get {
                return ResourceManager.GetString("FulfillmentActivityContactRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Activity Names.
        /// </summary>
        public static string FulfillmentActivityNames {
            get {
                return ResourceManager.GetString("FulfillmentActivityNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Channels.
        /// </summary>
        public static string FulfillmentChannels {
            get {
                return ResourceManager.GetString("FulfillmentChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Count.
        /// </summary>
        public static string FulfillmentCount {
            get {
                return ResourceManager.GetString("FulfillmentCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Definition.
        /// </summary>
        public static string FulfillmentDefinition {
            get {
                return ResourceManager.GetString("FulfillmentDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Definitions.
        /// </summary>
        public static string FulfillmentDefinitions {
            get {
                return ResourceManager.GetString("FulfillmentDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment definitions are currently being overridden at this node..
        /// </summary>
        public static string FulfillmentDefinitionsAreCurrentlyBeingOverriddenAtThisNode {
            get {
                return ResourceManager.GetString("FulfillmentDefinitionsAreCurrentlyBeingOverriddenAtThisNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment details for {0}:.
        /// </summary>
        public static string FulfillmentDetailsFor0WithWithFormat {
            get {
                return ResourceManager.GetString("FulfillmentDetailsFor0WithWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Option.
        /// </summary>
        public static string FulfillmentOption {
            get {
                return ResourceManager.GetString("FulfillmentOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment option name.
        /// </summary>
        public static string FulfillmentOptionName {
            get {
                return ResourceManager.GetString("FulfillmentOptionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Fulfillment option results.
        /// </summary>
        public static string FulfillmentOptionResultsWithOneFormat {
            get {
                return ResourceManager.GetString("FulfillmentOptionResultsWithOneFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Fulfillment option results {1}.
        /// </summary>
        public static string FulfillmentOptionResultsWithTwoFormats {
            get {
                return ResourceManager.GetString("FulfillmentOptionResultsWithTwoFormats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Option:.
        /// </summary>
        public static string FulfillmentOptionWithColon {
            get {
                return ResourceManager.GetString("FulfillmentOptionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Result.
        /// </summary>
        public static string FulfillmentResult {
            get {
                return ResourceManager.GetString("FulfillmentResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment State.
        /// </summary>
        public static string FulfillmentState {
            get {
                return ResourceManager.GetString("FulfillmentState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment State Flows.
        /// </summary>
        public static string FulfillmentStateFlows {
            get {
                return ResourceManager.GetString("FulfillmentStateFlows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment State Flows For Communication History.
        /// </summary>
        public static string Fulfillmentstateflowsadminpage {
            get {
                return ResourceManager.GetString("Fulfillmentstateflowsadminpage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment State Inputs.
        /// </summary>
        public static string FulfillmentStateInputs {
            get {
                return ResourceManager.GetString("FulfillmentStateInputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment State Results.
        /// </summary>
        public static string FulfillmentStateResults {
            get {
                return ResourceManager.GetString("FulfillmentStateResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment State:.
        /// </summary>
        public static string FulfillmentStateWithColon {
            get {
                return ResourceManager.GetString("FulfillmentStateWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Summary.
        /// </summary>
        public static string FulfillmentSummary {
            get {
                return ResourceManager.GetString("FulfillmentSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment Test.
        /// </summary>
        public static string FulfillmentTest {
            get {
                return ResourceManager.GetString("FulfillmentTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfillment:.
        /// </summary>
        public static string FulfillmentWithColon {
            get {
                return ResourceManager.GetString("FulfillmentWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Fulfills Message List.
        /// </summary>
        public static string FulfillsMessageListWithFormat {
            get {
                return ResourceManager.GetString("FulfillsMessageListWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Fulfills Offer {1}.
        /// </summary>
        public static string FulfillsOfferViaChannelWithFormat {
            get {
                return ResourceManager.GetString("FulfillsOfferViaChannelWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Fulfills Offer.
        /// </summary>
        public static string FulfillsOfferWithFormat {
            get {
                return ResourceManager.GetString("FulfillsOfferWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfills Selected Offer to Audience Sourced From Queue.
        /// </summary>
        public static string FulfillsSelectedOfferToAudienceSourcedFromQueue {
            get {
                return ResourceManager.GetString("FulfillsSelectedOfferToAudienceSourcedFromQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fulfills Selected Offer to Audience Without Writing Offer History.
        /// </summary>
        public static string FulfillsSelectedOfferToAudienceWithoutWritingOfferHistory {
            get {
                return ResourceManager.GetString("FulfillsSelectedOfferToAudienceWithoutWritingOfferHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Fulfills Via Channels {1}.
        /// </summary>
        public static string FulfillsViaChannelsWithFormat {
            get {
                return ResourceManager.GetString("FulfillsViaChannelsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Fulfills Via Channel {1}.
        /// </summary>
        public static string FulfillsViaChannelWithFormat {
            get {
                return ResourceManager.GetString("FulfillsViaChannelWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Control.
        /// </summary>
        public static string FullControl {
            get {
                return ResourceManager.GetString("FullControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Filename: {0}.
        /// </summary>
        public static string FullFilenameWithFormat {
            get {
                return ResourceManager.GetString("FullFilenameWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Link URL:.
        /// </summary>
        public static string FullLinkUrlWithColon {
            get {
                return ResourceManager.GetString("FullLinkUrlWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Name.
        /// </summary>
        public static string FullName {
            get {
                return ResourceManager.GetString("FullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Name:.
        /// </summary>
        public static string FullNameWithColon {
            get {
                return ResourceManager.GetString("FullNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Page.
        /// </summary>
        public static string FullPage {
            get {
                return ResourceManager.GetString("FullPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full path of folder being modified: {0}.
        /// </summary>
        public static string FullPathOfFolderBeingModified {
            get {
                return ResourceManager.GetString("FullPathOfFolderBeingModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Referral Context:.
        /// </summary>
        public static string FullReferralContextWithColon {
            get {
                return ResourceManager.GetString("FullReferralContextWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function.
        /// </summary>
        public static string Function {
            get {
                return ResourceManager.GetString("Function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function Attribute.
        /// </summary>
        public static string FunctionAttribute {
            get {
                return ResourceManager.GetString("FunctionAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function attribute (optional):.
        /// </summary>
        public static string FunctionAttributeOptionalWithColon {
            get {
                return ResourceManager.GetString("FunctionAttributeOptionalWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function Column:.
        /// </summary>
        public static string FunctionColumnWithColon {
            get {
                return ResourceManager.GetString("FunctionColumnWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function Data Length:.
        /// </summary>
        public static string FunctionDataLengthWithColon {
            get {
                return ResourceManager.GetString("FunctionDataLengthWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function Data Type:.
        /// </summary>
        public static string FunctionDataTypeWithColon {
            get {
                return ResourceManager.GetString("FunctionDataTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function One.
        /// </summary>
        public static string FunctionOne {
            get {
                return ResourceManager.GetString("FunctionOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function Two.
        /// </summary>
        public static string FunctionTwo {
            get {
                return ResourceManager.GetString("FunctionTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function:.
        /// </summary>
        public static string FunctionWithColon {
            get {
                return ResourceManager.GetString("FunctionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fundamentals Underpinning Audiences.
        /// </summary>
        public static string FundamentalsUnderpinningAudiences {
            get {
                return ResourceManager.GetString("FundamentalsUnderpinningAudiences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gap.
        /// </summary>
        public static string Gap {
            get {
                return ResourceManager.GetString("Gap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Garbage for generation {0} has been collected..
        /// </summary>
        public static string GarbageForGenerationHasBeenCollectedWithFormat {
            get {
                return ResourceManager.GetString("GarbageForGenerationHasBeenCollectedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gartner Research.
        /// </summary>
        public static string GartnerResearch {
            get {
                return ResourceManager.GetString("GartnerResearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Block Properties.
        /// </summary>
        public static string GeneralBlockProperties {
            get {
                return ResourceManager.GetString("GeneralBlockProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General CSS Style to apply to whole form.
        /// </summary>
        public static string GeneralCssStyleToApplyToWholeForm {
            get {
                return ResourceManager.GetString("GeneralCssStyleToApplyToWholeForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Form CSS Style:.
        /// </summary>
        public static string GeneralFormCssStyleWithColon {
            get {
                return ResourceManager.GetString("GeneralFormCssStyleWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a file using an export template.
        /// </summary>
        public static string GenerateAFileUsingAnExportTemplate {
            get {
                return ResourceManager.GetString("GenerateAFileUsingAnExportTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generates and displays web page scripts for inclusion in an external web page to generate the content of this goal driven asset..
        /// </summary>
        public static string GenerateAndDisplayWebPageScriptsForInclusionInAnExternalWebPageToIncludeThisGoalDrivenAsset {
            get {
                return ResourceManager.GetString("GenerateAndDisplayWebPageScriptsForInclusionInAnExternalWebPageToIncludeThisGoalDrivenAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate and View a Analysis Results for Selected Selection Rule.
        /// </summary>
        public static string GenerateAndViewAnalysisResultsSelectedSelectionRule {
            get {
                return ResourceManager.GetString("GenerateAndViewAnalysisResultsSelectedSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate an Excel spreadsheet providing details of this selection rules drop-off counts..
        /// </summary>
        public static string GenerateAnExcelSpreadsheetProvidingDetailsOfThisSelectionRulesDropOffCounts {
            get {
                return ResourceManager.GetString("GenerateAnExcelSpreadsheetProvidingDetailsOfThisSelectionRulesDropOffCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a test page below containing links to each combination of slot contents. Use this url to render a slot of this interactive experience in any sized iframe..
        /// </summary>
        public static string GenerateATestPageBelowContainingLinksToEachCombinationOfSlotContents {
            get {
                return ResourceManager.GetString("GenerateATestPageBelowContainingLinksToEachCombinationOfSlotContents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate audit files in production only.
        /// </summary>
        public static string GenerateAuditFilesInProductionOnly {
            get {
                return ResourceManager.GetString("GenerateAuditFilesInProductionOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate audit files in test and production.
        /// </summary>
        public static string GenerateAuditFilesInTestAndProduction {
            get {
                return ResourceManager.GetString("GenerateAuditFilesInTestAndProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate audit files in test only.
        /// </summary>
        public static string GenerateAuditFilesInTestOnly {
            get {
                return ResourceManager.GetString("GenerateAuditFilesInTestOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a Waterfall Report for Selected Selection Rule.
        /// </summary>
        public static string GenerateAWaterfallReportForSelectedSelectionRule {
            get {
                return ResourceManager.GetString("GenerateAWaterfallReportForSelectedSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a Waterfall Report for Selected Interaction Workflow.
        /// </summary>
        public static string GenerateAWaterfallReportForSelectedWorkflowInstance {
            get {
                return ResourceManager.GetString("GenerateAWaterfallReportForSelectedWorkflowInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Cells for this Dimension.
        /// </summary>
        public static string GenerateCellsForThisDimension {
            get {
                return ResourceManager.GetString("GenerateCellsForThisDimension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Default Cell:.
        /// </summary>
        public static string GenerateDefaultCellWithColon {
            get {
                return ResourceManager.GetString("GenerateDefaultCellWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated Scripts.
        /// </summary>
        public static string GeneratedScripts {
            get {
                return ResourceManager.GetString("GeneratedScripts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated SQL : {0}.
        /// </summary>
        public static string GeneratedSQLWithFormat {
            get {
                return ResourceManager.GetString("GeneratedSQLWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Index Page:.
        /// </summary>
        public static string GenerateIndexPageWithColon {
            get {
                return ResourceManager.GetString("GenerateIndexPageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Offer History.
        /// </summary>
        public static string GenerateOfferHistory {
            get {
                return ResourceManager.GetString("GenerateOfferHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Page.
        /// </summary>
        public static string GeneratePage {
            get {
                return ResourceManager.GetString("GeneratePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Preview:.
        /// </summary>
        public static string GeneratePreviewWithColon {
            get {
                return ResourceManager.GetString("GeneratePreviewWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate EVBEBEX Project Stub:.
        /// </summary>
        public static string GenerateEvbebexProjectStubWithColon {
            get {
                return ResourceManager.GetString("GenerateEvbebexProjectStubWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generates and displays web page scripts for inclusion in an external web page to include dynamic content in place of an HTML tag with the specified identifer.
        /// </summary>
        public static string GeneratesAndDisplaysWebPageScriptsForInclusionInAnExternalWebPageToIncludeDynamicContent {
            get {
                return ResourceManager.GetString("GeneratesAndDisplaysWebPageScriptsForInclusionInAnExternalWebPageToIncludeDynamicContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generates and saves a new Pelnerex Data Management project stub based on current configuration.
        /// </summary>
        public static string GeneratesAndSavesANewPelnerexDataManagementProjectStubBasedOnCurrentConfiguration {
            get {
                return ResourceManager.GetString("GeneratesAndSavesANewPelnerexDataManagementProjectStubBasedOnCurrentConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generates a preview shown when viewed in Published Details interface. May take a few seconds. May not generate the exact same image as dashboard summary because it is blank space trimmed to a fixed width and height..
        /// </summary>
        public static string GeneratesAPreviewShownWhenViewedInPublishedDetailsInterface {
            get {
                return ResourceManager.GetString("GeneratesAPreviewShownWhenViewedInPublishedDetailsInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Scripts.
        /// </summary>
        public static string GenerateScripts {
            get {
                return ResourceManager.GetString("GenerateScripts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Scripts for Page:.
        /// </summary>
        public static string GenerateScriptsForPageWithColon {
            get {
                return ResourceManager.GetString("GenerateScriptsForPageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Text From HTML.
        /// </summary>
        public static string GenerateTextFromHtml {
            get {
                return ResourceManager.GetString("GenerateTextFromHtml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Waterfall Report.
        /// </summary>
        public static string GenerateWaterfallReport {
            get {
                return ResourceManager.GetString("GenerateWaterfallReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Waterfall Report in prod:.
        /// </summary>
        public static string GenerateWaterfallReportInProdWithColon {
            get {
                return ResourceManager.GetString("GenerateWaterfallReportInProdWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Waterfall Report in test:.
        /// </summary>
        public static string GenerateWaterfallReportInTestWithColon {
            get {
                return ResourceManager.GetString("GenerateWaterfallReportInTestWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Waterfall Report…
        /// </summary>
        public static string GenerateWaterfallReportWithEllipsis {
            get {
                return ResourceManager.GetString("GenerateWaterfallReportWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generating Dynamic Content Thumbnail.
        /// </summary>
        public static string GeneratingDynamicContentThumbnail {
            get {
                return ResourceManager.GetString("GeneratingDynamicContentThumbnail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generating HTML Template Thumbnails.
        /// </summary>
        public static string GeneratingHTMLTemplateThumbnails {
            get {
                return ResourceManager.GetString("GeneratingHTMLTemplateThumbnails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generating HTML Template Thumbnails of {0}.
        /// </summary>
        public static string GeneratingHtmlTemplateThumbnailsOfWithFormat {
            get {
                return ResourceManager.GetString("GeneratingHtmlTemplateThumbnailsOfWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generating HTML Template Thumbnails of {0} (one of {1}).
        /// </summary>
        public static string GeneratingHtmlTemplateThumbnailsOfWithFormatOneOfTwo {
            get {
                return ResourceManager.GetString("GeneratingHtmlTemplateThumbnailsOfWithFormatOneOfTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generating HTML Template Thumbnails…
        /// </summary>
        public static string GeneratingHtmlTemplateThumbnailsWithEllipsis {
            get {
                return ResourceManager.GetString("GeneratingHtmlTemplateThumbnailsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic.
        /// </summary>
        public static string Generic {
            get {
                return ResourceManager.GetString("Generic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geography.
        /// </summary>
        public static string Geography {
            get {
                return ResourceManager.GetString("Geography", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geolocation.
        /// </summary>
        public static string Geolocation {
            get {
                return ResourceManager.GetString("Geolocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get Audience.
        /// </summary>
        public static string GetAudience {
            get {
                return ResourceManager.GetString("GetAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get quick access to all your common tasks.
        /// </summary>
        public static string GetQuickAccessToAllYourCommonTasks {
            get {
                return ResourceManager.GetString("GetQuickAccessToAllYourCommonTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get single customer view.
        /// </summary>
        public static string GetSingleCustomerView {
            get {
                return ResourceManager.GetString("GetSingleCustomerView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global.
        /// </summary>
        public static string Global {
            get {
                return ResourceManager.GetString("Global", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Audience Definition Visualization Widgets.
        /// </summary>
        public static string GlobalAudienceDefinitionVisualizationWidgets {
            get {
                return ResourceManager.GetString("GlobalAudienceDefinitionVisualizationWidgets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Contact Rule:.
        /// </summary>
        public static string GlobalContactRuleWithColon {
            get {
                return ResourceManager.GetString("GlobalContactRuleWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Resolution Level Visualization Widgets.
        /// </summary>
        public static string GlobalResolutionLevelVisualizationWidgets {
            get {
                return ResourceManager.GetString("GlobalResolutionLevelVisualizationWidgets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Visualization.
        /// </summary>
        public static string GlobalVisualization {
            get {
                return ResourceManager.GetString("GlobalVisualization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Glossary.
        /// </summary>
        public static string Glossary {
            get {
                return ResourceManager.GetString("Glossary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal by Which Comparative Success of Competing List Assets to be Measured.
        /// </summary>
        public static string GoalByWhichComparativeSuccessOfCompetingListAssetsToBeMeasured {
            get {
                return ResourceManager.GetString("GoalByWhichComparativeSuccessOfCompetingListAssetsToBeMeasured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Conversion Rate Over Time.
        /// </summary>
        public static string GoalConversionRateOverTime {
            get {
                return ResourceManager.GetString("GoalConversionRateOverTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Detail:.
        /// </summary>
        public static string GoalDetailWithColon {
            get {
                return ResourceManager.GetString("GoalDetailWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Driven Asset.
        /// </summary>
        public static string GoalDrivenAsset {
            get {
                return ResourceManager.GetString("GoalDrivenAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Driven Asset Details.
        /// </summary>
        public static string GoalDrivenAssetDetails {
            get {
                return ResourceManager.GetString("GoalDrivenAssetDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Driven Asset List asset.
        /// </summary>
        public static string GoalDrivenAssetListAsset {
            get {
                return ResourceManager.GetString("GoalDrivenAssetListAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Driven Asset or Realtime Dynamic Asset.
        /// </summary>
        public static string GoalDrivenAssetOrRealtimeDynamicAsset {
            get {
                return ResourceManager.GetString("GoalDrivenAssetOrRealtimeDynamicAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Driven Asset Publish History.
        /// </summary>
        public static string GoalDrivenAssetPublishHistory {
            get {
                return ResourceManager.GetString("GoalDrivenAssetPublishHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Driven Asset Result.
        /// </summary>
        public static string GoalDrivenAssetResult {
            get {
                return ResourceManager.GetString("GoalDrivenAssetResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Driven Digital Asset Designer.
        /// </summary>
        public static string GoalDrivenDigitalAssetDesigner {
            get {
                return ResourceManager.GetString("GoalDrivenDigitalAssetDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Measurement:.
        /// </summary>
        public static string GoalMeasurementWithColon {
            get {
                return ResourceManager.GetString("GoalMeasurementWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Name:.
        /// </summary>
        public static string GoalNameWithColon {
            get {
                return ResourceManager.GetString("GoalNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goals.
        /// </summary>
        public static string Goals {
            get {
                return ResourceManager.GetString("Goals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Wait Timeout:.
        /// </summary>
        public static string GoalWaitTimeoutWithColon {
            get {
                return ResourceManager.GetString("GoalWaitTimeoutWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal Web Tracker:.
        /// </summary>
        public static string GoalWebTrackerWithColon {
            get {
                return ResourceManager.GetString("GoalWebTrackerWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal {0}:.
        /// </summary>
        public static string GoalWithColonAndFormat {
            get {
                return ResourceManager.GetString("GoalWithColonAndFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go Back.
        /// </summary>
        public static string GoBack {
            get {
                return ResourceManager.GetString("GoBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go Back To List of Aggregated Results.
        /// </summary>
        public static string GoBackToListOfAggregatedResults {
            get {
                return ResourceManager.GetString("GoBackToListOfAggregatedResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go Back To List of Interaction Workflows.
        /// </summary>
        public static string GoBackToListOfInteractionWorkflows {
            get {
                return ResourceManager.GetString("GoBackToListOfInteractionWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go Back to Previous Step.
        /// </summary>
        public static string GoBackToPreviousStep {
            get {
                return ResourceManager.GetString("GoBackToPreviousStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go Forward.
        /// </summary>
        public static string GoForward {
            get {
                return ResourceManager.GetString("GoForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go Forward.
        /// </summary>
        public static string GoForwardProperCase {
            get {
                return ResourceManager.GetString("GoForwardProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go Offline.
        /// </summary>
        public static string GoOffline {
            get {
                return ResourceManager.GetString("GoOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go Online.
        /// </summary>
        public static string GoOnline {
            get {
                return ResourceManager.GetString("GoOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to Next Step.
        /// </summary>
        public static string GoToNextStep {
            get {
                return ResourceManager.GetString("GoToNextStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grayscale.
        /// </summary>
        public static string Grayscale {
            get {
                return ResourceManager.GetString("Grayscale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grayscale-Reverse.
        /// </summary>
        public static string GrayscaleReverse {
            get {
                return ResourceManager.GetString("GrayscaleReverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Green.
        /// </summary>
        public static string Green {
            get {
                return ResourceManager.GetString("Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Green-Reverse.
        /// </summary>
        public static string GreenReverse {
            get {
                return ResourceManager.GetString("GreenReverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Green-Slice.
        /// </summary>
        public static string GreenSlice {
            get {
                return ResourceManager.GetString("GreenSlice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid.
        /// </summary>
        public static string Grid {
            get {
                return ResourceManager.GetString("Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Layout.
        /// </summary>
        public static string GridLayout {
            get {
                return ResourceManager.GetString("GridLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Layout.
        /// </summary>
        public static string GridLayoutTitle {
            get {
                return ResourceManager.GetString("GridLayoutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Size (Frame Height):.
        /// </summary>
        public static string GridSizeWithColon {
            get {
                return ResourceManager.GetString("GridSizeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ground.
        /// </summary>
        public static string Ground {
            get {
                return ResourceManager.GetString("Ground", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ground-Reverse.
        /// </summary>
        public static string GroundReverse {
            get {
                return ResourceManager.GetString("GroundReverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Contact Rules.
        /// </summary>
        public static string GroupContactRules {
            get {
                return ResourceManager.GetString("GroupContactRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group(s) could not be deleted: {0}.
        /// </summary>
        public static string GroupCouldNotBeDeletedWithFormat {
            get {
                return ResourceManager.GetString("GroupCouldNotBeDeletedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Details.
        /// </summary>
        public static string GroupDetails {
            get {
                return ResourceManager.GetString("GroupDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Display Name:.
        /// </summary>
        public static string GroupDisplayNameWithColon {
            get {
                return ResourceManager.GetString("GroupDisplayNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group ID:.
        /// </summary>
        public static string GroupIdWithColon {
            get {
                return ResourceManager.GetString("GroupIdWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group is Active:.
        /// </summary>
        public static string GroupIsActiveWithColon {
            get {
                return ResourceManager.GetString("GroupIsActiveWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group-level contact rule defined.
        /// </summary>
        public static string GroupLevelContactRuleDefined {
            get {
                return ResourceManager.GetString("GroupLevelContactRuleDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group-level contact rules defined.
        /// </summary>
        public static string GroupLevelContactRulesDefined {
            get {
                return ResourceManager.GetString("GroupLevelContactRulesDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Membership:.
        /// </summary>
        public static string GroupMembershipWithColon {
            get {
                return ResourceManager.GetString("GroupMembershipWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Name.
        /// </summary>
        public static string GroupName {
            get {
                return ResourceManager.GetString("GroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group of contacts within an audience.
        /// </summary>
        public static string GroupOfContactsWithinAudience {
            get {
                return ResourceManager.GetString("GroupOfContactsWithinAudience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group States:.
        /// </summary>
        public static string GroupStatesWithColon {
            get {
                return ResourceManager.GetString("GroupStatesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Groups.
        /// </summary>
        public static string GroupsWithFormat {
            get {
                return ResourceManager.GetString("GroupsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Type:.
        /// </summary>
        public static string GroupTypeWithColon {
            get {
                return ResourceManager.GetString("GroupTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group:.
        /// </summary>
        public static string GroupWithColon {
            get {
                return ResourceManager.GetString("GroupWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grow Font.
        /// </summary>
        public static string GrowFont {
            get {
                return ResourceManager.GetString("GrowFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anytime.
        /// </summary>
        public static string HappenedAnytime {
            get {
                return ResourceManager.GetString("HappenedAnytime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In the last.
        /// </summary>
        public static string HappenedInTheLast {
            get {
                return ResourceManager.GetString("HappenedInTheLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        public static string Hardware {
            get {
                return ResourceManager.GetString("Hardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has been copied to clipboard: {0}.
        /// </summary>
        public static string HasBeenCopiedToClipboardWithFormat {
            get {
                return ResourceManager.GetString("HasBeenCopiedToClipboardWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has been copied: {0}.
        /// </summary>
        public static string HasBeenCopiedWithFormat {
            get {
                return ResourceManager.GetString("HasBeenCopiedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has Header Row:.
        /// </summary>
        public static string HasHeaderRowWithColon {
            get {
                return ResourceManager.GetString("HasHeaderRowWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has never happened.
        /// </summary>
        public static string HasNeverHappened {
            get {
                return ResourceManager.GetString("HasNeverHappened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has No Limit.
        /// </summary>
        public static string HasNoLimit {
            get {
                return ResourceManager.GetString("HasNoLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has Results.
        /// </summary>
        public static string HasResults {
            get {
                return ResourceManager.GetString("HasResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Have been deleted from the recycle bin: {0}.
        /// </summary>
        public static string HaveBeenDeletedFromRecycleBinWithFormat {
            get {
                return ResourceManager.GetString("HaveBeenDeletedFromRecycleBinWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Have been targeted by following names: 
        ///.
        /// </summary>
        public static string HaveBeenTargetedByFollowingNamesWithColon {
            get {
                return ResourceManager.GetString("HaveBeenTargetedByFollowingNamesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Having added criteria to a selection rule you can refresh its count to see the number of contacts that share the same combination of attribute values..
        /// </summary>
        public static string HavingAddedCriteriaToSelectionRuleYouCanRefreshItsCountToSeeNumberOfContactsThatShareSameCombinationOfAttributeValues {
            get {
                return ResourceManager.GetString("HavingAddedCriteriaToSelectionRuleYouCanRefreshItsCountToSeeNumberOfContactsThat" +
                        "ShareSameCombinationOfAttributeValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Having Caps Lock on may cause you to enter your password incorrectly!.
        /// </summary>
        public static string HavingCapsLockOnMayCauseYouToEnterYourPasswordIncorrectly {
            get {
                return ResourceManager.GetString("HavingCapsLockOnMayCauseYouToEnterYourPasswordIncorrectly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Having received the following named offers:.
        /// </summary>
        public static string HavingReceivedFollowingNamedOffersWithColon {
            get {
                return ResourceManager.GetString("HavingReceivedFollowingNamedOffersWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header.
        /// </summary>
        public static string Header {
            get {
                return ResourceManager.GetString("Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header &amp; Label CSS Style:.
        /// </summary>
        public static string HeaderAndLabelCssStyleWithColon {
            get {
                return ResourceManager.GetString("HeaderAndLabelCssStyleWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header Row Value.
        /// </summary>
        public static string HeaderRowValue {
            get {
                return ResourceManager.GetString("HeaderRowValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header Row:.
        /// </summary>
        public static string HeaderRowWithColon {
            get {
                return ResourceManager.GetString("HeaderRowWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heading of the notification.
        /// </summary>
        public static string HeadingOfTheNotification {
            get {
                return ResourceManager.GetString("HeadingOfTheNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heatmap Attribute (optional):.
        /// </summary>
        public static string HeatmapAttributeOptionalWithColon {
            get {
                return ResourceManager.GetString("HeatmapAttributeOptionalWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heatmap Attribute:.
        /// </summary>
        public static string HeatmapAttributeWithColon {
            get {
                return ResourceManager.GetString("HeatmapAttributeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height of row must be at least 50px..
        /// </summary>
        public static string HeightOfRowMustBeAtLeast50px {
            get {
                return ResourceManager.GetString("HeightOfRowMustBeAtLeast50px", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height:.
        /// </summary>
        public static string HeightWithColon {
            get {
                return ResourceManager.GetString("HeightWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hello.
        /// </summary>
        public static string Hello {
            get {
                return ResourceManager.GetString("Hello", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Helper text cannot be copied as one of serviceHostName and realtimeApiAddress configuration settings are empty..
        /// </summary>
        public static string HelperTextCannotBeCopiedAsOneOfServicehostnameAndRealtimeapiaddressConfigurationSettingsAreEmpty {
            get {
                return ResourceManager.GetString("HelperTextCannotBeCopiedAsOneOfServicehostnameAndRealtimeapiaddressConfigurationS" +
                        "ettingsAreEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heptagon.
        /// </summary>
        public static string Heptagon {
            get {
                return ResourceManager.GetString("Heptagon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hexagon.
        /// </summary>
        public static string Hexagon {
            get {
                return ResourceManager.GetString("Hexagon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hidden.
        /// </summary>
        public static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hidden Folder.
        /// </summary>
        public static string HiddenFolder {
            get {
                return ResourceManager.GetString("HiddenFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hidden ({0}).
        /// </summary>
        public static string HiddenWithFormat {
            get {
                return ResourceManager.GetString("HiddenWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string Hide {
            get {
                return ResourceManager.GetString("Hide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide All.
        /// </summary>
        public static string HideAll {
            get {
                return ResourceManager.GetString("HideAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide All But This.
        /// </summary>
        public static string HideAllButThis {
            get {
                return ResourceManager.GetString("HideAllButThis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide All Items.
        /// </summary>
        public static string HideAllItems {
            get {
                return ResourceManager.GetString("HideAllItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Counts.
        /// </summary>
        public static string HideCounts {
            get {
                return ResourceManager.GetString("HideCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Restricted Items.
        /// </summary>
        public static string HideRestrictedItems {
            get {
                return ResourceManager.GetString("HideRestrictedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide these training aids here and dont show this message again.
        /// </summary>
        public static string HideTheseTrainingAidsHereAndDontShowThisMessageAgain {
            get {
                return ResourceManager.GetString("HideTheseTrainingAidsHereAndDontShowThisMessageAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide these training aids on this page.
        /// </summary>
        public static string HideTheseTrainingAidsOnThisPage {
            get {
                return ResourceManager.GetString("HideTheseTrainingAidsOnThisPage", resourceCulture);
            }
        }
    }
}
