/*
 * Exposes read-only static text properties, each returning the entry stored under a key identical
 * to its own name by calling ResourceManager.GetString with that key and the shared
 * resourceCulture field. No property keeps state of its own: every read does a fresh lookup, so
 * the text follows whatever resourceCulture holds at the moment of the call, and every caller in
 * the process gets the same result for the same culture. No property depends on another, so there
 * is no required call order. The getters add no checks, formatting or fallback, so whatever the
 * lookup yields, including for a key absent from the resources, reaches the caller unchanged.
 */
namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        /// <summary>
        /// Reads the key "GenerateAuditFilesInProductionOnly". The key literal must stay character
        /// for character equal to the entry name in the resources. Renaming only the property
        /// leaves behaviour alone, while editing only the string points the lookup at a different
        /// entry.
        /// </summary>
        public static string GenerateAuditFilesInProductionOnly {
            get {
                return ResourceManager.GetString("GenerateAuditFilesInProductionOnly", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and the ProductionOnly and TestOnly getters around it each use their own
        /// key. The three texts can be translated independently, and none falls back on another
        /// when its entry is absent.
        /// </summary>
        public static string GenerateAuditFilesInTestAndProduction {
            get {
                return ResourceManager.GetString("GenerateAuditFilesInTestAndProduction", resourceCulture);
            }
        }
        
        public static string GenerateAuditFilesInTestOnly {
            get {
                return ResourceManager.GetString("GenerateAuditFilesInTestOnly", resourceCulture);
            }
        }
        
        /// <summary>
        /// "AWaterfall" keeps the capital A in the middle of the name, and the key literal repeats
        /// it exactly. Normalising the spelling in the property but not in the string, or the
        /// reverse, makes the two stop matching, and the compiler cannot notice because the key is
        /// a plain string.
        /// </summary>
        public static string GenerateAWaterfallReportForSelectedSelectionRule {
            get {
                return ResourceManager.GetString("GenerateAWaterfallReportForSelectedSelectionRule", resourceCulture);
            }
        }
        
        public static string GenerateAWaterfallReportForSelectedWorkflowInstance {
            get {
                return ResourceManager.GetString("GenerateAWaterfallReportForSelectedWorkflowInstance", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here it takes no arguments and has no setter. Callers can change the
        /// text it returns only by changing resourceCulture before the read.
        /// </summary>
        public static string GenerateCellsForThisDimension {
            get {
                return ResourceManager.GetString("GenerateCellsForThisDimension", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WithColon part of the name adds nothing at run time. The getter appends no
        /// punctuation, so any colon shown to the user must already be in the stored entry for each
        /// culture.
        /// </summary>
        public static string GenerateDefaultCellWithColon {
            get {
                return ResourceManager.GetString("GenerateDefaultCellWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// GeneratedScripts and GenerateScripts, further down, differ by one letter and read
        /// separate keys. Swapping them at a call site still compiles but shows the other text.
        /// </summary>
        public static string GeneratedScripts {
            get {
                return ResourceManager.GetString("GeneratedScripts", resourceCulture);
            }
        }

        /// <summary>
        /// The getter does no formatting. If a caller passes the result to string.Format, a
        /// translated entry that uses a placeholder index beyond the supplied arguments makes that
        /// call throw FormatException. Every culture's entry therefore has to keep the placeholders
        /// the caller supplies values for.
        /// </summary>
        public static string GeneratedSQLWithFormat {
            get {
                return ResourceManager.GetString("GeneratedSQLWithFormat", resourceCulture);
            }
        }
        
        public static string GenerateIndexPageWithColon {
            get {
                return ResourceManager.GetString("GenerateIndexPageWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read calls GetString again. A caller that shows this text many times, for example
        /// in a loop over rows, repeats the lookup on every pass unless it keeps the returned
        /// string in a local.
        /// </summary>
        public static string GenerateOfferHistory {
            get {
                return ResourceManager.GetString("GenerateOfferHistory", resourceCulture);
            }
        }
        
        public static string GeneratePage {
            get {
                return ResourceManager.GetString("GeneratePage", resourceCulture);
            }
        }
        
        public static string GeneratePreviewWithColon {
            get {
                return ResourceManager.GetString("GeneratePreviewWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key carries the same spelling as the property, "Evbebex" included. Because the
        /// lookup matches on that exact text, the property name and the literal have to change
        /// together if the entry is ever renamed.
        /// </summary>
        public static string GenerateEvbebexProjectStubWithColon {
            get {
                return ResourceManager.GetString("GenerateEvbebexProjectStubWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// A long key is looked up the same way as a short one, and its length changes nothing at
        /// run time. It only makes a mismatch between property name and literal harder to spot by
        /// eye.
        /// </summary>
        public static string GeneratesAndDisplaysWebPageScriptsForInclusionInAnExternalWebPageToIncludeDynamicContent {
            get {
                return ResourceManager.GetString("GeneratesAndDisplaysWebPageScriptsForInclusionInAnExternalWebPageToIncludeDynamicContent", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells "Pelnerex" with a lower-case r, unlike the PelneRex namespace. The
        /// literal is what is matched, so the entry name must use that same casing.
        /// </summary>
        public static string GeneratesAndSavesANewPelnerexDataManagementProjectStubBasedOnCurrentConfiguration {
            get {
                return ResourceManager.GetString("GeneratesAndSavesANewPelnerexDataManagementProjectStubBasedOnCurrentConfiguration", resourceCulture);
            }
        }
        
        public static string GeneratesAPreviewShownWhenViewedInPublishedDetailsInterface {
            get {
                return ResourceManager.GetString("GeneratesAPreviewShownWhenViewedInPublishedDetailsInterface", resourceCulture);
            }
        }
        
        public static string GenerateScripts {
            get {
                return ResourceManager.GetString("GenerateScripts", resourceCulture);
            }
        }
        
        public static string GenerateScriptsForPageWithColon {
            get {
                return ResourceManager.GetString("GenerateScriptsForPageWithColon", resourceCulture);
            }
        }
        
        public static string GenerateTextFromHtml {
            get {
                return ResourceManager.GetString("GenerateTextFromHtml", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and the three after it read four separate waterfall-report entries. The
        /// InProd and InTest pair differ only in their key, so which environment label appears
        /// depends solely on which property the caller reads.
        /// </summary>
        public static string GenerateWaterfallReport {
            get {
                return ResourceManager.GetString("GenerateWaterfallReport", resourceCulture);
            }
        }
        
        public static string GenerateWaterfallReportInProdWithColon {
            get {
                return ResourceManager.GetString("GenerateWaterfallReportInProdWithColon", resourceCulture);
            }
        }
        
        public static string GenerateWaterfallReportInTestWithColon {
            get {
                return ResourceManager.GetString("GenerateWaterfallReportInTestWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ellipsis named by the suffix is not added here. As with the WithColon getters, the
        /// trailing dots, if any, belong to the resource entry of each culture.
        /// </summary>
        public static string GenerateWaterfallReportWithEllipsis {
            get {
                return ResourceManager.GetString("GenerateWaterfallReportWithEllipsis", resourceCulture);
            }
        }
        
        public static string GeneratingDynamicContentThumbnail {
            get {
                return ResourceManager.GetString("GeneratingDynamicContentThumbnail", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has upper-case "HTML", while the three getters after it use "Html". Since each
        /// literal matches its own property exactly, the spelling of a key cannot be inferred from
        /// its neighbours.
        /// </summary>
        public static string GeneratingHTMLTemplateThumbnails {
            get {
                return ResourceManager.GetString("GeneratingHTMLTemplateThumbnails", resourceCulture);
            }
        }
        
        /// <summary>
        /// Despite the shared prefix, this getter and the OneOfTwo getter below read different
        /// entries. A caller choosing between them gets two independently translated texts, and
        /// neither getter inspects any count to pick one.
        /// </summary>
        public static string GeneratingHtmlTemplateThumbnailsOfWithFormat {
            get {
                return ResourceManager.GetString("GeneratingHtmlTemplateThumbnailsOfWithFormat", resourceCulture);
            }
        }
        
        public static string GeneratingHtmlTemplateThumbnailsOfWithFormatOneOfTwo {
            get {
                return ResourceManager.GetString("GeneratingHtmlTemplateThumbnailsOfWithFormatOneOfTwo", resourceCulture);
            }
        }
        
        public static string GeneratingHtmlTemplateThumbnailsWithEllipsis {
            get {
                return ResourceManager.GetString("GeneratingHtmlTemplateThumbnailsWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        /// One-word keys such as "Generic" go through the same lookup path as the sentence-length
        /// ones. Nothing in the getter tells a label from a message.
        /// </summary>
        public static string Generic {
            get {
                return ResourceManager.GetString("Generic", resourceCulture);
            }
        }
        
        public static string Geography {
            get {
                return ResourceManager.GetString("Geography", resourceCulture);
            }
        }
        
        public static string Geolocation {
            get {
                return ResourceManager.GetString("Geolocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "Get" at the start is part of the text key, not an action. Reading this property
        /// fetches only the string entry and triggers nothing else.
        /// </summary>
        public static string GetAudience {
            get {
                return ResourceManager.GetString("GetAudience", resourceCulture);
            }
        }
        
        public static string GetQuickAccessToAllYourCommonTasks {
            get {
                return ResourceManager.GetString("GetQuickAccessToAllYourCommonTasks", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the key "GetSingleCustomerView". Its result, like every other here, is whatever
        /// text the entry holds for the culture in resourceCulture at that instant.
        /// </summary>
        public static string GetSingleCustomerView {
            get {
                return ResourceManager.GetString("GetSingleCustomerView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the entry for "Global". The five getters after it also begin with "Global" but
        /// read their own keys, so a missing entry for one does not affect the others.
        /// </summary>
        public static string Global {
            get {
                return ResourceManager.GetString("Global", resourceCulture);
            }
        }
        
        public static string GlobalAudienceDefinitionVisualizationWidgets {
            get {
                return ResourceManager.GetString("GlobalAudienceDefinitionVisualizationWidgets", resourceCulture);
            }
        }
        
        public static string GlobalContactRuleWithColon {
            get {
                return ResourceManager.GetString("GlobalContactRuleWithColon", resourceCulture);
            }
        }
        
        public static string GlobalResolutionLevelVisualizationWidgets {
            get {
                return ResourceManager.GetString("GlobalResolutionLevelVisualizationWidgets", resourceCulture);
            }
        }
        
        public static string GlobalVisualization {
            get {
                return ResourceManager.GetString("GlobalVisualization", resourceCulture);
            }
        }
        
        public static string Glossary {
            get {
                return ResourceManager.GetString("Glossary", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sentence-style key is matched as a whole. Shortening the wording of the name means
        /// renaming the resource entry to the same new text.
        /// </summary>
        public static string GoalByWhichComparativeSuccessOfCompetingListAssetsToBeMeasured {
            get {
                return ResourceManager.GetString("GoalByWhichComparativeSuccessOfCompetingListAssetsToBeMeasured", resourceCulture);
            }
        }
        
        public static string GoalConversionRateOverTime {
            get {
                return ResourceManager.GetString("GoalConversionRateOverTime", resourceCulture);
            }
        }
        
        public static string GoalDetailWithColon {
            get {
                return ResourceManager.GetString("GoalDetailWithColon", resourceCulture);
            }
        }
        
        public static string GoalDrivenAsset {
            get {
                return ResourceManager.GetString("GoalDrivenAsset", resourceCulture);
            }
        }
        
        public static string GoalDrivenAssetDetails {
            get {
                return ResourceManager.GetString("GoalDrivenAssetDetails", resourceCulture);
            }
        }
        
        public static string GoalDrivenAssetListAsset {
            get {
                return ResourceManager.GetString("GoalDrivenAssetListAsset", resourceCulture);
            }
        }
        
        public static string GoalDrivenAssetOrRealtimeDynamicAsset {
            get {
                return ResourceManager.GetString("GoalDrivenAssetOrRealtimeDynamicAsset", resourceCulture);
            }
        }
        
        public static string GoalDrivenAssetPublishHistory {
            get {
                return ResourceManager.GetString("GoalDrivenAssetPublishHistory", resourceCulture);
            }
        }
        
        public static string GoalDrivenAssetResult {
            get {
                return ResourceManager.GetString("GoalDrivenAssetResult", resourceCulture);
            }
        }
        
        public static string GoalDrivenDigitalAssetDesigner {
            get {
                return ResourceManager.GetString("GoalDrivenDigitalAssetDesigner", resourceCulture);
            }
        }
        
        public static string GoalMeasurementWithColon {
            get {
                return ResourceManager.GetString("GoalMeasurementWithColon", resourceCulture);
            }
        }
        
        public static string GoalNameWithColon {
            get {
                return ResourceManager.GetString("GoalNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Goals" and "GoalNameWithColon" sit near each other but share nothing at run time. Each
        /// getter is independent and the order of members in this class has no effect on results.
        /// </summary>
        public static string Goals {
            get {
                return ResourceManager.GetString("Goals", resourceCulture);
            }
        }
        
        public static string GoalWaitTimeoutWithColon {
            get {
                return ResourceManager.GetString("GoalWaitTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string GoalWebTrackerWithColon {
            get {
                return ResourceManager.GetString("GoalWebTrackerWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The name combines both suffixes, yet the getter neither adds a colon nor formats
        /// anything. Both concerns lie with the stored entry and the code that reads this property.
        /// </summary>
        public static string GoalWithColonAndFormat {
            get {
                return ResourceManager.GetString("GoalWithColonAndFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// GoBack and the three GoBackTo getters after it are four separate keys. A call site must
        /// pick the exact property whose entry it wants, because no shorter key is ever tried as a
        /// fallback.
        /// </summary>
        public static string GoBack {
            get {
                return ResourceManager.GetString("GoBack", resourceCulture);
            }
        }
        
        public static string GoBackToListOfAggregatedResults {
            get {
                return ResourceManager.GetString("GoBackToListOfAggregatedResults", resourceCulture);
            }
        }
        
        public static string GoBackToListOfInteractionWorkflows {
            get {
                return ResourceManager.GetString("GoBackToListOfInteractionWorkflows", resourceCulture);
            }
        }
        
        public static string GoBackToPreviousStep {
            get {
                return ResourceManager.GetString("GoBackToPreviousStep", resourceCulture);
            }
        }
        
        public static string GoForward {
            get {
                return ResourceManager.GetString("GoForward", resourceCulture);
            }
        }
        
        /// <summary>
        /// GoForward and GoForwardProperCase read different entries. Any difference in
        /// capitalisation lives in the translations, since the getter performs no case conversion.
        /// </summary>
        public static string GoForwardProperCase {
            get {
                return ResourceManager.GetString("GoForwardProperCase", resourceCulture);
            }
        }
        
        /// <summary>
        /// GoOffline and GoOnline form a pair of separate entries. The getter does not derive one
        /// from the other, so both must exist in each culture's resources.
        /// </summary>
        public static string GoOffline {
            get {
                return ResourceManager.GetString("GoOffline", resourceCulture);
            }
        }
        
        public static string GoOnline {
            get {
                return ResourceManager.GetString("GoOnline", resourceCulture);
            }
        }
        
        public static string GoToNextStep {
            get {
                return ResourceManager.GetString("GoToNextStep", resourceCulture);
            }
        }
        
        /// <summary>
        /// Grayscale and GrayscaleReverse read separate entries, as do Green and GreenReverse and
        /// Ground and GroundReverse below. A "Reverse" text is never built from its base name in
        /// code.
        /// </summary>
        public static string Grayscale {
            get {
                return ResourceManager.GetString("Grayscale", resourceCulture);
            }
        }
        
        public static string GrayscaleReverse {
            get {
                return ResourceManager.GetString("GrayscaleReverse", resourceCulture);
            }
        }
        
        public static string Green {
            get {
                return ResourceManager.GetString("Green", resourceCulture);
            }
        }
        
        public static string GreenReverse {
            get {
                return ResourceManager.GetString("GreenReverse", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads "GreenSlice", a third entry distinct from Green and GreenReverse. Removing any one
        /// of these entries leaves the other two lookups unaffected.
        /// </summary>
        public static string GreenSlice {
            get {
                return ResourceManager.GetString("GreenSlice", resourceCulture);
            }
        }
        
        public static string Grid {
            get {
                return ResourceManager.GetString("Grid", resourceCulture);
            }
        }
        
        public static string GridLayout {
            get {
                return ResourceManager.GetString("GridLayout", resourceCulture);
            }
        }
        
        public static string GridLayoutTitle {
            get {
                return ResourceManager.GetString("GridLayoutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the label entry for "GridSizeWithColon". It carries no size value, so a caller
        /// showing an actual size has to append or format it separately.
        /// </summary>
        public static string GridSizeWithColon {
            get {
                return ResourceManager.GetString("GridSizeWithColon", resourceCulture);
            }
        }
        
        public static string Ground {
            get {
                return ResourceManager.GetString("Ground", resourceCulture);
            }
        }
        
        public static string GroundReverse {
            get {
                return ResourceManager.GetString("GroundReverse", resourceCulture);
            }
        }
        
        public static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        public static string GroupContactRules {
            get {
                return ResourceManager.GetString("GroupContactRules", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the raw entry. Filling in which group failed, if the entry holds a
        /// placeholder for it, is up to the caller, and nothing here checks that the text holds
        /// one.
        /// </summary>
        public static string GroupCouldNotBeDeletedWithFormat {
            get {
                return ResourceManager.GetString("GroupCouldNotBeDeletedWithFormat", resourceCulture);
            }
        }
        
        public static string GroupDetails {
            get {
                return ResourceManager.GetString("GroupDetails", resourceCulture);
            }
        }
        
        public static string GroupDisplayNameWithColon {
            get {
                return ResourceManager.GetString("GroupDisplayNameWithColon", resourceCulture);
            }
        }
        
        public static string GroupIdWithColon {
            get {
                return ResourceManager.GetString("GroupIdWithColon", resourceCulture);
            }
        }
        
        public static string GroupIsActiveWithColon {
            get {
                return ResourceManager.GetString("GroupIsActiveWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// GroupLevelContactRuleDefined and GroupLevelContactRulesDefined are separate keys.
        /// Choosing singular or plural by count is the caller's job, since neither getter looks at
        /// any number.
        /// </summary>
        public static string GroupLevelContactRuleDefined {
            get {
                return ResourceManager.GetString("GroupLevelContactRuleDefined", resourceCulture);
            }
        }
        
        public static string GroupLevelContactRulesDefined {
            get {
                return ResourceManager.GetString("GroupLevelContactRulesDefined", resourceCulture);
            }
        }
        
        public static string GroupMembershipWithColon {
            get {
                return ResourceManager.GetString("GroupMembershipWithColon", resourceCulture);
            }
        }
        
        public static string GroupName {
            get {
                return ResourceManager.GetString("GroupName", resourceCulture);
            }
        }
        
        public static string GroupOfContactsWithinAudience {
            get {
                return ResourceManager.GetString("GroupOfContactsWithinAudience", resourceCulture);
            }
        }
        
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        public static string GroupStatesWithColon {
            get {
                return ResourceManager.GetString("GroupStatesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// GroupsWithFormat and the plain "Groups" above read distinct entries. Code that needs the
        /// formatted variant must read this property, because "Groups" is never formatted here.
        /// </summary>
        public static string GroupsWithFormat {
            get {
                return ResourceManager.GetString("GroupsWithFormat", resourceCulture);
            }
        }
        
        public static string GroupTypeWithColon {
            get {
                return ResourceManager.GetString("GroupTypeWithColon", resourceCulture);
            }
        }
        
        public static string GroupWithColon {
            get {
                return ResourceManager.GetString("GroupWithColon", resourceCulture);
            }
        }
        
        public static string GrowFont {
            get {
                return ResourceManager.GetString("GrowFont", resourceCulture);
            }
        }
        
        /// <summary>
        /// HappenedAnytime, HappenedInTheLast and HasNeverHappened further down are three
        /// independent entries. No getter combines them, so any sentence built from them is
        /// assembled by the caller.
        /// </summary>
        public static string HappenedAnytime {
            get {
                return ResourceManager.GetString("HappenedAnytime", resourceCulture);
            }
        }
        
        public static string HappenedInTheLast {
            get {
                return ResourceManager.GetString("HappenedInTheLast", resourceCulture);
            }
        }
        
        public static string Hardware {
            get {
                return ResourceManager.GetString("Hardware", resourceCulture);
            }
        }
        
        /// <summary>
        /// HasBeenCopiedToClipboardWithFormat and HasBeenCopiedWithFormat differ only by
        /// "ToClipboard" in the key. Each returns its own entry, and neither getter copies anything
        /// or touches the clipboard.
        /// </summary>
        public static string HasBeenCopiedToClipboardWithFormat {
            get {
                return ResourceManager.GetString("HasBeenCopiedToClipboardWithFormat", resourceCulture);
            }
        }
        
        public static string HasBeenCopiedWithFormat {
            get {
                return ResourceManager.GetString("HasBeenCopiedWithFormat", resourceCulture);
            }
        }
        
        public static string HasHeaderRowWithColon {
            get {
                return ResourceManager.GetString("HasHeaderRowWithColon", resourceCulture);
            }
        }
        
        public static string HasNeverHappened {
            get {
                return ResourceManager.GetString("HasNeverHappened", resourceCulture);
            }
        }
        
        public static string HasNoLimit {
            get {
                return ResourceManager.GetString("HasNoLimit", resourceCulture);
            }
        }
        
        public static string HasResults {
            get {
                return ResourceManager.GetString("HasResults", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored message text only. The getter deletes nothing and has no knowledge of
        /// how many items were removed, so any count shown comes from the caller's formatting of
        /// this text.
        /// </summary>
        public static string HaveBeenDeletedFromRecycleBinWithFormat {
            get {
                return ResourceManager.GetString("HaveBeenDeletedFromRecycleBinWithFormat", resourceCulture);
            }
        }
        
        public static string HaveBeenTargetedByFollowingNamesWithColon {
            get {
                return ResourceManager.GetString("HaveBeenTargetedByFollowingNamesWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of the longest keys in the class. It is still matched as a single exact string, so a
        /// one-character slip in the literal sends the lookup to a key that does not exist.
        /// </summary>
        public static string HavingAddedCriteriaToSelectionRuleYouCanRefreshItsCountToSeeNumberOfContactsThatShareSameCombinationOfAttributeValues {
            get {
                return ResourceManager.GetString("HavingAddedCriteriaToSelectionRuleYouCanRefreshItsCountToSeeNumberOfContactsThatShareSameCombinationOfAttributeValues", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the caps-lock notice text. Detecting whether caps lock is on happens elsewhere,
        /// since this getter only reads the entry.
        /// </summary>
        public static string HavingCapsLockOnMayCauseYouToEnterYourPasswordIncorrectly {
            get {
                return ResourceManager.GetString("HavingCapsLockOnMayCauseYouToEnterYourPasswordIncorrectly", resourceCulture);
            }
        }
        
        public static string HavingReceivedFollowingNamedOffersWithColon {
            get {
                return ResourceManager.GetString("HavingReceivedFollowingNamedOffersWithColon", resourceCulture);
            }
        }
        
        public static string Header {
            get {
                return ResourceManager.GetString("Header", resourceCulture);
            }
        }
        
        public static string HeaderAndLabelCssStyleWithColon {
            get {
                return ResourceManager.GetString("HeaderAndLabelCssStyleWithColon", resourceCulture);
            }
        }
        
        public static string HeaderRowValue {
            get {
                return ResourceManager.GetString("HeaderRowValue", resourceCulture);
            }
        }
        
        public static string HeaderRowWithColon {
            get {
                return ResourceManager.GetString("HeaderRowWithColon", resourceCulture);
            }
        }
        
        public static string HeadingOfTheNotification {
            get {
                return ResourceManager.GetString("HeadingOfTheNotification", resourceCulture);
            }
        }
        
        public static string HeatmapAttributeOptionalWithColon {
            get {
                return ResourceManager.GetString("HeatmapAttributeOptionalWithColon", resourceCulture);
            }
        }
        
        public static string HeatmapAttributeWithColon {
            get {
                return ResourceManager.GetString("HeatmapAttributeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "50px" is part of the key's name only. This getter validates nothing, so any minimum
        /// row height has to be enforced by whatever code shows this message.
        /// </summary>
        public static string HeightOfRowMustBeAtLeast50px {
            get {
                return ResourceManager.GetString("HeightOfRowMustBeAtLeast50px", resourceCulture);
            }
        }
        
        public static string HeightWithColon {
            get {
                return ResourceManager.GetString("HeightWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads "Hello". Like the rest, the result depends on resourceCulture at the moment of
        /// reading, so a string stored earlier in a variable keeps the older culture's text after
        /// resourceCulture changes.
        /// </summary>
        public static string Hello {
            get {
                return ResourceManager.GetString("Hello", resourceCulture);
            }
        }
        
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is written as two literals joined with +, ending in "...AreE" and "mpty".
        /// Because both parts are constants, the language joins them at compile time into one key
        /// equal to the property name. Splitting it differently or at another point does not change
        /// the lookup.
        /// </summary>
        public static string HelperTextCannotBeCopiedAsOneOfServicehostnameAndRealtimeapiaddressConfigurationSettingsAreEmpty {
            get {
                return ResourceManager.GetString("HelperTextCannotBeCopiedAsOneOfServicehostnameAndRealtimeapiaddressConfigurationSettingsAreE" +
                        "mpty", resourceCulture);
            }
        }
        
        /// <summary>
        /// Heptagon and Hexagon are separate shape-name entries. Neither getter relates to the
        /// other, and both follow the same single-call lookup.
        /// </summary>
        public static string Heptagon {
            get {
                return ResourceManager.GetString("Heptagon", resourceCulture);
            }
        }
        
        public static string Hexagon {
            get {
                return ResourceManager.GetString("Hexagon", resourceCulture);
            }
        }
        
        public static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }
        
        public static string HiddenFolder {
            get {
                return ResourceManager.GetString("HiddenFolder", resourceCulture);
            }
        }
        
        /// <summary>
        /// HiddenWithFormat and the plain "Hidden" above read different keys. Only the caller
        /// decides whether a formatted form is needed, since neither getter substitutes anything.
        /// </summary>
        public static string HiddenWithFormat {
            get {
                return ResourceManager.GetString("HiddenWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Hide is the first of several Hide getters that follow: HideAll, HideAllButThis,
        /// HideAllItems, HideCounts and others. Each reads its own entry, and none hides anything
        /// itself.
        /// </summary>
        public static string Hide {
            get {
                return ResourceManager.GetString("Hide", resourceCulture);
            }
        }
        
        public static string HideAll {
            get {
                return ResourceManager.GetString("HideAll", resourceCulture);
            }
        }
        
        public static string HideAllButThis {
            get {
                return ResourceManager.GetString("HideAllButThis", resourceCulture);
            }
        }
        
        public static string HideAllItems {
            get {
                return ResourceManager.GetString("HideAllItems", resourceCulture);
            }
        }
        
        public static string HideCounts {
            get {
                return ResourceManager.GetString("HideCounts", resourceCulture);
            }
        }
        
        public static string HideRestrictedItems {
            get {
                return ResourceManager.GetString("HideRestrictedItems", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two HideTheseTrainingAids getters read separate entries. Remembering a "don't show
        /// again" choice is not done here, since the property only returns text.
        /// </summary>
        public static string HideTheseTrainingAidsHereAndDontShowThisMessageAgain {
            get {
                return ResourceManager.GetString("HideTheseTrainingAidsHereAndDontShowThisMessageAgain", resourceCulture);
            }
        }
        
        public static string HideTheseTrainingAidsOnThisPage {
            get {
                return ResourceManager.GetString("HideTheseTrainingAidsOnThisPage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the message text alone. It does not check whether waterfall counts are visible,
        /// so showing this message under the right condition rests with the caller.
        /// </summary>
        public static string HideWaterfallCountsToMakeChangesToThisRule {
            get {
                return ResourceManager.GetString("HideWaterfallCountsToMakeChangesToThisRule", resourceCulture);
            }
        }
        
        public static string HideWebContentSlots {
            get {
                return ResourceManager.GetString("HideWebContentSlots", resourceCulture);
            }
        }
        
        /// <summary>
        /// Hierarchies and Hierarchy are separate singular and plural entries. The getter never
        /// pluralises a word itself.
        /// </summary>
        public static string Hierarchies {
            get {
                return ResourceManager.GetString("Hierarchies", resourceCulture);
            }
        }
        
        public static string Hierarchy {
            get {
                return ResourceManager.GetString("Hierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        /// HierarchyConfigurationWithFormat and HierarchyNodeConfigurationWithFormat below are two
        /// formatted texts under distinct keys. A caller must read the one that matches what it is
        /// describing.
        /// </summary>
        public static string HierarchyConfigurationWithFormat {
            get {
                return ResourceManager.GetString("HierarchyConfigurationWithFormat", resourceCulture);
            }
        }
        
        public static string HierarchyExplorer {
            get {
                return ResourceManager.GetString("HierarchyExplorer", resourceCulture);
            }
        }
        
        public static string HierarchyNodeConfigurationWithFormat {
            get {
                return ResourceManager.GetString("HierarchyNodeConfigurationWithFormat", resourceCulture);
            }
        }
        
        public static string Highest {
            get {
                return ResourceManager.GetString("Highest", resourceCulture);
            }
        }
        
        public static string HintTextWithColon {
            get {
                return ResourceManager.GetString("HintTextWithColon", resourceCulture);
            }
        }
        
        public static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }
        
        public static string HistoryTable {
            get {
                return ResourceManager.GetString("HistoryTable", resourceCulture);
            }
        }
        
        public static string HistoryTableNameWithColon {
            get {
                return ResourceManager.GetString("HistoryTableNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// HistoryWithEllipsis and HistoryWithFormat read entries distinct from plain "History".
        /// Neither the dots nor any formatting are added by the getters.
        /// </summary>
        public static string HistoryWithEllipsis {
            get {
                return ResourceManager.GetString("HistoryWithEllipsis", resourceCulture);
            }
        }
        
        public static string HistoryWithFormat {
            get {
                return ResourceManager.GetString("HistoryWithFormat", resourceCulture);
            }
        }
        
        public static string HoldoutGroupWithColon {
            get {
                return ResourceManager.GetString("HoldoutGroupWithColon", resourceCulture);
            }
        }
        
        public static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }
        
        public static string HomePageAndDashboardBackground {
            get {
                return ResourceManager.GetString("HomePageAndDashboardBackground", resourceCulture);
            }
        }
        
        public static string HorizontalBarChart {
            get {
                return ResourceManager.GetString("HorizontalBarChart", resourceCulture);
            }
        }
        
        public static string Host {
            get {
                return ResourceManager.GetString("Host", resourceCulture);
            }
        }
        
        public static string HostId {
            get {
                return ResourceManager.GetString("HostId", resourceCulture);
            }
        }
        
        public static string HostNameWithColon {
            get {
                return ResourceManager.GetString("HostNameWithColon", resourceCulture);
            }
        }
        
        public static string HostPortNumberWithColon {
            get {
                return ResourceManager.GetString("HostPortNumberWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Hour is the first of a group of hour texts: HourAgo, HourAgoLowerCase, Hours, HoursAgo,
        /// HoursAgoWithFormat, HoursWithFormat, HoursWithParenthesis and HourWithFormat. All are
        /// separate keys. Choosing among them by number, case or punctuation is left to the caller.
        /// </summary>
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        public static string HourAgo {
            get {
                return ResourceManager.GetString("HourAgo", resourceCulture);
            }
        }
        
        /// <summary>
        /// HourAgoLowerCase holds its own entry rather than lower-casing HourAgo at run time. Each
        /// culture therefore supplies both forms separately.
        /// </summary>
        public static string HourAgoLowerCase {
            get {
                return ResourceManager.GetString("HourAgoLowerCase", resourceCulture);
            }
        }
        
        public static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }
        
        public static string HoursAgo {
            get {
                return ResourceManager.GetString("HoursAgo", resourceCulture);
            }
        }
        
        public static string HoursAgoWithFormat {
            get {
                return ResourceManager.GetString("HoursAgoWithFormat", resourceCulture);
            }
        }
        
        public static string HoursWithFormat {
            get {
                return ResourceManager.GetString("HoursWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the entry for "HoursWithParenthesis". Any brackets shown come from the stored
        /// text, since the getter wraps nothing.
        /// </summary>
        public static string HoursWithParenthesis {
            get {
                return ResourceManager.GetString("HoursWithParenthesis", resourceCulture);
            }
        }
        
        public static string HourWithFormat {
            get {
                return ResourceManager.GetString("HourWithFormat", resourceCulture);
            }
        }
        
        public static string Household {
            get {
                return ResourceManager.GetString("Household", resourceCulture);
            }
        }
        
        /// <summary>
        /// Housekeeper and Housekeeping differ by a few letters and read distinct entries. An
        /// autocomplete slip between them still compiles.
        /// </summary>
        public static string Housekeeper {
            get {
                return ResourceManager.GetString("Housekeeper", resourceCulture);
            }
        }
        
        public static string Housekeeping {
            get {
                return ResourceManager.GetString("Housekeeping", resourceCulture);
            }
        }
        
        public static string HousekeepingDetails {
            get {
                return ResourceManager.GetString("HousekeepingDetails", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the success message text only. It does not know whether an export actually ran,
        /// so callers should read it only after their export has completed.
        /// </summary>
        public static string HousekeepingDetailsExportedSuccessfully {
            get {
                return ResourceManager.GetString("HousekeepingDetailsExportedSuccessfully", resourceCulture);
            }
        }
        
        public static string HousekeepingLog {
            get {
                return ResourceManager.GetString("HousekeepingLog", resourceCulture);
            }
        }
        
        public static string HoverHereToViewMoreInformation {
            get {
                return ResourceManager.GetString("HoverHereToViewMoreInformation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Html, HTMLAndTextFiles and HtmlFiles below use different casings of the same word. Each
        /// literal matches its own property exactly, so renaming any of them means renaming its
        /// resource entry in step.
        /// </summary>
        public static string Html {
            get {
                return ResourceManager.GetString("Html", resourceCulture);
            }
        }
        
        public static string HTMLAndTextFiles {
            get {
                return ResourceManager.GetString("HTMLAndTextFiles", resourceCulture);
            }
        }
        
        public static string HtmlAsset {
            get {
                return ResourceManager.GetString("HtmlAsset", resourceCulture);
            }
        }
        
        public static string HtmlClassNameWithColon {
            get {
                return ResourceManager.GetString("HtmlClassNameWithColon", resourceCulture);
            }
        }
        
        public static string HtmlClassWithColon {
            get {
                return ResourceManager.GetString("HtmlClassWithColon", resourceCulture);
            }
        }
        
        public static string HtmlColumnStyle {
            get {
                return ResourceManager.GetString("HtmlColumnStyle", resourceCulture);
            }
        }
        
        public static string HtmlContent {
            get {
                return ResourceManager.GetString("HtmlContent", resourceCulture);
            }
        }
        
        public static string HtmlContentOverride {
            get {
                return ResourceManager.GetString("HtmlContentOverride", resourceCulture);
            }
        }
        
        /// <summary>
        /// HtmlCopiedToClipboard is a fixed text, unlike HasBeenCopiedToClipboardWithFormat above.
        /// Code that wants to name the copied item has to use the other property.
        /// </summary>
        public static string HtmlCopiedToClipboard {
            get {
                return ResourceManager.GetString("HtmlCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string HtmlDataRowStyleWithColon {
            get {
                return ResourceManager.GetString("HtmlDataRowStyleWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the name's casing exactly, "DigitAlasset" included. The lookup depends on
        /// that spelling, not on any readable form of it.
        /// </summary>
        public static string HtmlDigitAlassetDesignerPage {
            get {
                return ResourceManager.GetString("HtmlDigitAlassetDesignerPage", resourceCulture);
            }
        }
        
        /// <summary>
        /// HtmldoctypeDeclaration and HtmlDocTypeWithColon below spell "doctype" with different
        /// casing. They are two unrelated keys as far as the lookup is concerned.
        /// </summary>
        public static string HtmldoctypeDeclaration {
            get {
                return ResourceManager.GetString("HtmldoctypeDeclaration", resourceCulture);
            }
        }
        
        public static string HtmlDocTypeWithColon {
            get {
                return ResourceManager.GetString("HtmlDocTypeWithColon", resourceCulture);
            }
        }
        
        public static string HtmlEmailContent {
            get {
                return ResourceManager.GetString("HtmlEmailContent", resourceCulture);
            }
        }
        
        public static string HtmlEmailPreview {
            get {
                return ResourceManager.GetString("HtmlEmailPreview", resourceCulture);
            }
        }
        
        public static string HtmlEmailPreviewParameters {
            get {
                return ResourceManager.GetString("HtmlEmailPreviewParameters", resourceCulture);
            }
        }
        
        public static string HtmlFiles {
            get {
                return ResourceManager.GetString("HtmlFiles", resourceCulture);
            }
        }
        
        public static string HtmlHeaderRowStyleWithColon {
            get {
                return ResourceManager.GetString("HtmlHeaderRowStyleWithColon", resourceCulture);
            }
        }
        
        public static string HtmlHeaderWithColon {
            get {
                return ResourceManager.GetString("HtmlHeaderWithColon", resourceCulture);
            }
        }
        
        public static string HtmlIdWithColon {
            get {
                return ResourceManager.GetString("HtmlIdWithColon", resourceCulture);
            }
        }
        
        public static string HtmlOnly {
            get {
                return ResourceManager.GetString("HtmlOnly", resourceCulture);
            }
        }
        
        public static string HtmlPreviewParameters {
            get {
                return ResourceManager.GetString("HtmlPreviewParameters", resourceCulture);
            }
        }
        
        public static string HtmlStyleExampleWithColon {
            get {
                return ResourceManager.GetString("HtmlStyleExampleWithColon", resourceCulture);
            }
        }
        
        public static string HtmlTableStyleWithColon {
            get {
                return ResourceManager.GetString("HtmlTableStyleWithColon", resourceCulture);
            }
        }
        
        public static string HtmlTemplate {
            get {
                return ResourceManager.GetString("HtmlTemplate", resourceCulture);
            }
        }
        
        public static string HtmlTemplateHasBeenRefreshed {
            get {
                return ResourceManager.GetString("HtmlTemplateHasBeenRefreshed", resourceCulture);
            }
        }
        
        public static string HtmlTemplateThumbnailsGenerated {
            get {
                return ResourceManager.GetString("HtmlTemplateThumbnailsGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        /// HTMLTemplateTitle and HtmlTemplate above share a subject but not a key. A missing entry
        /// under one is not covered by the other.
        /// </summary>
        public static string HTMLTemplateTitle {
            get {
                return ResourceManager.GetString("HTMLTemplateTitle", resourceCulture);
            }
        }
        
        public static string HtmlToInsertAtEndOfEachRowOfContent {
            get {
                return ResourceManager.GetString("HtmlToInsertAtEndOfEachRowOfContent", resourceCulture);
            }
        }
        
        public static string HtmlToInsertAtStartOfEachRowOfContent {
            get {
                return ResourceManager.GetString("HtmlToInsertAtStartOfEachRowOfContent", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is "HttpPostjson" with a lower-case "json", matching the property name as it
        /// stands. Only this exact string is looked up.
        /// </summary>
        public static string HttpPostjson {
            get {
                return ResourceManager.GetString("HttpPostjson", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the entry stored under "HvgOlderIphones", spelled exactly as the property is.
        /// </summary>
        public static string HvgOlderIphones {
            get {
                return ResourceManager.GetString("HvgOlderIphones", resourceCulture);
            }
        }
        
        public static string Hyperlink {
            get {
                return ResourceManager.GetString("Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the entry under the one-character key "I". A single-letter key is matched exactly
        /// like any longer one.
        /// </summary>
        public static string I {
            get {
                return ResourceManager.GetString("I", resourceCulture);
            }
        }
        
        public static string Icon {
            get {
                return ResourceManager.GetString("Icon", resourceCulture);
            }
        }
        
        public static string Icons {
            get {
                return ResourceManager.GetString("Icons", resourceCulture);
            }
        }
        
        public static string IconUrlWithColon {
            get {
                return ResourceManager.GetString("IconUrlWithColon", resourceCulture);
            }
        }
        
        public static string IconWithColon {
            get {
                return ResourceManager.GetString("IconWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id and Identifier below read two separate entries. A caller showing either label gets
        /// only that entry's text for the current resourceCulture.
        /// </summary>
        public static string Id {
            get {
                return ResourceManager.GetString("Id", resourceCulture);
            }
        }
        
        public static string Identifier {
            get {
                return ResourceManager.GetString("Identifier", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells "Alist" as one word with a capital A, matching the property. The literal
        /// must keep that form for the lookup to find its entry.
        /// </summary>
        public static string IdentifyAlistOfContactsAndCreateAnAudience {
            get {
                return ResourceManager.GetString("IdentifyAlistOfContactsAndCreateAnAudience", resourceCulture);
            }
        }
        
        public static string IdentityParametersWithColon {
            get {
                return ResourceManager.GetString("IdentityParametersWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last getter follows the same pattern as all the others: one GetString call with its
        /// own name as the key and resourceCulture as the culture, returned without change.
        /// </summary>
        public static string IDontKnowYetSoLetMeDecideLater {
            get {
                return ResourceManager.GetString("IDontKnowYetSoLetMeDecideLater", resourceCulture);
            }
        }
    }
}
