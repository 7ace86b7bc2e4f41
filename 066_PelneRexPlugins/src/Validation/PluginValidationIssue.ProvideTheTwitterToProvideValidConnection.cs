/*
 * Builds validation issues, one parameterless static factory per resource message. Each factory
 * reads its text from the Globalization.ValidationIssue resource class and creates a new
 * ValidationIssue. It stamps the issue with a fixed code, the resource key, the resource file name
 * "ValidationIssue" and the group name "Plugins". When the resource class's Culture is not the
 * invariant UI culture, it also asks that class's ResourceManager for the invariant-culture text
 * of the same key. Apart from that resource class, the factories share no state, so they can be
 * called in any order and any number of times.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using System.Runtime.CompilerServices;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Every factory in this class follows one pattern. The attribute's first argument is the
        /// same ValidationCode the body assigns, built by joining the group, the file and a hex
        /// suffix with hyphens. For example, "Plugins" + "-" + "ValidationIssue" + "-" + "441CC4D3"
        /// gives "Plugins-ValidationIssue-441CC4D3". The second argument is that suffix alone, and
        /// the third, fourth and fifth repeat ResourceGroupName, ResourceFileName and ResourceKey.
        /// Changing one side without the other leaves the attribute describing a different issue
        /// from the one the method returns.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-441CC4D3", "441CC4D3", "Plugins", "ValidationIssue", "PleaseProvideTheTwitterAccountName")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheTwitterAccountName()
        {
            // The message is read from the resource property on every call, and nothing is cached
            // in this class. A later change to the resource Culture therefore affects only calls
            // made after it.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheTwitterAccountName;
            // Each call builds a new issue with new. A caller may set further fields on the result
            // without affecting issues handed out by earlier or later calls.
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            // The new issue is held under three local names. Message is written through created,
            // the identifying fields through issue and InvariantMessage through result, and issue
            // is what the method returns. Every factory below repeats this exact sequence, so a
            // change to it belongs in all of them.
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            // Message is set from the value read just above, with no trimming, formatting or
            // fallback text, so the wording callers see comes entirely from the resource entry.
            created.Message = message;
            // The code is a fixed literal that does not depend on the message text. Editing the
            // wording in the resource file leaves the code unchanged, while changing the literal
            // makes this a different issue for anything matching on it.
            issue.ValidationCode = "Plugins-ValidationIssue-441CC4D3";
            // This key must match the resource property read above and the string passed to
            // GetString below, letter for letter and in the same case. ResourceManager lookups are
            // case-sensitive by default and return null for an unknown name, so a typo here leaves
            // InvariantMessage null instead of raising an error.
            issue.ResourceKey = "PleaseProvideTheTwitterAccountName";
            // "ValidationIssue" is the last segment of the resource class
            // Globalization.ValidationIssue that supplies the text, and it repeats the attribute's
            // fourth argument. Together with the key and group, it records where the text came
            // from, not only the text itself.
            issue.ResourceFileName = "ValidationIssue";
            // "Plugins" matches the attribute's third argument and the first segment of
            // ValidationCode. Every factory in this class writes this same group and file name, so
            // among the identifying fields only ResourceKey and ValidationCode tell its issues
            // apart.
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            // The invariant copy is added only when the resource Culture is not the invariant UI
            // culture. Otherwise this method never assigns InvariantMessage, and Message alone
            // carries the text.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The name passed here is the same literal as ResourceKey and the resource
                // property above. Renaming the resource entry means updating all three together,
                // or this lookup silently yields null.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheTwitterAccountName", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Message is assigned before the culture check and without a condition. So the
            // returned issue always has Message set, whether or not the invariant copy was added.
            return issue;
        }

        /// <summary>
        /// Tracing the first argument: "Plugins" + "-" + "ValidationIssue" + "-" + "702E2FFC" gives
        /// "Plugins-ValidationIssue-702E2FFC", the literal assigned to ValidationCode below. The
        /// fifth argument, PleaseProvideTheUnsubscribeFileName, is the same string as ResourceKey.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-702E2FFC", "702E2FFC", "Plugins", "ValidationIssue", "PleaseProvideTheUnsubscribeFileName")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUnsubscribeFileName()
        {
            // The resource property, the method and the key all share the name
            // PleaseProvideTheUnsubscribeFileName. Renaming only the method leaves this read,
            // ResourceKey and the GetString argument untouched, and they still point at the same
            // entry.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUnsubscribeFileName;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-702E2FFC";
            issue.ResourceKey = "PleaseProvideTheUnsubscribeFileName";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            // With an invariant UI culture the lookup is skipped, so only one resource read
            // happens and InvariantMessage keeps whatever the ValidationIssue constructor left in
            // it.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUnsubscribeFileName", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The fixed fields are set on both paths through the culture check, so an issue from
            // this method can be recognised by its code even when InvariantMessage was not filled.
            return issue;
        }

        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-435E1D56", "435E1D56", "Plugins", "ValidationIssue", "PleaseProvideTheUnsubscribersProgramExtractKey")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUnsubscribersProgramExtractKey()
        {
            // "Unsubscribers" here is plural, while the neighbouring factories use "Unsubscribe".
            // The property read, ResourceKey and the GetString argument all carry the plural form,
            // and mixing the two spellings would point at a different or absent entry.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUnsubscribersProgramExtractKey;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // The code stays "Plugins-ValidationIssue-435E1D56" whichever culture produced
            // Message, so comparisons on ValidationCode behave the same for every language.
            issue.ValidationCode = "Plugins-ValidationIssue-435E1D56";
            issue.ResourceKey = "PleaseProvideTheUnsubscribersProgramExtractKey";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture makes the ResourceManager resolve from the
                // neutral resources rather than from a culture-specific set, so this text does not
                // vary with Culture. An unknown name yields null here, not an exception.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUnsubscribersProgramExtractKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This entry and PleaseProvideUnsubscribeURL are separate, with codes 711D8AB2 and
        /// 43A28DD5 and their own keys. Picking one over the other changes the code a caller
        /// receives, whatever their texts say.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-711D8AB2", "711D8AB2", "Plugins", "ValidationIssue", "PleaseProvideTheUnsubscribeURL")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUnsubscribeURL()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUnsubscribeURL;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-711D8AB2";
            issue.ResourceKey = "PleaseProvideTheUnsubscribeURL";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            // For example, with Culture set to de-DE the condition is true and GetString below
            // fetches the neutral text for PleaseProvideTheUnsubscribeURL. With the invariant
            // culture the branch is skipped and only Message holds text.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The lookup name here contains "The", so it reads a different entry from the
                // GetString call in PleaseProvideUnsubscribeURL, whose name lacks it.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUnsubscribeURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The suffix AAC77089 appears twice in this attribute: inside the first argument and alone
        /// as the second. Both copies and the literal assigned to ValidationCode must change
        /// together or not at all.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-AAC77089", "AAC77089", "Plugins", "ValidationIssue", "PleaseProvideTheUploadReportEmail")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUploadReportEmail()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUploadReportEmail;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // The code is a complete literal, not assembled from ResourceGroupName,
            // ResourceFileName and the suffix. Editing the group or file name below therefore
            // leaves it unchanged, and keeping them consistent is a manual step.
            issue.ValidationCode = "Plugins-ValidationIssue-AAC77089";
            issue.ResourceKey = "PleaseProvideTheUploadReportEmail";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUploadReportEmail", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers receive the issue with ValidationCode, ResourceKey, ResourceFileName and
            // ResourceGroupName filled on both paths; only InvariantMessage depends on the branch
            // above.
            return issue;
        }

        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-1CE0EA71", "1CE0EA71", "Plugins", "ValidationIssue", "PleaseProvideTheUploadTag")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUploadTag()
        {
            // The text is read before the issue is constructed. If this read throws, the method
            // exits before new ValidationIssue runs and nothing partly built is returned.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUploadTag;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-1CE0EA71";
            issue.ResourceKey = "PleaseProvideTheUploadTag";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The name PleaseProvideTheUploadTag appears in the property read, ResourceKey,
                // this call and the attribute's last argument. A rename of the resource entry has
                // to reach all of them.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUploadTag", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// "UserAPIToken" has API in capitals, unlike "WebApiKey" further down. Each entry keeps
        /// its own casing in the attribute, the property, ResourceKey and GetString, and the two
        /// styles must not be unified in one place only.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-F8A6F836", "F8A6F836", "Plugins", "ValidationIssue", "PleaseProvideTheUserAPIToken")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUserAPIToken()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUserAPIToken;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-F8A6F836";
            issue.ResourceKey = "PleaseProvideTheUserAPIToken";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            // When this is false the method goes straight to the return, producing the issue from
            // a single resource read instead of two.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUserAPIToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This entry and PleaseProvideUsername have separate codes (5202A088 and 59ADB80B) and
        /// separate resource keys. Each one reads only its own entry.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-5202A088", "5202A088", "Plugins", "ValidationIssue", "PleaseProvideTheUsername")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUsername()
        {
            // Two properties differ only by "The": PleaseProvideTheUsername and
            // PleaseProvideUsername. Reading the other one here would give this issue that entry's
            // text under this entry's code, 5202A088.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUsername;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-5202A088";
            issue.ResourceKey = "PleaseProvideTheUsername";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The lookup name keeps "The", matching the property read above and ResourceKey,
                // so the invariant text comes from this factory's own key.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUsername", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This suffix has seven hex characters, not eight as most entries here do. The attribute's
        /// first and second arguments and the assigned ValidationCode all carry the same seven
        /// characters, and they must stay identical.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-4BFA7F6", "4BFA7F6", "Plugins", "ValidationIssue", "PleaseProvideTheUserSecretKey")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUserSecretKey()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUserSecretKey;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // With a seven-character suffix this code is 31 characters long: 7 for "Plugins", 1
            // for the hyphen, 15 for "ValidationIssue", 1 more hyphen and 7 for "4BFA7F6". An
            // eight-character suffix gives 32, so any assumption of a fixed width does not hold
            // for this one.
            issue.ValidationCode = "Plugins-ValidationIssue-4BFA7F6";
            issue.ResourceKey = "PleaseProvideTheUserSecretKey";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The result of GetString is stored without inspection, so InvariantMessage holds
                // exactly what the ResourceManager returns for this key, null included.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUserSecretKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The resource key carries "USPII" in the same run of capitals as the method name. Keep
        /// that casing when editing, because the lookup is case-sensitive.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-8C0D42A6", "8C0D42A6", "Plugins", "ValidationIssue", "PleaseProvideTheUSPIIExportTemplate")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUSPIIExportTemplate()
        {
            // The capital run "USPII" is spelled identically in the property, ResourceKey and the
            // GetString argument. ResourceManager does not ignore case unless its IgnoreCase
            // property is set, and nothing here sets it.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUSPIIExportTemplate;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // No other method in the class returns the suffix 8C0D42A6, so a handler matching on
            // this code matches this one issue.
            issue.ValidationCode = "Plugins-ValidationIssue-8C0D42A6";
            issue.ResourceKey = "PleaseProvideTheUSPIIExportTemplate";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUSPIIExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The method takes no arguments and checks nothing; it only builds the issue. The
        /// condition in its name has to be tested by whoever calls it.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-D4EA2881", "D4EA2881", "Plugins", "ValidationIssue", "PleaseProvideTheUSStateFieldWhenLimitedDataUseIsProvided")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUSStateFieldWhenLimitedDataUseIsProvided()
        {
            // The condition in the name is not evaluated here. The text is whatever the entry
            // under this long key holds, read once now and again through GetString when the
            // culture check passes.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUSStateFieldWhenLimitedDataUseIsProvided;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // D4EA2881 marks this conditional message, while the plain states-field factory right
            // after returns C137CD5A. The caller's choice between the two decides which code
            // reaches the result.
            issue.ValidationCode = "Plugins-ValidationIssue-D4EA2881";
            issue.ResourceKey = "PleaseProvideTheUSStateFieldWhenLimitedDataUseIsProvided";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUSStateFieldWhenLimitedDataUseIsProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This entry is separate from PleaseProvideTheUSStateFieldWhenLimitedDataUseIsProvided,
        /// with code C137CD5A against D4EA2881. The two keys differ by more than the word "States".
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-C137CD5A", "C137CD5A", "Plugins", "ValidationIssue", "PleaseProvideTheUSStatesField")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheUSStatesField()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheUSStatesField;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-C137CD5A";
            issue.ResourceKey = "PleaseProvideTheUSStatesField";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The lookup name has the plural "USStates" and no "When..." clause. Using the
                // name from the factory above would fetch that entry's invariant text while
                // ValidationCode still reads C137CD5A.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheUSStatesField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseProvideTheWebApiKey and PleaseProvideTheWebAPIKeyID differ in casing ("Api"
        /// against "API") as well as the trailing ID. Each key is spelled exactly as its resource
        /// entry, and case matters in the lookup.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-804B1E73", "804B1E73", "Plugins", "ValidationIssue", "PleaseProvideTheWebApiKey")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheWebApiKey()
        {
            // "WebApiKey", with lowercase "pi", is the exact name of this resource property. The
            // neighbouring factories use "WebAPIKeyID" and "WebAPIURL" with capital API, so edits
            // made by pattern across them must preserve each form.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheWebApiKey;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // The code 804B1E73 is independent of the key's casing. Even if two keys differed only
            // in case, each factory would still carry its own literal.
            issue.ValidationCode = "Plugins-ValidationIssue-804B1E73";
            issue.ResourceKey = "PleaseProvideTheWebApiKey";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This is the same name as ResourceKey, letter for letter including "Api". Writing
                // "API" here would make the lookup miss the entry and return null.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheWebApiKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The uppercase "API" in this key is part of the resource name. Do not normalise it to
        /// match PleaseProvideTheWebApiKey.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-2346311C", "2346311C", "Plugins", "ValidationIssue", "PleaseProvideTheWebAPIKeyID")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheWebAPIKeyID()
        {
            // The trailing "ID" and the capital "API" both belong to the property name. This entry
            // is distinct from PleaseProvideTheWebApiKey, which has neither.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheWebAPIKeyID;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // 2346311C is this factory's own code and shares nothing with 804B1E73 of the factory
            // above, so the two are told apart by code as well as by key.
            issue.ValidationCode = "Plugins-ValidationIssue-2346311C";
            issue.ResourceKey = "PleaseProvideTheWebAPIKeyID";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheWebAPIKeyID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The fifth argument, PleaseProvideTheWebAPIURL, repeats the key assigned below, and the
        /// second, E8D34373, is the tail of the first. These parts of the attribute mirror the
        /// body's ValidationCode and ResourceKey.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-E8D34373", "E8D34373", "Plugins", "ValidationIssue", "PleaseProvideTheWebAPIURL")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheWebAPIURL()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheWebAPIURL;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-E8D34373";
            issue.ResourceKey = "PleaseProvideTheWebAPIURL";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If the resource class's Culture is, say, fr-FR, this call still asks for the
                // invariant culture. InvariantMessage then holds the neutral text, while Message
                // follows the resource property.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheWebAPIURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-DEA4AB96", "DEA4AB96", "Plugins", "ValidationIssue", "PleaseProvideTheWebsiteURL")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheWebsiteURL()
        {
            // "Website" is one word here, distinct from the "WebAPI" and "WebApi" keys above. The
            // property, key and lookup name must all keep this form.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheWebsiteURL;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // The code is fixed per factory. Calling this method twice yields two issues with the
            // same code DEA4AB96, so identical codes in a result set may come from repeated calls
            // rather than from different entries.
            issue.ValidationCode = "Plugins-ValidationIssue-DEA4AB96";
            issue.ResourceKey = "PleaseProvideTheWebsiteURL";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheWebsiteURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// As with the other factories, no input is examined here. The age-range and year-of-birth
        /// condition named in the key is decided by the caller before asking for this issue.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-EE27D699", "EE27D699", "Plugins", "ValidationIssue", "PleaseProvideTheYearOfBirthAttributeToUseTheAgeRangeFormat")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTheYearOfBirthAttributeToUseTheAgeRangeFormat()
        {
            // The key is read as one opaque string; no part of it is parsed, and no attribute or
            // format setting is checked here.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheYearOfBirthAttributeToUseTheAgeRangeFormat;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // The issue carries only this fixed code and the resource identifiers. No value from
            // the settings being validated is recorded on it, so context such as which record
            // failed must be added by the caller.
            issue.ValidationCode = "Plugins-ValidationIssue-EE27D699";
            issue.ResourceKey = "PleaseProvideTheYearOfBirthAttributeToUseTheAgeRangeFormat";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheYearOfBirthAttributeToUseTheAgeRangeFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is one of the shorter keys without "The", alongside PleaseProvideTrackingAPIKey and
        /// PleaseProvideTrackingDomain. Its code 79814368 is unrelated to the codes of the
        /// "PleaseProvideThe" entries.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-79814368", "79814368", "Plugins", "ValidationIssue", "PleaseProvideTopic")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTopic()
        {
            // "Topic" is the whole subject of this key, with no "The" after PleaseProvide, and the
            // property, ResourceKey and lookup all use that short form.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTopic;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-79814368";
            issue.ResourceKey = "PleaseProvideTopic";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            // As in every factory here, the culture test guards only the second lookup; Message
            // and the identifying fields are already set before it.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTopic", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Tracing the first argument: "Plugins-ValidationIssue-" followed by "559E969D" gives the
        /// code assigned below. The fifth argument, PleaseProvideTrackingAPIKey, repeats
        /// ResourceKey, with capital API.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-559E969D", "559E969D", "Plugins", "ValidationIssue", "PleaseProvideTrackingAPIKey")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTrackingAPIKey()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTrackingAPIKey;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-559E969D";
            issue.ResourceKey = "PleaseProvideTrackingAPIKey";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString receives PleaseProvideTrackingAPIKey, the same short form without
                // "The" that is used for the property and ResourceKey above.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTrackingAPIKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-893306A0", "893306A0", "Plugins", "ValidationIssue", "PleaseProvideTrackingDomain")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTrackingDomain()
        {
            // This reads the tracking-domain entry, a separate resource from the tracking API key
            // above. The two factories differ only in name, key and code, 893306A0 against
            // 559E969D.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTrackingDomain;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-893306A0";
            issue.ResourceKey = "PleaseProvideTrackingDomain";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTrackingDomain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This key has no "The" after PleaseProvide, unlike the account-name factory at the top of
        /// the class. The attribute and body agree on the key and on code 5D3508F2.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-5D3508F2", "5D3508F2", "Plugins", "ValidationIssue", "PleaseProvideTwitterAdvertisingAccountName")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideTwitterAdvertisingAccountName()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTwitterAdvertisingAccountName;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-5D3508F2";
            issue.ResourceKey = "PleaseProvideTwitterAdvertisingAccountName";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTwitterAdvertisingAccountName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Distinct from PleaseProvideTheUnsubscribeURL. The two differ in key, resource entry and
        /// code, so they are not interchangeable.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-43A28DD5", "43A28DD5", "Plugins", "ValidationIssue", "PleaseProvideUnsubscribeURL")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideUnsubscribeURL()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideUnsubscribeURL;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-43A28DD5";
            issue.ResourceKey = "PleaseProvideUnsubscribeURL";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            // The culture check is repeated in each factory rather than shared, so each one
            // evaluates the resource class's Culture on its own at the moment it runs.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideUnsubscribeURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Distinct from PleaseProvideTheUsername. Swapping the two changes the ValidationCode on
        /// the issue even if the shown wording is alike.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-59ADB80B", "59ADB80B", "Plugins", "ValidationIssue", "PleaseProvideUsername")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideUsername()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideUsername;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-59ADB80B";
            issue.ResourceKey = "PleaseProvideUsername";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The lookup name matches ResourceKey exactly. As in the other factories,
                // InvariantMessage is filled only on this branch, so code reading it must allow
                // for it being unset when the resource Culture is invariant.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideUsername", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This suffix also has seven hex characters rather than eight. Keep the attribute and the
        /// assigned code in step exactly as written.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-A5D910A", "A5D910A", "Plugins", "ValidationIssue", "PleaseProvideValidAPIServiceAddress")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideValidAPIServiceAddress()
        {
            // "Address" here contrasts with "Url" and "URL" in the next two factories. Each key
            // names its own entry, and the three factories are not interchangeable although their
            // keys look alike.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideValidAPIServiceAddress;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // "Plugins-ValidationIssue-A5D910A" is 24 + 7 = 31 characters long, and the
            // attribute's first two arguments carry the same seven-character suffix.
            issue.ValidationCode = "Plugins-ValidationIssue-A5D910A";
            issue.ResourceKey = "PleaseProvideValidAPIServiceAddress";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidAPIServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This entry and PleaseProvideValidAPIServiceAddress are separate issues with codes
        /// 45128965 and A5D910A. They also differ in the casing of "Api" and "API".
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-45128965", "45128965", "Plugins", "ValidationIssue", "PleaseProvideValidApiServiceUrl")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideValidApiServiceUrl()
        {
            // "ValidApiServiceUrl", in mixed case, is the exact property name, while the previous
            // factory uses "ValidAPIServiceAddress". The key, property and lookup here must keep
            // "Api" and "Url" as written.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideValidApiServiceUrl;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            issue.ValidationCode = "Plugins-ValidationIssue-45128965";
            issue.ResourceKey = "PleaseProvideValidApiServiceUrl";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // An invariant lookup for this name returns the neutral text for
                // PleaseProvideValidApiServiceUrl, or null if the neutral resources have no such
                // entry.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidApiServiceUrl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key keeps the exact spelling of the method name, PleaseProvideValidaServiceURL. The
        /// resource property, ResourceKey and the GetString argument all use that same string, so
        /// any rename must touch every one of them.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-BF8F6D4C", "BF8F6D4C", "Plugins", "ValidationIssue", "PleaseProvideValidaServiceURL")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideValidaServiceURL()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideValidaServiceURL;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // BF8F6D4C is this issue's code, and the key's spelling plays no part in it. Changing
            // the key's spelling would leave the code as it is, but would break the match with the
            // resource entry unless that entry changes too.
            issue.ValidationCode = "Plugins-ValidationIssue-BF8F6D4C";
            issue.ResourceKey = "PleaseProvideValidaServiceURL";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString must receive PleaseProvideValidaServiceURL exactly. A one-letter
                // difference from the resource entry returns null without raising an error.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidaServiceURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The last factory in the class follows the same five assignments and culture check as the
        /// rest. Any change to that pattern, such as adding a field, has to be repeated in every
        /// method here to keep the issues uniform.
        /// </summary>
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-118EB2E0", "118EB2E0", "Plugins", "ValidationIssue", "PleaseProvideValidConnectionString")]
        public static PelneRex.Shared.Validation.ValidationIssue PleaseProvideValidConnectionString()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideValidConnectionString;
            PelneRex.Shared.Validation.ValidationIssue created = new PelneRex.Shared.Validation.ValidationIssue();
            PelneRex.Shared.Validation.ValidationIssue issue = created;
            created.Message = message;
            // A new factory needs a suffix that no other method here uses; otherwise two entries
            // would share one ValidationCode.
            issue.ValidationCode = "Plugins-ValidationIssue-118EB2E0";
            issue.ResourceKey = "PleaseProvideValidConnectionString";
            issue.ResourceFileName = "ValidationIssue";
            issue.ResourceGroupName = "Plugins";
            PelneRex.Shared.Validation.ValidationIssue result = issue;
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // As elsewhere, this lookup is skipped when Culture is the invariant UI culture,
                // so in that case the returned issue carries only Message as text.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
    }
}
