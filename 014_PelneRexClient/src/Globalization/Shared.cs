/*
 * Exposes localized text as static read-only string properties of the partial class Shared, one
 * property per resource entry. Every getter makes the same single call, ResourceManager.GetString
 * with a key literal and the class's resourceCulture member, and returns that result unchanged.
 * None of them caches, null-checks, formats or falls back on its own. Because the lookup runs on
 * each read, the text a caller gets depends on what ResourceManager and resourceCulture hold at
 * that moment. In every property here the key literal spells out the property's own name exactly,
 * and the properties share no state beyond those two members.
 */
namespace PelneRex.Client.Globalization {

public partial class Shared {

    /// <summary>
    /// The key literal is a separate string from the property name. Renaming this property leaves
    /// the lookup unchanged, while editing the literal changes which resource entry is read. Keep
    /// the two in step to preserve the name-equals-key pattern that every property here follows.
    /// </summary>
    public static string NoteThatChangesMadeToTableAndColumnPropertiesAreOnlyAvailableInDesignersAfterYouCloseAndRestartYourPelnerexInteractionClient {
        get {
            // Nothing is cached here: every read calls ResourceManager.GetString again. A caller
            // that copies the result into a field keeps the text for the culture in effect at that
            // read, and a later change to resourceCulture only shows up on the next access of this
            // property.
            return ResourceManager.GetString("NoteThatChangesMadeToTableAndColumnPropertiesAreOnlyAvailableInDesignersAfterYouCloseAndRestartYourPelnerexInteractionClient", resourceCulture);
        }
    }
    
    public static string NoteThatChangesMadeToTheFollowingPropertiesWillNotBeReflectedAutomaticallyAtTheFileWhenUsedInAnHTMLAsset {
        get {
            // The key is split across two literals joined with +. Both are constants, so the
            // compiler folds them into one string that spells out the property name in full, and
            // the lookup is the same as with a single literal. A character added or lost at the
            // split point would change the key and miss the entry.
            return ResourceManager.GetString("NoteThatChangesMadeToTheFollowingPropertiesWillNotBeReflectedAutomaticallyAtTheFileW" +
                    "henUsedInAnHTMLAsset", resourceCulture);
        }
    }
    
    /// <summary>
    /// Like every property here, this one has only a get accessor, so callers can read the entry
    /// but cannot assign replacement text through Shared.
    /// </summary>
    public static string NoteThatEachofferTargetwillBeContactedOnceOnlyViaFirstApplicableChannel {
        get {
            return ResourceManager.GetString("NoteThatEachofferTargetwillBeContactedOnceOnlyViaFirstApplicableChannel", resourceCulture);
        }
    }
    
    /// <summary>
    /// Being static, the property is read as
    /// Shared.NoteThatFilesWillBeImportedAlongWithAnyDependentFilesIntoFolderSFromWhichExported
    /// without any instance. Every caller therefore goes through the same ResourceManager and
    /// resourceCulture members.
    /// </summary>
    public static string NoteThatFilesWillBeImportedAlongWithAnyDependentFilesIntoFolderSFromWhichExported {
        get {
            return ResourceManager.GetString("NoteThatFilesWillBeImportedAlongWithAnyDependentFilesIntoFolderSFromWhichExported", resourceCulture);
        }
    }
    
    /// <summary>
    /// The getter returns exactly what GetString returns. It adds no null check or default of its
    /// own, so whatever the lookup yields for an absent entry is what the caller receives.
    /// </summary>
    public static string NoteThatThisActivityWillNeedToBeManuallyResumed {
        get {
            return ResourceManager.GetString("NoteThatThisActivityWillNeedToBeManuallyResumed", resourceCulture);
        }
    }
    
    /// <summary>
    /// The getter writes no field and keeps no state of its own. Repeated or concurrent reads of it
    /// only touch ResourceManager and resourceCulture.
    /// </summary>
    public static string NoteThatYouMustDefineAssetsGoalWithinLandingPageItself {
        get {
            return ResourceManager.GetString("NoteThatYouMustDefineAssetsGoalWithinLandingPageItself", resourceCulture);
        }
    }
    
    public static string NoteTheAdditionOfExtraNodesToCreateAMultiNodeClusterIsNotSupportedWhenNetworkServiceIsUsedForTheServiceCredentials {
        get {
            // The key is built from two constant literals that join into the full name,
            // "...NetworkServiceI" plus "sUsedForTheServiceCredentials". A text search for the
            // complete key will therefore not land on this line, even though this is the property
            // that reads that entry.
            return ResourceManager.GetString("NoteTheAdditionOfExtraNodesToCreateAMultiNodeClusterIsNotSupportedWhenNetworkServiceI" +
                    "sUsedForTheServiceCredentials", resourceCulture);
        }
    }
    
    /// <summary>
    /// C# rejects two members with the same name in one class, even when they sit in different
    /// partial declarations of it. A new entry therefore needs a property name that Shared does not
    /// already use.
    /// </summary>
    public static string NoteValuesShownAboveAreDatabaseValuesNotTranslations {
        get {
            return ResourceManager.GetString("NoteValuesShownAboveAreDatabaseValuesNotTranslations", resourceCulture);
        }
    }
    
    /// <summary>
    /// The name describes the stored text, not the outcome of the lookup. This property reports
    /// nothing about whether GetString found anything; it simply returns the entry stored under the
    /// key "NotFound", like any other key.
    /// </summary>
    public static string NotFound {
        get {
            return ResourceManager.GetString("NotFound", resourceCulture);
        }
    }
    
    /// <summary>
    /// The returned value comes from resourceCulture at read time. Code that compares user-visible
    /// text against this property's value would get culture-dependent results, so such comparisons
    /// only hold when both sides were read under the same culture.
    /// </summary>
    public static string NotGeneratedBySystem {
        get {
            return ResourceManager.GetString("NotGeneratedBySystem", resourceCulture);
        }
    }
    
    /// <summary>
    /// "Nothing" is an ordinary C# identifier and an ordinary key, so this property behaves exactly
    /// like its neighbours.
    /// </summary>
    public static string Nothing {
        get {
            return ResourceManager.GetString("Nothing", resourceCulture);
        }
    }
    
    /// <summary>
    /// NothingCurrentlySelected, NothingIsCurrentlySelected, NothingIsSelected and NothingSelected
    /// each read their own key. Editing the stored text of one leaves the other three unchanged, so
    /// a caller must pick the exact property whose entry it wants.
    /// </summary>
    public static string NothingCurrentlySelected {
        get {
            return ResourceManager.GetString("NothingCurrentlySelected", resourceCulture);
        }
    }
    
    /// <summary>
    /// The key is passed verbatim. Even a one-letter difference from the stored entry's name makes
    /// this a different lookup, not a near match.
    /// </summary>
    public static string NothingIsAvailableToCopyToTheClipboard {
        get {
            return ResourceManager.GetString("NothingIsAvailableToCopyToTheClipboard", resourceCulture);
        }
    }
    
    /// <summary>
    /// Each property reads exactly one key and combines nothing. A message built from several
    /// entries has to be assembled by the caller from separate property reads.
    /// </summary>
    public static string NothingIsCurrentlyBeingOverriddenAtThisNode {
        get {
            return ResourceManager.GetString("NothingIsCurrentlyBeingOverriddenAtThisNode", resourceCulture);
        }
    }
    
    public static string NothingIsCurrentlySelected {
        get {
            return ResourceManager.GetString("NothingIsCurrentlySelected", resourceCulture);
        }
    }
    
    public static string NothingIsSelected {
        get {
            return ResourceManager.GetString("NothingIsSelected", resourceCulture);
        }
    }
    
    public static string NothingSelected {
        get {
            return ResourceManager.GetString("NothingSelected", resourceCulture);
        }
    }
    
    /// <summary>
    /// Notification, NotificationEmailAddresses and NotificationEmailAddressesWithColon are three
    /// distinct keys. Changing the text of the shorter entries does not flow into the longer ones.
    /// </summary>
    public static string Notification {
        get {
            return ResourceManager.GetString("Notification", resourceCulture);
        }
    }
    
    public static string NotificationEmailAddresses {
        get {
            return ResourceManager.GetString("NotificationEmailAddresses", resourceCulture);
        }
    }
    
    /// <summary>
    /// The getter appends no colon. Any punctuation a caller sees comes only from the stored entry,
    /// so a caller that also adds a colon could show two.
    /// </summary>
    public static string NotificationEmailAddressesWithColon {
        get {
            return ResourceManager.GetString("NotificationEmailAddressesWithColon", resourceCulture);
        }
    }
    
    /// <summary>
    /// These status words (NotLicensed, NotLoaded, NotLockedOut, NotPublished) are display text
    /// only. The properties hold no status flag, and reading one changes nothing.
    /// </summary>
    public static string NotLicensed {
        get {
            return ResourceManager.GetString("NotLicensed", resourceCulture);
        }
    }
    
    /// <summary>
    /// NotLoaded here and NotYetLoaded further down read two separate keys. Callers that need
    /// matching wording in both places must keep both stored entries in step.
    /// </summary>
    public static string NotLoaded {
        get {
            return ResourceManager.GetString("NotLoaded", resourceCulture);
        }
    }
    
    public static string NotLockedOut {
        get {
            return ResourceManager.GetString("NotLockedOut", resourceCulture);
        }
    }
    
    /// <summary>
    /// The properties run in case-insensitive alphabetical order of their names. For example,
    /// NoTraceLogEntriesHaveBeenGenerated sorts before NotReceivedMessageVia because "notra"
    /// precedes "notre". The order has no effect on behaviour; it only tells where a new entry
    /// belongs.
    /// </summary>
    public static string NotPublished {
        get {
            return ResourceManager.GetString("NotPublished", resourceCulture);
        }
    }
    
    public static string NoTraceLogEntriesHaveBeenGenerated {
        get {
            return ResourceManager.GetString("NoTraceLogEntriesHaveBeenGenerated", resourceCulture);
        }
    }
    
    /// <summary>
    /// A lookup failure for this key is not caught here. Any exception raised by GetString passes
    /// straight through the property getter to the caller.
    /// </summary>
    public static string NoTraceLogEntriesWereFoundForThisSelectionRule {
        get {
            return ResourceManager.GetString("NoTraceLogEntriesWereFoundForThisSelectionRule", resourceCulture);
        }
    }
    
    public static string NoTranspromoChannelChosen {
        get {
            return ResourceManager.GetString("NoTranspromoChannelChosen", resourceCulture);
        }
    }
    
    /// <summary>
    /// The stored text is returned as is. If it is meant to be completed by other text, the caller
    /// has to do the joining, because nothing here appends or formats.
    /// </summary>
    public static string NotReceivedMessageVia {
        get {
            return ResourceManager.GetString("NotReceivedMessageVia", resourceCulture);
        }
    }
    
    public static string NotRegistered {
        get {
            return ResourceManager.GetString("NotRegistered", resourceCulture);
        }
    }
    
    /// <summary>
    /// Long descriptive keys like this one cost nothing extra at runtime. The key is a single
    /// interned literal, and the getter's work does not grow with its length.
    /// </summary>
    public static string NoTriggersWereFoundUsingTheCurrentSearchCriteria {
        get {
            return ResourceManager.GetString("NoTriggersWereFoundUsingTheCurrentSearchCriteria", resourceCulture);
        }
    }
    
    public static string NotRunning {
        get {
            return ResourceManager.GetString("NotRunning", resourceCulture);
        }
    }
    
    public static string NotSaved {
        get {
            return ResourceManager.GetString("NotSaved", resourceCulture);
        }
    }
    
    /// <summary>
    /// NotSavedInFileSystem and NotSavedInFileSystemWithBrackets pass their own literals to the
    /// same lookup. No brackets are added by code here, so if the stored text lacks them they will
    /// not appear.
    /// </summary>
    public static string NotSavedInFileSystem {
        get {
            return ResourceManager.GetString("NotSavedInFileSystem", resourceCulture);
        }
    }
    
    public static string NotSavedInFileSystemWithBrackets {
        get {
            return ResourceManager.GetString("NotSavedInFileSystemWithBrackets", resourceCulture);
        }
    }
    
    public static string NotSelected {
        get {
            return ResourceManager.GetString("NotSelected", resourceCulture);
        }
    }
    
    /// <summary>
    /// NotStarted and NotYetStarted are distinct keys with distinct entries. Code that switches
    /// between them chooses different stored text, not a different tense computed here.
    /// </summary>
    public static string NotStarted {
        get {
            return ResourceManager.GetString("NotStarted", resourceCulture);
        }
    }
    
    public static string NotSticky {
        get {
            return ResourceManager.GetString("NotSticky", resourceCulture);
        }
    }
    
    public static string NotSupported {
        get {
            return ResourceManager.GetString("NotSupported", resourceCulture);
        }
    }
    
    /// <summary>
    /// The Inbound and Outbound variants differ only in their key literal. Swapping the literals
    /// between the two properties would silently swap their texts without any compile error.
    /// </summary>
    public static string NotTargetedByInboundMembershipFilter {
        get {
            return ResourceManager.GetString("NotTargetedByInboundMembershipFilter", resourceCulture);
        }
    }
    
    public static string NotTargetedByOutboundMembershipFilter {
        get {
            return ResourceManager.GetString("NotTargetedByOutboundMembershipFilter", resourceCulture);
        }
    }
    
    /// <summary>
    /// NoTupleValueIsAvailableToEdit, NoTupleValueSet and NoTupleValueToDisplay each map one-to-one
    /// to their own keys. Nothing here checks any tuple; they are static text.
    /// </summary>
    public static string NoTupleValueIsAvailableToEdit {
        get {
            return ResourceManager.GetString("NoTupleValueIsAvailableToEdit", resourceCulture);
        }
    }
    
    public static string NoTupleValueSet {
        get {
            return ResourceManager.GetString("NoTupleValueSet", resourceCulture);
        }
    }
    
    public static string NoTupleValueToDisplay {
        get {
            return ResourceManager.GetString("NoTupleValueToDisplay", resourceCulture);
        }
    }
    
    /// <summary>
    /// A property read can return different text within one process if resourceCulture is changed
    /// between reads. For example, reading NotValidated, changing the culture, and reading again
    /// can yield two different strings.
    /// </summary>
    public static string NotValidated {
        get {
            return ResourceManager.GetString("NotValidated", resourceCulture);
        }
    }
    
    public static string NotYetComplete {
        get {
            return ResourceManager.GetString("NotYetComplete", resourceCulture);
        }
    }
    
    public static string NotYetLoaded {
        get {
            return ResourceManager.GetString("NotYetLoaded", resourceCulture);
        }
    }
    
    public static string NotYetStarted {
        get {
            return ResourceManager.GetString("NotYetStarted", resourceCulture);
        }
    }
    
    /// <summary>
    /// NoTypes and NoTypesProperCase differ only by key, and no case conversion happens here. The
    /// capitalisation a caller sees is whatever each entry stores.
    /// </summary>
    public static string NoTypes {
        get {
            return ResourceManager.GetString("NoTypes", resourceCulture);
        }
    }
    
    public static string NoTypesProperCase {
        get {
            return ResourceManager.GetString("NoTypesProperCase", resourceCulture);
        }
    }
    
    public static string NoUnderline {
        get {
            return ResourceManager.GetString("NoUnderline", resourceCulture);
        }
    }
    
    public static string NoUpdateTableConfigured {
        get {
            return ResourceManager.GetString("NoUpdateTableConfigured", resourceCulture);
        }
    }
    
    /// <summary>
    /// The returned string is not passed through string.Format here. Any placeholders it contains
    /// reach the caller unfilled, so the caller must supply the arguments they expect, for example
    /// via string.Format(Shared.NoUpdateTableConfiguredWithFormat, ...).
    /// </summary>
    public static string NoUpdateTableConfiguredWithFormat {
        get {
            return ResourceManager.GetString("NoUpdateTableConfiguredWithFormat", resourceCulture);
        }
    }
    
    /// <summary>
    /// Each property is independent of the others. Adding, removing or reordering neighbours does
    /// not affect this property's key or result.
    /// </summary>
    public static string NoUserRolesAreCurrentlyConfigured {
        get {
            return ResourceManager.GetString("NoUserRolesAreCurrentlyConfigured", resourceCulture);
        }
    }
    
    public static string NoValueListsAreCurrentlyConfigured {
        get {
            return ResourceManager.GetString("NoValueListsAreCurrentlyConfigured", resourceCulture);
        }
    }
    
    /// <summary>
    /// The many NoValues variants in this run each carry their own key. A change to one stored
    /// phrase does not cascade to NoValuesClickToSelect, NoValuesHaveBeenChosen or the others.
    /// </summary>
    public static string NoValues {
        get {
            return ResourceManager.GetString("NoValues", resourceCulture);
        }
    }
    
    public static string NoValuesClickToSelect {
        get {
            return ResourceManager.GetString("NoValuesClickToSelect", resourceCulture);
        }
    }
    
    /// <summary>
    /// NoValuesClickToSelect and NoValuesClickToSpecify differ by one word in their keys. Each is
    /// looked up by its full literal, so mixing them up in calling code shows the other entry's
    /// text.
    /// </summary>
    public static string NoValuesClickToSpecify {
        get {
            return ResourceManager.GetString("NoValuesClickToSpecify", resourceCulture);
        }
    }
    
    public static string NoValuesHaveBeenChosen {
        get {
            return ResourceManager.GetString("NoValuesHaveBeenChosen", resourceCulture);
        }
    }
    
    public static string NoValuesHaveBeenSpecified {
        get {
            return ResourceManager.GetString("NoValuesHaveBeenSpecified", resourceCulture);
        }
    }
    
    public static string NoValuesSelected {
        get {
            return ResourceManager.GetString("NoValuesSelected", resourceCulture);
        }
    }
    
    /// <summary>
    /// The property returns text only. It does not read or inspect the clipboard or any retrieval
    /// result, and the caller decides when the message applies.
    /// </summary>
    public static string NoValuesWerePastedFromClipboard {
        get {
            return ResourceManager.GetString("NoValuesWerePastedFromClipboard", resourceCulture);
        }
    }
    
    public static string NoValuesWereRetrieved {
        get {
            return ResourceManager.GetString("NoValuesWereRetrieved", resourceCulture);
        }
    }
    
    /// <summary>
    /// Both the property and its key begin with a lowercase n, unlike the surrounding entries. C#
    /// identifiers are case-sensitive, so callers must write Shared.noValuesWithBrackets exactly,
    /// and the literal must keep the spelling the stored entry uses.
    /// </summary>
    public static string noValuesWithBrackets {
        get {
            return ResourceManager.GetString("noValuesWithBrackets", resourceCulture);
        }
    }
    
    /// <summary>
    /// NoValuesWithParenthesis and noValuesWithBrackets above are separate keys. The getter adds
    /// neither brackets nor parentheses itself.
    /// </summary>
    public static string NoValuesWithParenthesis {
        get {
            return ResourceManager.GetString("NoValuesWithParenthesis", resourceCulture);
        }
    }
    
    public static string NoViewSelected {
        get {
            return ResourceManager.GetString("NoViewSelected", resourceCulture);
        }
    }
    
    /// <summary>
    /// The key keeps the property's lowercase "switch" exactly. Changing the capitalisation in the
    /// literal alone would point the lookup at a different key from the one this property has
    /// always read.
    /// </summary>
    public static string NoViewswitchSelected {
        get {
            return ResourceManager.GetString("NoViewswitchSelected", resourceCulture);
        }
    }
    
    /// <summary>
    /// Now and NowInSentenceCase, further down, are two independent keys. The property returns a
    /// stored word, not any clock value, and no case change is applied to it.
    /// </summary>
    public static string Now {
        get {
            return ResourceManager.GetString("Now", resourceCulture);
        }
    }
    
    public static string NoWarningMessagesDisplay {
        get {
            return ResourceManager.GetString("NoWarningMessagesDisplay", resourceCulture);
        }
    }
    
    /// <summary>
    /// The two NowChooseAnEmailOffer properties share a long common prefix but diverge near the
    /// end. Each key is compared in full, so the shared prefix gives no fallback from one to the
    /// other.
    /// </summary>
    public static string NowChooseAnEmailOfferThatYouWantToSendToAnAudienceBasedOnCurrentSelectionRule {
        get {
            return ResourceManager.GetString("NowChooseAnEmailOfferThatYouWantToSendToAnAudienceBasedOnCurrentSelectionRule", resourceCulture);
        }
    }
    
    public static string NowChooseAnEmailOfferThatYouWantToSendToAudienceYouSelectedInPreviousStep {
        get {
            return ResourceManager.GetString("NowChooseAnEmailOfferThatYouWantToSendToAudienceYouSelectedInPreviousStep", resourceCulture);
        }
    }
    
    public static string NowChooseLayoutForYourEmailOffer {
        get {
            return ResourceManager.GetString("NowChooseLayoutForYourEmailOffer", resourceCulture);
        }
    }
    
    public static string NoWebAdaptersHaveBeenAdded {
        get {
            return ResourceManager.GetString("NoWebAdaptersHaveBeenAdded", resourceCulture);
        }
    }
    
    public static string NoWebAddressHasBeenConfigured {
        get {
            return ResourceManager.GetString("NoWebAddressHasBeenConfigured", resourceCulture);
        }
    }
    
    /// <summary>
    /// This is a single stored message. The property makes no check of any offer or content slot,
    /// and callers choose when it applies.
    /// </summary>
    public static string NoWebContentSlotsWereFoundInOfferOrOfferDoesNotContainAWebDeliveryChannel {
        get {
            return ResourceManager.GetString("NoWebContentSlotsWereFoundInOfferOrOfferDoesNotContainAWebDeliveryChannel", resourceCulture);
        }
    }
    
    public static string NoWebEventsAdaptersConfigured {
        get {
            return ResourceManager.GetString("NoWebEventsAdaptersConfigured", resourceCulture);
        }
    }
    
    public static string NoWebFormElementHasBeenSelected {
        get {
            return ResourceManager.GetString("NoWebFormElementHasBeenSelected", resourceCulture);
        }
    }
    
    public static string NoWebPublishSitesHaveBeenConfigured {
        get {
            return ResourceManager.GetString("NoWebPublishSitesHaveBeenConfigured", resourceCulture);
        }
    }
    
    public static string NoWebSitesHaveBeenConfigured {
        get {
            return ResourceManager.GetString("NoWebSitesHaveBeenConfigured", resourceCulture);
        }
    }
    
    public static string NoWebTrackerHasBeenChosen {
        get {
            return ResourceManager.GetString("NoWebTrackerHasBeenChosen", resourceCulture);
        }
    }
    
    /// <summary>
    /// Reads of this and every other property go through the same ResourceManager member. If that
    /// member were replaced, every property here would read from the new source on its next access.
    /// </summary>
    public static string NoWeightedRealtimeDecisionsHaveBeenConfigured {
        get {
            return ResourceManager.GetString("NoWeightedRealtimeDecisionsHaveBeenConfigured", resourceCulture);
        }
    }
    
    public static string NoWidgetsDashboardHasBeenDefinedForTheCurrentFile {
        get {
            return ResourceManager.GetString("NoWidgetsDashboardHasBeenDefinedForTheCurrentFile", resourceCulture);
        }
    }
    
    public static string NoWidgetsDashboardPartIsCurrentlyLinkedToThisAudienceDefinition {
        get {
            return ResourceManager.GetString("NoWidgetsDashboardPartIsCurrentlyLinkedToThisAudienceDefinition", resourceCulture);
        }
    }
    
    public static string NoWidgetsDashboardPartIsCurrentlyLinkedToThisResolutionLevel {
        get {
            return ResourceManager.GetString("NoWidgetsDashboardPartIsCurrentlyLinkedToThisResolutionLevel", resourceCulture);
        }
    }
    
    public static string NoWidgetsHaveBeenAddedClickButtonAboveStartAddingWidgets {
        get {
            return ResourceManager.GetString("NoWidgetsHaveBeenAddedClickButtonAboveStartAddingWidgets", resourceCulture);
        }
    }
    
    public static string NoWikiPageDefined {
        get {
            return ResourceManager.GetString("NoWikiPageDefined", resourceCulture);
        }
    }
    
    /// <summary>
    /// This entry is also returned without formatting. The culture that picks this text is
    /// resourceCulture, which can differ from any culture the caller later passes to a formatting
    /// call.
    /// </summary>
    public static string NoWikiPageHasBeenLinkedToWithFormat {
        get {
            return ResourceManager.GetString("NoWikiPageHasBeenLinkedToWithFormat", resourceCulture);
        }
    }
    
    public static string NowInSentenceCase {
        get {
            return ResourceManager.GetString("NowInSentenceCase", resourceCulture);
        }
    }
    
    /// <summary>
    /// NoWorkflowFoundationInstancesWereFound and NoWorkflowFoundationManagersWereFound are
    /// separate entries. Reading one never touches the other's key.
    /// </summary>
    public static string NoWorkflowFoundationInstancesWereFound {
        get {
            return ResourceManager.GetString("NoWorkflowFoundationInstancesWereFound", resourceCulture);
        }
    }
    
    public static string NoWorkflowFoundationManagersWereFound {
        get {
            return ResourceManager.GetString("NoWorkflowFoundationManagersWereFound", resourceCulture);
        }
    }
    
    public static string NoWorkflowInstancesHaveBeenGeneratedForThisDataConnector {
        get {
            return ResourceManager.GetString("NoWorkflowInstancesHaveBeenGeneratedForThisDataConnector", resourceCulture);
        }
    }
    
    public static string NoWorkflowInstancesHaveBeenGeneratedForThisInteraction {
        get {
            return ResourceManager.GetString("NoWorkflowInstancesHaveBeenGeneratedForThisInteraction", resourceCulture);
        }
    }
    
    /// <summary>
    /// NoWorkflows, NoWorkflowsAvailable and NoWorkflowsMatchSearchCriteria are three independent
    /// lookups. The shorter key is not a prefix match for the longer ones.
    /// </summary>
    public static string NoWorkflows {
        get {
            return ResourceManager.GetString("NoWorkflows", resourceCulture);
        }
    }
    
    public static string NoWorkflowsAvailable {
        get {
            return ResourceManager.GetString("NoWorkflowsAvailable", resourceCulture);
        }
    }
    
    public static string NoWorkflowsMatchSearchCriteria {
        get {
            return ResourceManager.GetString("NoWorkflowsMatchSearchCriteria", resourceCulture);
        }
    }
    
    public static string NoWorkingItems {
        get {
            return ResourceManager.GetString("NoWorkingItems", resourceCulture);
        }
    }
    
    public static string NoWorkingItemsNeedToBeSaved {
        get {
            return ResourceManager.GetString("NoWorkingItemsNeedToBeSaved", resourceCulture);
        }
    }
    
    /// <summary>
    /// Formatting, if any, happens after this getter returns. An exception from a mismatched
    /// placeholder count would arise in the caller's formatting call, not in this property.
    /// </summary>
    public static string NowRunningStartedAtWithFormat {
        get {
            return ResourceManager.GetString("NowRunningStartedAtWithFormat", resourceCulture);
        }
    }
    
    public static string NowYouNeedToProvideBothHTMLAndTextContentForTheEmail {
        get {
            return ResourceManager.GetString("NowYouNeedToProvideBothHTMLAndTextContentForTheEmail", resourceCulture);
        }
    }
    
    public static string NoXmlToShow {
        get {
            return ResourceManager.GetString("NoXmlToShow", resourceCulture);
        }
    }
    
    /// <summary>
    /// NthingOnAttributeOrder and NthingOnResultFieldOrder are passed to the lookup spelled exactly
    /// as written. A literal that differed from the stored entry's name would not match it.
    /// </summary>
    public static string NthingOnAttributeOrder {
        get {
            return ResourceManager.GetString("NthingOnAttributeOrder", resourceCulture);
        }
    }
    
    public static string NthingOnResultFieldOrder {
        get {
            return ResourceManager.GetString("NthingOnResultFieldOrder", resourceCulture);
        }
    }
    
    /// <summary>
    /// Null, NullValue, NullValueWithParenthesis and NullWithParenthesis are four distinct keys.
    /// The property named Null returns whatever string the lookup yields for that key; this code
    /// does not produce a C# null itself.
    /// </summary>
    public static string Null {
        get {
            return ResourceManager.GetString("Null", resourceCulture);
        }
    }
    
    public static string NullValue {
        get {
            return ResourceManager.GetString("NullValue", resourceCulture);
        }
    }
    
    public static string NullValueWithParenthesis {
        get {
            return ResourceManager.GetString("NullValueWithParenthesis", resourceCulture);
        }
    }
    
    public static string NullWithParenthesis {
        get {
            return ResourceManager.GetString("NullWithParenthesis", resourceCulture);
        }
    }
    
    /// <summary>
    /// Number, NumberFormattingWithColon and Numbering are unrelated lookups despite the shared
    /// prefix. Each returns only its own stored text.
    /// </summary>
    public static string Number {
        get {
            return ResourceManager.GetString("Number", resourceCulture);
        }
    }
    
    public static string NumberFormattingWithColon {
        get {
            return ResourceManager.GetString("NumberFormattingWithColon", resourceCulture);
        }
    }
    
    public static string Numbering {
        get {
            return ResourceManager.GetString("Numbering", resourceCulture);
        }
    }
    
    public static string NumberOfColumnsWithColon {
        get {
            return ResourceManager.GetString("NumberOfColumnsWithColon", resourceCulture);
        }
    }
    
    /// <summary>
    /// The number in this message is not computed here. The property returns fixed stored text, and
    /// any day count the user sees elsewhere comes from other code.
    /// </summary>
    public static string NumberOfDaysGoalDrivenAssetWillBeMonitoredAndEvaluatedByGoalDrivenAssetMonitorTask {
        get {
            return ResourceManager.GetString("NumberOfDaysGoalDrivenAssetWillBeMonitoredAndEvaluatedByGoalDrivenAssetMonitorTask", resourceCulture);
        }
    }
    
    public static string NumberOfDaysToPersistWebEventsWithColon {
        get {
            return ResourceManager.GetString("NumberOfDaysToPersistWebEventsWithColon", resourceCulture);
        }
    }
    
    public static string NumberOfDecimalsWithColon {
        get {
            return ResourceManager.GetString("NumberOfDecimalsWithColon", resourceCulture);
        }
    }
    
    /// <summary>
    /// The property only provides the message text. It does not validate or restore any value; the
    /// caller decides when the message is shown.
    /// </summary>
    public static string NumberOfEventsEnteredIsNotValidAndPreviousValueHasBeenUsed {
        get {
            return ResourceManager.GetString("NumberOfEventsEnteredIsNotValidAndPreviousValueHasBeenUsed", resourceCulture);
        }
    }
    
    public static string NumberOfImportThreadsWithColon {
        get {
            return ResourceManager.GetString("NumberOfImportThreadsWithColon", resourceCulture);
        }
    }
    
    public static string NumberOfMinutesToCacheSelectionRuleResultsWithColon {
        get {
            return ResourceManager.GetString("NumberOfMinutesToCacheSelectionRuleResultsWithColon", resourceCulture);
        }
    }
    
    public static string NumberOfPiecesOfContentToInsertBeforeCompletingARow {
        get {
            return ResourceManager.GetString("NumberOfPiecesOfContentToInsertBeforeCompletingARow", resourceCulture);
        }
    }
    
    public static string NumberOfRecordsToBeIncludedInControlGroup {
        get {
            return ResourceManager.GetString("NumberOfRecordsToBeIncludedInControlGroup", resourceCulture);
        }
    }
    
    /// <summary>
    /// NumberOfRetries and NumberOfRetriesTooltip read separate keys. Setting tooltip text through
    /// the second does not change the label returned by the first.
    /// </summary>
    public static string NumberOfRetries {
        get {
            return ResourceManager.GetString("NumberOfRetries", resourceCulture);
        }
    }
    
    public static string NumberOfRetriesTooltip {
        get {
            return ResourceManager.GetString("NumberOfRetriesTooltip", resourceCulture);
        }
    }
    
    /// <summary>
    /// The digits implied by this entry's text, if any, are part of the stored string. The getter
    /// returns them as text, and no number is parsed or produced here.
    /// </summary>
    public static string NumberOrNumberZipCode {
        get {
            return ResourceManager.GetString("NumberOrNumberZipCode", resourceCulture);
        }
    }
    
    public static string NumericDecisionCriterion {
        get {
            return ResourceManager.GetString("NumericDecisionCriterion", resourceCulture);
        }
    }
    
    /// <summary>
    /// ObjectFolder, ObjectId, ObjectList, ObjectName, ObjectPathNameWithColon and ObjectVersion
    /// are plain one-key lookups. None of them reads any object.
    /// </summary>
    public static string ObjectFolder {
        get {
            return ResourceManager.GetString("ObjectFolder", resourceCulture);
        }
    }
    
    public static string ObjectId {
        get {
            return ResourceManager.GetString("ObjectId", resourceCulture);
        }
    }
    
    public static string ObjectList {
        get {
            return ResourceManager.GetString("ObjectList", resourceCulture);
        }
    }
    
    public static string ObjectName {
        get {
            return ResourceManager.GetString("ObjectName", resourceCulture);
        }
    }
    
    /// <summary>
    /// ObjectNameSentenceCase does not transform ObjectName. It reads a separate key whose stored
    /// text carries its own casing.
    /// </summary>
    public static string ObjectNameSentenceCase {
        get {
            return ResourceManager.GetString("ObjectNameSentenceCase", resourceCulture);
        }
    }
    
    public static string ObjectPathNameWithColon {
        get {
            return ResourceManager.GetString("ObjectPathNameWithColon", resourceCulture);
        }
    }
    
    public static string ObjectVersion {
        get {
            return ResourceManager.GetString("ObjectVersion", resourceCulture);
        }
    }
    
    public static string OccasionWithParenthesis {
        get {
            return ResourceManager.GetString("OccasionWithParenthesis", resourceCulture);
        }
    }
    
    /// <summary>
    /// The property returns a stored word only; no shape or drawing logic is involved in this
    /// getter.
    /// </summary>
    public static string Octagon {
        get {
            return ResourceManager.GetString("Octagon", resourceCulture);
        }
    }
    
    /// <summary>
    /// Of, OfEvery and OfWithColon are three short keys read independently. Callers that build a
    /// phrase around "of" combine these results themselves.
    /// </summary>
    public static string Of {
        get {
            return ResourceManager.GetString("Of", resourceCulture);
        }
    }
    
    public static string OfEvery {
        get {
            return ResourceManager.GetString("OfEvery", resourceCulture);
        }
    }
    
    /// <summary>
    /// Off and On, further down, are separate lookups. A caller toggling between them reads two
    /// different entries, and no flag is kept here.
    /// </summary>
    public static string Off {
        get {
            return ResourceManager.GetString("Off", resourceCulture);
        }
    }
    
    public static string Offer {
        get {
            return ResourceManager.GetString("Offer", resourceCulture);
        }
    }
    
    /// <summary>
    /// The Offer properties below follow the same one-key pattern. Offer and Offers, for instance,
    /// are two entries, and no pluralisation is computed.
    /// </summary>
    public static string OfferActivityChannelConfiguration {
        get {
            return ResourceManager.GetString("OfferActivityChannelConfiguration", resourceCulture);
        }
    }
    
    public static string OfferChannelCannotBeChangedAfterProductionActivation {
        get {
            return ResourceManager.GetString("OfferChannelCannotBeChangedAfterProductionActivation", resourceCulture);
        }
    }
    
    public static string OfferChannelName {
        get {
            return ResourceManager.GetString("OfferChannelName", resourceCulture);
        }
    }
    
    /// <summary>
    /// OfferChannelsWithColon and OfferChannelWithColon differ by a single letter in their keys.
    /// Each reads only its own entry, so choosing the wrong one shows the other text.
    /// </summary>
    public static string OfferChannelsWithColon {
        get {
            return ResourceManager.GetString("OfferChannelsWithColon", resourceCulture);
        }
    }
    
    public static string OfferChannelWithColon {
        get {
            return ResourceManager.GetString("OfferChannelWithColon", resourceCulture);
        }
    }
    
    public static string OfferContact {
        get {
            return ResourceManager.GetString("OfferContact", resourceCulture);
        }
    }
    
    public static string OfferContactRule {
        get {
            return ResourceManager.GetString("OfferContactRule", resourceCulture);
        }
    }
    
    public static string OfferDescriptionWithColon {
        get {
            return ResourceManager.GetString("OfferDescriptionWithColon", resourceCulture);
        }
    }
    
    public static string OfferDesigner {
        get {
            return ResourceManager.GetString("OfferDesigner", resourceCulture);
        }
    }
    
    /// <summary>
    /// The stored text may expect arguments. This property does no substitution, so the caller must
    /// apply the values before display.
    /// </summary>
    public static string OfferDesignerWithTwoFormats {
        get {
            return ResourceManager.GetString("OfferDesignerWithTwoFormats", resourceCulture);
        }
    }
    
    public static string OfferDoesNotSupportEmail {
        get {
            return ResourceManager.GetString("OfferDoesNotSupportEmail", resourceCulture);
        }
    }
    
    public static string OfferExecutionIDWithFormat {
        get {
            return ResourceManager.GetString("OfferExecutionIDWithFormat", resourceCulture);
        }
    }
    
    public static string OfferHistory {
        get {
            return ResourceManager.GetString("OfferHistory", resourceCulture);
        }
    }
    
    /// <summary>
    /// The key keeps the lowercase h of the property name. Because C# treats Offerhistoryactivity
    /// and OfferHistoryActivity as different identifiers, both could exist in Shared as distinct
    /// properties reading distinct keys.
    /// </summary>
    public static string Offerhistoryactivity {
        get {
            return ResourceManager.GetString("Offerhistoryactivity", resourceCulture);
        }
    }
    
    public static string OfferHistoryAttributesWithColon {
        get {
            return ResourceManager.GetString("OfferHistoryAttributesWithColon", resourceCulture);
        }
    }
    
    public static string OfferHistoryCollectionNameWithColon {
        get {
            return ResourceManager.GetString("OfferHistoryCollectionNameWithColon", resourceCulture);
        }
    }
    
    /// <summary>
    /// Offerhistorycount, Offerhistorydataflow, Offerhistoryinteraction and Offerhistoryoffer share
    /// this lowercase spelling. Their keys must match it character for character.
    /// </summary>
    public static string Offerhistorycount {
        get {
            return ResourceManager.GetString("Offerhistorycount", resourceCulture);
        }
    }
    
    public static string Offerhistorydataflow {
        get {
            return ResourceManager.GetString("Offerhistorydataflow", resourceCulture);
        }
    }
    
    public static string OfferHistoryDefinition {
        get {
            return ResourceManager.GetString("OfferHistoryDefinition", resourceCulture);
        }
    }
    
    public static string OfferHistoryDefinitionWithColon {
        get {
            return ResourceManager.GetString("OfferHistoryDefinitionWithColon", resourceCulture);
        }
    }
    
    public static string OfferHistoryGeneration {
        get {
            return ResourceManager.GetString("OfferHistoryGeneration", resourceCulture);
        }
    }
    
    public static string Offerhistoryinteraction {
        get {
            return ResourceManager.GetString("Offerhistoryinteraction", resourceCulture);
        }
    }
    
    /// <summary>
    /// OfferHistoryMetaName and OfferHistoryMetaTableNameWithColon are separate keys. The second is
    /// not derived from the first by appending text.
    /// </summary>
    public static string OfferHistoryMetaName {
        get {
            return ResourceManager.GetString("OfferHistoryMetaName", resourceCulture);
        }
    }
    
    public static string OfferHistoryMetaTableNameWithColon {
        get {
            return ResourceManager.GetString("OfferHistoryMetaTableNameWithColon", resourceCulture);
        }
    }
    
    public static string OfferHistoryNameContact {
        get {
            return ResourceManager.GetString("OfferHistoryNameContact", resourceCulture);
        }
    }
    
    public static string Offerhistoryoffer {
        get {
            return ResourceManager.GetString("Offerhistoryoffer", resourceCulture);
        }
    }
    
    public static string OfferHistoryTableNameWithColon {
        get {
            return ResourceManager.GetString("OfferHistoryTableNameWithColon", resourceCulture);
        }
    }
    
    public static string OfferIsNotValid {
        get {
            return ResourceManager.GetString("OfferIsNotValid", resourceCulture);
        }
    }
    
    /// <summary>
    /// The property supplies text only. It performs no validation of any offer, and the check that
    /// decides when to show it lives with the caller.
    /// </summary>
    public static string OfferMustBeValidBeforeItCanBeStagedForReview {
        get {
            return ResourceManager.GetString("OfferMustBeValidBeforeItCanBeStagedForReview", resourceCulture);
        }
    }
    
    public static string OfferNames {
        get {
            return ResourceManager.GetString("OfferNames", resourceCulture);
        }
    }
    
    public static string OfferNameWithColon {
        get {
            return ResourceManager.GetString("OfferNameWithColon", resourceCulture);
        }
    }
    
    public static string OfferPreview {
        get {
            return ResourceManager.GetString("OfferPreview", resourceCulture);
        }
    }
    
    /// <summary>
    /// This and OfferSavedWithFormat return raw stored strings. Any workflow id or name must be
    /// inserted by the caller's own formatting step.
    /// </summary>
    public static string OfferResultsForWorkflowIdWithFormat {
        get {
            return ResourceManager.GetString("OfferResultsForWorkflowIdWithFormat", resourceCulture);
        }
    }
    
    public static string Offers {
        get {
            return ResourceManager.GetString("Offers", resourceCulture);
        }
    }
    
    public static string OfferSavedWithFormat {
        get {
            return ResourceManager.GetString("OfferSavedWithFormat", resourceCulture);
        }
    }
    
    public static string OfferSummary {
        get {
            return ResourceManager.GetString("OfferSummary", resourceCulture);
        }
    }
    
    public static string OfferWithColon {
        get {
            return ResourceManager.GetString("OfferWithColon", resourceCulture);
        }
    }
    
    public static string OffsetByWithColon {
        get {
            return ResourceManager.GetString("OffsetByWithColon", resourceCulture);
        }
    }
    
    /// <summary>
    /// The getter neither detects nor prevents any circular reference. It returns the stored
    /// message for the caller to show after its own check.
    /// </summary>
    public static string OfRulesDroppedCannotBeAddedAsItWouldCauseCircularReferenceWithFormat {
        get {
            return ResourceManager.GetString("OfRulesDroppedCannotBeAddedAsItWouldCauseCircularReferenceWithFormat", resourceCulture);
        }
    }
    
    public static string OfunspecifiedWithFormat {
        get {
            return ResourceManager.GetString("OfunspecifiedWithFormat", resourceCulture);
        }
    }
    
    public static string OfWithColon {
        get {
            return ResourceManager.GetString("OfWithColon", resourceCulture);
        }
    }
    
    /// <summary>
    /// Ok is looked up like any other entry. Button text taken from it follows resourceCulture at
    /// the moment the property is read.
    /// </summary>
    public static string Ok {
        get {
            return ResourceManager.GetString("Ok", resourceCulture);
        }
    }
    
    public static string On {
        get {
            return ResourceManager.GetString("On", resourceCulture);
        }
    }
    
    /// <summary>
    /// The digits in this name are part of the key literal and are passed to the lookup exactly as
    /// written. Altering any of them selects a different key.
    /// </summary>
    public static string On01OfEvery23WithFormat {
        get {
            return ResourceManager.GetString("On01OfEvery23WithFormat", resourceCulture);
        }
    }
    
    public static string On0ChannelSWithFormat {
        get {
            return ResourceManager.GetString("On0ChannelSWithFormat", resourceCulture);
        }
    }
    
    public static string OnACertainDayOfTheMonth {
        get {
            return ResourceManager.GetString("OnACertainDayOfTheMonth", resourceCulture);
        }
    }
    
    public static string OnceEvery {
        get {
            return ResourceManager.GetString("OnceEvery", resourceCulture);
        }
    }
    
    public static string OnCertainDaysOfTheWeek {
        get {
            return ResourceManager.GetString("OnCertainDaysOfTheWeek", resourceCulture);
        }
    }
    
    /// <summary>
    /// This key is passed as one literal despite its length. The length has no effect on the
    /// getter, and the stored text alone decides how the confirmation reads.
    /// </summary>
    public static string OnceYouHaveConvertedABasicSelectionRuleToAStandardSelectionRuleItCannotBeConvertedBackNNAreYouSureYouWantToConvertThisRule {
        get {
            return ResourceManager.GetString("OnceYouHaveConvertedABasicSelectionRuleToAStandardSelectionRuleItCannotBeConvertedBackNNAreYouSureYouWantToConvertThisRule", resourceCulture);
        }
    }
    
    /// <summary>
    /// As with the other WithFormat entries, this one is returned unformatted. The digits in its
    /// name are part of the key and are not values used by this code.
    /// </summary>
    public static string OnDay0OfEvery1At200300WithFormat {
        get {
            return ResourceManager.GetString("OnDay0OfEvery1At200300WithFormat", resourceCulture);
        }
    }
    
    public static string OnDemand {
        get {
            return ResourceManager.GetString("OnDemand", resourceCulture);
        }
    }
    
    /// <summary>
    /// OnDemandAndScheduledEngagementActivitiesOnly and
    /// OnDemandScheduledAndOnEventEngagementActivities are separate entries. Picking between them
    /// is the caller's choice; no activity type is inspected here.
    /// </summary>
    public static string OnDemandAndScheduledEngagementActivitiesOnly {
        get {
            return ResourceManager.GetString("OnDemandAndScheduledEngagementActivitiesOnly", resourceCulture);
        }
    }
    
    public static string OnDemandScheduledAndOnEventEngagementActivities {
        get {
            return ResourceManager.GetString("OnDemandScheduledAndOnEventEngagementActivities", resourceCulture);
        }
    }
    
    public static string OneAttachment {
        get {
            return ResourceManager.GetString("OneAttachment", resourceCulture);
        }
    }
    
    /// <summary>
    /// The three OneAttribute properties each read their own key. A caller reporting several
    /// attributes needs other entries or its own wording, since these getters take no count.
    /// </summary>
    public static string OneAttributeCouldNotBeCreatedWhileSavingToWithFormat {
        get {
            return ResourceManager.GetString("OneAttributeCouldNotBeCreatedWhileSavingToWithFormat", resourceCulture);
        }
    }
    
    public static string OneAttributeWasNotAddedAsItAlreadyExists {
        get {
            return ResourceManager.GetString("OneAttributeWasNotAddedAsItAlreadyExists", resourceCulture);
        }
    }
    
    public static string OneAttributeWasNotAddedAsItAlreadyExistsOrCannotBeAdded {
        get {
            return ResourceManager.GetString("OneAttributeWasNotAddedAsItAlreadyExistsOrCannotBeAdded", resourceCulture);
        }
    }
    
    /// <summary>
    /// OneCell is a fixed stored phrase. The property takes no argument and cannot vary its wording
    /// with a count.
    /// </summary>
    public static string OneCell {
        get {
            return ResourceManager.GetString("OneCell", resourceCulture);
        }
    }
    
    /// <summary>
    /// Like every property in Shared here, this getter makes one GetString call with its own name
    /// as the key and resourceCulture as the culture. It returns that result to the caller
    /// untouched, so any placeholders still need filling.
    /// </summary>
    public static string OneColumnFromTableWillBeCreatedAsAnAttributeWithFormat {
        get {
            return ResourceManager.GetString("OneColumnFromTableWillBeCreatedAsAnAttributeWithFormat", resourceCulture);
        }
    }
}
}
