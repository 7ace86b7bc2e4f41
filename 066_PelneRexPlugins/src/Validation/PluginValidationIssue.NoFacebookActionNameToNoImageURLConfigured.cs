/*
 * Builds ValidationIssue objects for plugin checks, with one static factory per issue kind, each
 * tied to a named entry in the ValidationIssue resource set of the Plugins group. Each factory
 * reads its entry's text for the resource class's current culture and formats it with arg0 when
 * the method takes one. It stores that text with a code, resource key, file name and group name.
 * When the resource culture is not the invariant UI culture, it also reads the same entry for the
 * invariant culture, formats it the same way and stores it as InvariantMessage. The methods share
 * no state except the resource class, and no call order is needed.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats the code, group, file and key that the method writes into the
        /// issue, and its second argument is the part of the code after the last hyphen. If one
        /// copy changes without the others, the attribute and the built issue disagree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A1B0ABA9", "A1B0ABA9", "Plugins", "ValidationIssue", "NoFacebookActionNameHasBeenProvided")]
        public static ValidationIssue NoFacebookActionNameHasBeenProvided(object arg0)
        {
            // Message is formatted from the current-culture template before the issue is built.
            // The invariant branch calls GetString with InvariantCulture and formats with the same
            // arg0, so both texts carry the same inserted value. When the branch is skipped, this
            // method leaves InvariantMessage unset.
            var msg = string.Format(ValidationIssueResources.NoFacebookActionNameHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-A1B0ABA9", ResourceKey = "NoFacebookActionNameHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFacebookActionNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-593582E9", "593582E9", "Plugins", "ValidationIssue", "NoFacebookChannelHasBeenSelected")]
        public static ValidationIssue NoFacebookChannelHasBeenSelected(object arg0)
        {
            // A null arg0 makes string.Format insert an empty string in place of {0}, so a null
            // argument gives a message with a gap rather than an exception.
            var msg = string.Format(ValidationIssueResources.NoFacebookChannelHasBeenSelected, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-593582E9", ResourceKey = "NoFacebookChannelHasBeenSelected", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFacebookChannelHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-7FC631AD", "7FC631AD", "Plugins", "ValidationIssue", "NoFacebookMarketingChannelHasBeenSelected")]
        public static ValidationIssue NoFacebookMarketingChannelHasBeenSelected(object arg0)
        {
            // Only arg0 is supplied, so a template that refers to {1} or higher throws
            // FormatException here. Templates for the one-argument factories must use only index
            // {0}, which may appear more than once.
            var msg = string.Format(ValidationIssueResources.NoFacebookMarketingChannelHasBeenSelected, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-7FC631AD", ResourceKey = "NoFacebookMarketingChannelHasBeenSelected", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFacebookMarketingChannelHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-8522040D", "8522040D", "Plugins", "ValidationIssue", "NoFacebookMessengerBodyBeenProvided")]
        public static ValidationIssue NoFacebookMessengerBodyBeenProvided(object arg0)
        {
            // string.Format treats single braces as placeholders, so literal braces in the
            // template must be doubled as {{ and }}. Both the current-culture and the invariant
            // entries go through string.Format, so this holds for each translation.
            var msg = string.Format(ValidationIssueResources.NoFacebookMessengerBodyBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-8522040D", ResourceKey = "NoFacebookMessengerBodyBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFacebookMessengerBodyBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-1F1C2A6C", "1F1C2A6C", "Plugins", "ValidationIssue", "NoFacebookMessengerNotificationBodyHasBeenProvided")]
        public static ValidationIssue NoFacebookMessengerNotificationBodyHasBeenProvided(object arg0)
        {
            // If GetString returns null for the invariant entry, string.Format throws
            // ArgumentNullException. That failure can only appear when the resource culture is not
            // invariant, because only then does this branch run.
            var msg = string.Format(ValidationIssueResources.NoFacebookMessengerNotificationBodyHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-1F1C2A6C", ResourceKey = "NoFacebookMessengerNotificationBodyHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFacebookMessengerNotificationBodyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-E0D8E3A8", "E0D8E3A8", "Plugins", "ValidationIssue", "NoFacebookPageHasBeenConfigured")]
        public static ValidationIssue NoFacebookPageHasBeenConfigured()
        {
            // The zero-argument factories use the resource text as it stands, with no
            // string.Format call. Braces in these entries therefore appear literally, and any
            // placeholder would reach the caller unfilled.
            var msg = ValidationIssueResources.NoFacebookPageHasBeenConfigured;
            // The invariant text goes straight into InvariantMessage. If GetString returns null,
            // InvariantMessage becomes null and nothing throws, unlike the factories that format.
            var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-E0D8E3A8", ResourceKey = "NoFacebookPageHasBeenConfigured", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = ValidationIssueResources.ResourceManager.GetString("NoFacebookPageHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-2D3B6567", "2D3B6567", "Plugins", "ValidationIssue", "NoFacebookPageHasBeenProvided")]
        public static ValidationIssue NoFacebookPageHasBeenProvided(object arg0)
        {
            // The typed property in the first statement and the string key passed to GetString
            // name the same entry in two separate places. Renaming the entry means updating the
            // property use, the ResourceKey literal, the GetString literal and the attribute
            // together.
            var msg = string.Format(ValidationIssueResources.NoFacebookPageHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-2D3B6567", ResourceKey = "NoFacebookPageHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFacebookPageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5C003689", "5C003689", "Plugins", "ValidationIssue", "NoFacebookPageHasBeenSelected")]
        public static ValidationIssue NoFacebookPageHasBeenSelected(object arg0)
        {
            // As an example, take a current-culture template "Select a page for {0}." with arg0 =
            // 3. The int is boxed to object and formatted through its ToString, so Message becomes
            // "Select a page for 3.".
            var msg = string.Format(ValidationIssueResources.NoFacebookPageHasBeenSelected, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-5C003689", ResourceKey = "NoFacebookPageHasBeenSelected", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFacebookPageHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        /// <summary>
        /// This factory is separate from NoFacebookPageHasBeenSelected, with its own code and
        /// resource entry and no argument. The choice between the two depends on whether the caller
        /// has a value to insert.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B895E056", "B895E056", "Plugins", "ValidationIssue", "NoFacebookPageHasBeenSelectedWithoutParameter")]
        public static ValidationIssue NoFacebookPageHasBeenSelectedWithoutParameter()
        {
            var msg = ValidationIssueResources.NoFacebookPageHasBeenSelectedWithoutParameter;
            // When IsInvariantUICulture returns true for the resource culture, the second lookup
            // is skipped and only Message is filled.
            var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-B895E056", ResourceKey = "NoFacebookPageHasBeenSelectedWithoutParameter", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = ValidationIssueResources.ResourceManager.GetString("NoFacebookPageHasBeenSelectedWithoutParameter", System.Globalization.CultureInfo.InvariantCulture); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-4F456235", "4F456235", "Plugins", "ValidationIssue", "NoFacebookPostActionHasBeenConfigured")]
        public static ValidationIssue NoFacebookPostActionHasBeenConfigured()
        {
            var msg = ValidationIssueResources.NoFacebookPostActionHasBeenConfigured;
            // Each call creates a new ValidationIssue, so changes a caller makes to a returned
            // issue do not carry into issues from later calls.
            var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-4F456235", ResourceKey = "NoFacebookPostActionHasBeenConfigured", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = ValidationIssueResources.ResourceManager.GetString("NoFacebookPostActionHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-E7FE0724", "E7FE0724", "Plugins", "ValidationIssue", "NoFacebookPostActionLinkBeenProvided")]
        public static ValidationIssue NoFacebookPostActionLinkBeenProvided()
        {
            var msg = ValidationIssueResources.NoFacebookPostActionLinkBeenProvided;
            // The link factory here and the name factory below have different codes and keys. Each
            // missing value is reported as its own issue with its own code.
            var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-E7FE0724", ResourceKey = "NoFacebookPostActionLinkBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = ValidationIssueResources.ResourceManager.GetString("NoFacebookPostActionLinkBeenProvided", System.Globalization.CultureInfo.InvariantCulture); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F646E803", "F646E803", "Plugins", "ValidationIssue", "NoFacebookPostActionNameBeenProvided")]
        public static ValidationIssue NoFacebookPostActionNameBeenProvided()
        {
            var msg = ValidationIssueResources.NoFacebookPostActionNameBeenProvided;
            var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-F646E803", ResourceKey = "NoFacebookPostActionNameBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = ValidationIssueResources.ResourceManager.GetString("NoFacebookPostActionNameBeenProvided", System.Globalization.CultureInfo.InvariantCulture); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-8D199CC0", "8D199CC0", "Plugins", "ValidationIssue", "NoFeedAliasHasBeenProvided")]
        public static ValidationIssue NoFeedAliasHasBeenProvided(object arg0)
        {
            // Message is computed before the issue exists. A FormatException or
            // ArgumentNullException from the current-culture template therefore stops the method
            // before any ValidationIssue is created.
            var msg = string.Format(ValidationIssueResources.NoFeedAliasHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-8D199CC0", ResourceKey = "NoFeedAliasHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFeedAliasHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-6080E1E9", "6080E1E9", "Plugins", "ValidationIssue", "NoFilenameHasBeenProvided")]
        public static ValidationIssue NoFilenameHasBeenProvided(object arg0)
        {
            var msg = string.Format(ValidationIssueResources.NoFilenameHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-6080E1E9", ResourceKey = "NoFilenameHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFilenameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-3F3198A2", "3F3198A2", "Plugins", "ValidationIssue", "NoFrequencyDayHasBeenProvided")]
        public static ValidationIssue NoFrequencyDayHasBeenProvided(object arg0)
        {
            var msg = string.Format(ValidationIssueResources.NoFrequencyDayHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-3F3198A2", ResourceKey = "NoFrequencyDayHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFrequencyDayHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F96E0FDB", "F96E0FDB", "Plugins", "ValidationIssue", "NoFrequencyImpressionHasBeenProvided")]
        public static ValidationIssue NoFrequencyImpressionHasBeenProvided(object arg0)
        {
            // ValidationIssueResources.Culture is read on every call. If it changes between calls,
            // the next issue built may or may not get an InvariantMessage, depending on the new
            // culture.
            var msg = string.Format(ValidationIssueResources.NoFrequencyImpressionHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-F96E0FDB", ResourceKey = "NoFrequencyImpressionHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoFrequencyImpressionHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-155B96BF", "155B96BF", "Plugins", "ValidationIssue", "NoHostIDProvided")]
        public static ValidationIssue NoHostIDProvided()
        {
            var msg = ValidationIssueResources.NoHostIDProvided;
            // ResourceFileName and ResourceGroupName are the same literals in every factory here,
            // and only ValidationCode and ResourceKey differ from method to method.
            var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-155B96BF", ResourceKey = "NoHostIDProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = ValidationIssueResources.ResourceManager.GetString("NoHostIDProvided", System.Globalization.CultureInfo.InvariantCulture); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-E97F0EE8", "E97F0EE8", "Plugins", "ValidationIssue", "NoIdentitiesOrTagsHasBeenProvided")]
        public static ValidationIssue NoIdentitiesOrTagsHasBeenProvided(object arg0)
        {
            // arg0 is typed object, so any value is accepted, including a collection.
            // string.Format inserts the value's ToString result, which for a List<T> is the type
            // name and not the items.
            var msg = string.Format(ValidationIssueResources.NoIdentitiesOrTagsHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-E97F0EE8", ResourceKey = "NoIdentitiesOrTagsHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoIdentitiesOrTagsHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5C3C2C83", "5C3C2C83", "Plugins", "ValidationIssue", "NoImageAssetHasBeenProvided")]
        public static ValidationIssue NoImageAssetHasBeenProvided(object arg0)
        {
            var msg = string.Format(ValidationIssueResources.NoImageAssetHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-5C3C2C83", ResourceKey = "NoImageAssetHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoImageAssetHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-44229176", "44229176", "Plugins", "ValidationIssue", "NoImageHasBeenAdded")]
        public static ValidationIssue NoImageHasBeenAdded(object arg0)
        {
            var msg = string.Format(ValidationIssueResources.NoImageHasBeenAdded, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-44229176", ResourceKey = "NoImageHasBeenAdded", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoImageHasBeenAdded", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-CEB43190", "CEB43190", "Plugins", "ValidationIssue", "NoImageLinkForTheRSSItemHasBeenProvided")]
        public static ValidationIssue NoImageLinkForTheRSSItemHasBeenProvided(object arg0)
        {
            var msg = string.Format(ValidationIssueResources.NoImageLinkForTheRSSItemHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-CEB43190", ResourceKey = "NoImageLinkForTheRSSItemHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoImageLinkForTheRSSItemHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-54A3A2FF", "54A3A2FF", "Plugins", "ValidationIssue", "NoImageLinkHasBeenProvided")]
        public static ValidationIssue NoImageLinkHasBeenProvided(object arg0)
        {
            // string.Format is called without a format provider, so arg0 is formatted with
            // current-culture conventions even inside InvariantMessage. A number or date in the
            // invariant text can still show local separators, although the template around it is
            // invariant.
            var msg = string.Format(ValidationIssueResources.NoImageLinkHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-54A3A2FF", ResourceKey = "NoImageLinkHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoImageLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-AF3A013D", "AF3A013D", "Plugins", "ValidationIssue", "NoImageTitleForTheRSSItemSHasBeenProvided")]
        public static ValidationIssue NoImageTitleForTheRSSItemSHasBeenProvided(object arg0)
        {
            // The key is spelled with a capital S in RSSItemS in the property, in both string
            // literals and in the attribute. It must keep that spelling everywhere, or the lookup
            // by name will not find the same entry as the typed property.
            var msg = string.Format(ValidationIssueResources.NoImageTitleForTheRSSItemSHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-AF3A013D", ResourceKey = "NoImageTitleForTheRSSItemSHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoImageTitleForTheRSSItemSHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-CBAFE767", "CBAFE767", "Plugins", "ValidationIssue", "NoImageTitleHasBeenProvided")]
        public static ValidationIssue NoImageTitleHasBeenProvided(object arg0)
        {
            var msg = string.Format(ValidationIssueResources.NoImageTitleHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-CBAFE767", ResourceKey = "NoImageTitleHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoImageTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-B45E25E1", "B45E25E1", "Plugins", "ValidationIssue", "NoImageURLForTheRSSItemHasBeenProvided")]
        public static ValidationIssue NoImageURLForTheRSSItemHasBeenProvided(object arg0)
        {
            var msg = string.Format(ValidationIssueResources.NoImageURLForTheRSSItemHasBeenProvided, arg0);var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-B45E25E1", ResourceKey = "NoImageURLForTheRSSItemHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = string.Format(ValidationIssueResources.ResourceManager.GetString("NoImageURLForTheRSSItemHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0); issue.InvariantMessage = invariantMsg; }return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5159F8D3", "5159F8D3", "Plugins", "ValidationIssue", "NoImageURLHasBeenConfigured")]
        public static ValidationIssue NoImageURLHasBeenConfigured()
        {
            var msg = ValidationIssueResources.NoImageURLHasBeenConfigured;
            // When the invariant branch runs, InvariantMessage holds the raw invariant entry next
            // to the current-culture Message. The issue then carries two translations of the same
            // key with no formatting applied to either.
            var issue = new ValidationIssue() { Message = msg, ValidationCode = "Plugins-ValidationIssue-5159F8D3", ResourceKey = "NoImageURLHasBeenConfigured", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };if (!ValidationIssueResources.Culture.IsInvariantUICulture()) {var invariantMsg = ValidationIssueResources.ResourceManager.GetString("NoImageURLHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture); issue.InvariantMessage = invariantMsg; }return issue;
        }
    }
}
