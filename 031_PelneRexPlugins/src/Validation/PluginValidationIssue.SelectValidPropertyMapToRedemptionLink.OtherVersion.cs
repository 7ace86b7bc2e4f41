/*
 * Builds localized ValidationIssue objects for the Plugins group of the validation resources. Each
 * static factory reads a text from the Globalization.ValidationIssue resource class, substitutes
 * any object arguments with string.Format, and returns a new issue stamped with a fixed validation
 * code, resource key, resource file name and group name. When
 * ExceptionExtensions.IsInvariantUICulture says the resource class's Culture is not invariant, the
 * same key is read again through ResourceManager in the invariant culture and stored as
 * InvariantMessage, so the issue carries a second, culture-neutral text. The factories keep no
 * state of their own and can be called in any order; the result depends on the arguments, the
 * resource class's Culture and, for formatted messages, the current culture.
 */
using PelneRex.Shared.Validation;
using System.Text;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats the identifiers used in the body. The first argument is the exact
        /// string later assigned to ValidationCode. The second is that code's suffix after
        /// "Plugins-ValidationIssue-". The last is the key passed both as ResourceKey and to
        /// GetString. Changing the code or renaming the resource means editing every copy in this
        /// method together, because nothing here derives one from another.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-6B27EE73", "6B27EE73", "Plugins", "ValidationIssue", "PleaseSelectValidPropertyMapAsCustomerIDIsRequired")]
        public static global::PelneRex.Shared.Validation.ValidationIssue PleaseSelectValidPropertyMapAsCustomerIDIsRequired()
        {
            // Starts as null and is assigned only inside the culture branch. When the branch is
            // skipped, nothing is written to InvariantMessage and the issue keeps whatever default
            // that property has.
            string invariantMessage = null;
            // Reads the text through the resource class's static property of the same name. The
            // method takes no arguments, so the stored text becomes Message unchanged, with no
            // formatting step that could throw.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseSelectValidPropertyMapAsCustomerIDIsRequired;
            // The issue is built before the culture check, so Message and the four identifying
            // fields are set on every path. ValidationCode is ResourceGroupName, ResourceFileName
            // and the suffix joined by hyphens. For example, "Plugins" + "-" + "ValidationIssue" +
            // "-" + "6B27EE73" gives the literal used here.
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-6B27EE73", ResourceKey = "PleaseSelectValidPropertyMapAsCustomerIDIsRequired", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            // The check is given the resource class's Culture rather than the thread's UI culture,
            // so whatever culture that class has been set to decides whether the second lookup
            // runs. When it reports invariant, the invariant lookup is skipped and only Message is
            // filled.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Looks the text up by key string rather than through the property, with
                // CultureInfo.InvariantCulture, so the resource manager resolves it from the
                // neutral resources. If the key string did not match a resource, GetString would
                // return null and InvariantMessage would be null without any error.
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectValidPropertyMapAsCustomerIDIsRequired", System.Globalization.CultureInfo.InvariantCulture);
                // Only this branch touches InvariantMessage, so readers of the issue must handle
                // it being unset when the resource culture is invariant.
                issue.InvariantMessage = invariantMessage;
            }
            // A new issue is created on each call and nothing is cached in this class, so two
            // calls never share an instance.
            return issue;
        }

        /// <summary>
        /// Follows the same shape as the factory above with its own code and key. The attribute,
        /// the initializer and the GetString call all have to name the same key, because a mismatch
        /// shows up only at run time as a wrong or null invariant text.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-10C36516", "10C36516", "Plugins", "ValidationIssue", "PleaseSelectWebPublishSite")]
        public static global::PelneRex.Shared.Validation.ValidationIssue PleaseSelectWebPublishSite()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseSelectWebPublishSite;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-10C36516", ResourceKey = "PleaseSelectWebPublishSite", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectWebPublishSite", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Takes one argument that is substituted into both the localized and the invariant
        /// template, so both resource texts need compatible placeholders. A template without {0}
        /// drops arg0 silently instead of failing.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9D5689BD", "9D5689BD", "Plugins", "ValidationIssue", "PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses")]
        public static global::PelneRex.Shared.Validation.ValidationIssue PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses(object arg0)
        {
            string invariantMessage = null;
            // string.Format without a provider renders arg0 with the current culture. A null arg0
            // becomes an empty string. A null template throws ArgumentNullException, and a
            // placeholder index above {0} throws FormatException before any issue is built. For
            // example, a template "A {0} B" with arg0 = 7 yields "A 7 B".
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-9D5689BD", ResourceKey = "PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant template is formatted with the same call, so arg0 is still
                // rendered with the current culture, not the invariant one. A number or date
                // argument can therefore appear in local notation inside InvariantMessage; for
                // example, 1.5 becomes "1,5" under a culture that uses a decimal comma.
                invariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses", System.Globalization.CultureInfo.InvariantCulture), arg0);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// A parameterless factory: both texts come straight from the resources, so
        /// InvariantMessage differs from Message only in the culture used for the lookup.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C03D5BBD", "C03D5BBD", "Plugins", "ValidationIssue", "PleaseWaitWhilePreviewIsBeingRefreshed")]
        public static global::PelneRex.Shared.Validation.ValidationIssue PleaseWaitWhilePreviewIsBeingRefreshed()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseWaitWhilePreviewIsBeingRefreshed;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-C03D5BBD", ResourceKey = "PleaseWaitWhilePreviewIsBeingRefreshed", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseWaitWhilePreviewIsBeingRefreshed", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Takes no arguments, so any limits mentioned in the message exist only in the resource
        /// text. Changing the permitted range shown to users means editing the resources, not this
        /// method.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-CF7415F4", "CF7415F4", "Plugins", "ValidationIssue", "PortIsInvalidPortRangeMustBeBetween165536")]
        public static global::PelneRex.Shared.Validation.ValidationIssue PortIsInvalidPortRangeMustBeBetween165536()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PortIsInvalidPortRangeMustBeBetween165536;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-CF7415F4", ResourceKey = "PortIsInvalidPortRangeMustBeBetween165536", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PortIsInvalidPortRangeMustBeBetween165536", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Same pattern with a different code and key; the message has no placeholders filled here.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DB9BFFAC", "DB9BFFAC", "Plugins", "ValidationIssue", "PortIsMandatoryField")]
        public static global::PelneRex.Shared.Validation.ValidationIssue PortIsMandatoryField()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PortIsMandatoryField;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-DB9BFFAC", ResourceKey = "PortIsMandatoryField", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PortIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// The suffix in this code has seven characters rather than eight. Any code that splits or
        /// compares these validation codes can't assume a fixed suffix width and should treat the
        /// part after the last hyphen as opaque.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-850F0E4", "850F0E4", "Plugins", "ValidationIssue", "ProcessedFileRetentionPeriodMustBeGreaterThan0")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ProcessedFileRetentionPeriodMustBeGreaterThan0()
        {
            string invariantMessage = null;
            // Unformatted lookup: any brace characters in the resource text stay literal because
            // string.Format is not applied.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProcessedFileRetentionPeriodMustBeGreaterThan0;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-850F0E4", ResourceKey = "ProcessedFileRetentionPeriodMustBeGreaterThan0", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProcessedFileRetentionPeriodMustBeGreaterThan0", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory; the issue is complete once the localized text is read, and the
        /// invariant lookup adds only the second text.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D989034C", "D989034C", "Plugins", "ValidationIssue", "ProfileURLIsMissing")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ProfileURLIsMissing()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProfileURLIsMissing;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-D989034C", ResourceKey = "ProfileURLIsMissing", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProfileURLIsMissing", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// If arg0 is a DateTime or another IFormattable value, both Message and InvariantMessage
        /// render it with the current culture and no format string, unless the template itself
        /// supplies one such as {0:d}.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7A499F7", "7A499F7", "Plugins", "ValidationIssue", "ProposedEndDateCannotBeLessThanProposedStartDate")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ProposedEndDateCannotBeLessThanProposedStartDate(object arg0)
        {
            string invariantMessage = null;
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProposedEndDateCannotBeLessThanProposedStartDate, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-7A499F7", ResourceKey = "ProposedEndDateCannotBeLessThanProposedStartDate", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Formats the invariant template with arg0 in the same position as the localized
                // call, so both templates must use {0} for the same value.
                invariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProposedEndDateCannotBeLessThanProposedStartDate", System.Globalization.CultureInfo.InvariantCulture), arg0);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// arg0 is typed object, so any value is accepted. It is rendered through ToString, or
        /// IFormattable with the current culture, and a null value contributes an empty string to
        /// both texts.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-543DB0E9", "543DB0E9", "Plugins", "ValidationIssue", "ProvideEitherAnArticleURLOrImageURL")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ProvideEitherAnArticleURLOrImageURL(object arg0)
        {
            string invariantMessage = null;
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProvideEitherAnArticleURLOrImageURL, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-543DB0E9", ResourceKey = "ProvideEitherAnArticleURLOrImageURL", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProvideEitherAnArticleURLOrImageURL", System.Globalization.CultureInfo.InvariantCulture), arg0);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory; its code, key and resource name are the only things that
        /// distinguish it from the neighbouring factories.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C5496CA8", "C5496CA8", "Plugins", "ValidationIssue", "ProvideOriginationIdentity")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ProvideOriginationIdentity()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProvideOriginationIdentity;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-C5496CA8", ResourceKey = "ProvideOriginationIdentity", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProvideOriginationIdentity", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Same fixed-text pattern: no caller value reaches the message, which comes entirely from
        /// the resource under this key.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2F0AF2BA", "2F0AF2BA", "Plugins", "ValidationIssue", "ProvideSecretKey")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ProvideSecretKey()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProvideSecretKey;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-2F0AF2BA", ResourceKey = "ProvideSecretKey", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProvideSecretKey", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory following the shared pattern; the invariant text is looked up only
        /// when the resource culture is not invariant.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-273BE416", "273BE416", "Plugins", "ValidationIssue", "PublicURLFolderPathIsMandatoryField")]
        public static global::PelneRex.Shared.Validation.ValidationIssue PublicURLFolderPathIsMandatoryField()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PublicURLFolderPathIsMandatoryField;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-273BE416", ResourceKey = "PublicURLFolderPathIsMandatoryField", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PublicURLFolderPathIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory; the resource key literal appears three times in the method and
        /// all must stay identical to the resource name.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-50D7B671", "50D7B671", "Plugins", "ValidationIssue", "QuoraProfileTopicDoesNotExist")]
        public static global::PelneRex.Shared.Validation.ValidationIssue QuoraProfileTopicDoesNotExist()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.QuoraProfileTopicDoesNotExist;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-50D7B671", ResourceKey = "QuoraProfileTopicDoesNotExist", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("QuoraProfileTopicDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Fixed-text factory; nothing is formatted, so the resource text may contain braces
        /// without causing a FormatException.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-B77D1D6A", "B77D1D6A", "Plugins", "ValidationIssue", "QuoraQuestionHasBeenRemoved")]
        public static global::PelneRex.Shared.Validation.ValidationIssue QuoraQuestionHasBeenRemoved()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.QuoraQuestionHasBeenRemoved;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-B77D1D6A", ResourceKey = "QuoraQuestionHasBeenRemoved", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("QuoraQuestionHasBeenRemoved", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Same pattern with its own code and key; it takes no input, so every call under the same
        /// cultures yields identical text.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9D29AC8F", "9D29AC8F", "Plugins", "ValidationIssue", "QuoraUsernameIsNotValid")]
        public static global::PelneRex.Shared.Validation.ValidationIssue QuoraUsernameIsNotValid()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.QuoraUsernameIsNotValid;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-9D29AC8F", ResourceKey = "QuoraUsernameIsNotValid", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("QuoraUsernameIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// The only factory here with two arguments. arg0 and arg1 fill {0} and {1} in that order
        /// in both templates, so swapping them at a call site swaps them in both texts.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9FF9570E", "9FF9570E", "Plugins", "ValidationIssue", "RateLimitMaxRetryMustBeBetweenMinAndMax")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RateLimitMaxRetryMustBeBetweenMinAndMax(object arg0, object arg1)
        {
            string invariantMessage = null;
            // For example, a template "{0}..{1}" with arg0 = 1 and arg1 = 5 yields "1..5". A
            // template that refers to {2} throws FormatException, and null arguments become empty
            // strings.
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RateLimitMaxRetryMustBeBetweenMinAndMax, arg0, arg1);
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-9FF9570E", ResourceKey = "RateLimitMaxRetryMustBeBetweenMinAndMax", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant text receives the same two arguments in the same order, again
                // rendered with the current culture rather than the invariant one.
                invariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RateLimitMaxRetryMustBeBetweenMinAndMax", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// A single-argument variant: the value supplied as arg0 is substituted into the template,
        /// so the threshold comes from the caller while the surrounding wording comes from the
        /// resources.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FDCA8F32", "FDCA8F32", "Plugins", "ValidationIssue", "RateLimitMaxRetryMustBeGreaterThanOrEqualToX")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RateLimitMaxRetryMustBeGreaterThanOrEqualToX(object arg0)
        {
            string invariantMessage = null;
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RateLimitMaxRetryMustBeGreaterThanOrEqualToX, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-FDCA8F32", ResourceKey = "RateLimitMaxRetryMustBeGreaterThanOrEqualToX", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RateLimitMaxRetryMustBeGreaterThanOrEqualToX", System.Globalization.CultureInfo.InvariantCulture), arg0);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Only arg0 is substituted, so any fixed bounds that appear in the message must live in
        /// the resource text. The caller's value supplies whatever the {0} placeholder shows.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D90FD12E", "D90FD12E", "Plugins", "ValidationIssue", "RatioMustBeBetween1And10")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RatioMustBeBetween1And10(object arg0)
        {
            string invariantMessage = null;
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RatioMustBeBetween1And10, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-D90FD12E", ResourceKey = "RatioMustBeBetween1And10", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RatioMustBeBetween1And10", System.Globalization.CultureInfo.InvariantCulture), arg0);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory with a long key. The key literal has to match the resource name
        /// character for character in the property access, the ResourceKey initializer and the
        /// GetString call.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-63F7A436", "63F7A436", "Plugins", "ValidationIssue", "ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-63F7A436", ResourceKey = "ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // When this lookup misses, for example after a partial rename, InvariantMessage
                // becomes null while Message may still be set through the property.
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// This factory and the next two share the same structure and differ only in code and key,
        /// so each stays independent of the others.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-BC9E5F98", "BC9E5F98", "Plugins", "ValidationIssue", "RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-BC9E5F98", ResourceKey = "RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Fixed-text factory; the key used for the property, the initializer and GetString is the
        /// same literal as in the attribute.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-77E44141", "77E44141", "Plugins", "ValidationIssue", "RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-77E44141", ResourceKey = "RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory; the issue's identifying fields are constants, so callers can
        /// compare on ValidationCode regardless of the display culture.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-96939192", "96939192", "Plugins", "ValidationIssue", "RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-96939192", ResourceKey = "RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Same pattern; Message is set from the current resource culture even when the invariant
        /// branch is skipped.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-B74380C3", "B74380C3", "Plugins", "ValidationIssue", "RecipientNumberShouldBeStringAttribute")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RecipientNumberShouldBeStringAttribute()
        {
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RecipientNumberShouldBeStringAttribute;
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-B74380C3", ResourceKey = "RecipientNumberShouldBeStringAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RecipientNumberShouldBeStringAttribute", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Takes one object argument placed into both templates through {0}. As with the other
        /// formatted factories, a null template or an out-of-range placeholder makes string.Format
        /// throw before the issue is returned.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D1F24BFA", "D1F24BFA", "Plugins", "ValidationIssue", "RedemptionLinkIsRequired")]
        public static global::PelneRex.Shared.Validation.ValidationIssue RedemptionLinkIsRequired(object arg0)
        {
            string invariantMessage = null;
            string message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.RedemptionLinkIsRequired, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-D1F24BFA", ResourceKey = "RedemptionLinkIsRequired", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // arg0 is substituted into the invariant text using the current culture, matching
                // the localized call above.
                invariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RedemptionLinkIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
                issue.InvariantMessage = invariantMessage;
            }
            // The returned issue is new on each call and not stored in this class.
            return issue;
        }

    }

}
