/*
 * Builds plugin validation issues for missing RSS descriptions, details, tokens, domains, double
 * opt-in and duplicate opt-in messages, email names, events, ad sets, campaigns, export templates,
 * external folders and Facebook settings, returning each as a new ValidationIssue. Every factory
 * follows one sequence. It reads a localized template from the resource class and fills it with
 * arg0 when the method takes one. It then sets fixed code, key, file and group strings. When the
 * resource Culture is not the invariant UI culture, it also adds an InvariantMessage from the
 * invariant-culture resource. The only shared state is that static Culture, read at call time, so
 * no call depends on an earlier one.
 */
using PelneRex.Shared;
using PelneRex.Shared.ErrorCodes;
using PelneRex.Shared.Errors;
using PelneRex.Shared.Validation;
using System.Text;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Takes one argument, arg0, which fills the template for the RSS item description issue.
        /// The attribute repeats the same validation code, group, file and resource key that the
        /// initializer sets, so a new code or key must be changed in both places or the display
        /// metadata and the returned issue disagree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DC326E24", "DC326E24", "Plugins", "ValidationIssue", nameof(NoDescriptionForTheRSSItemSHasBeenProvided))]
        public static ValidationIssue NoDescriptionForTheRSSItemSHasBeenProvided(object arg0)
        {
            // string.Format without a format provider renders arg0 with the current thread
            // culture. A null arg0 becomes an empty string. A template naming a placeholder above
            // {0} throws FormatException because only one argument is passed. For example, a
            // template "Item {0}" with arg0 = 42 gives "Item 42".
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDescriptionForTheRSSItemSHasBeenProvided, arg0);
            // A fresh ValidationIssue is built on each call, so a caller may change the returned
            // object without affecting later issues. ValidationCode must match the attribute's
            // first argument, and ResourceKey must match the key passed to GetString in the
            // invariant branch.
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DC326E24",
                ResourceKey = "NoDescriptionForTheRSSItemSHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant text is added only when the IsInvariantUICulture extension reports
            // false for the resource class's Culture. Otherwise InvariantMessage keeps whatever
            // default the ValidationIssue type gives it. Culture is read at call time, so changing
            // it between calls changes which fields are filled.
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key is absent for the invariant
                // culture, and string.Format then throws ArgumentNullException. A renamed key
                // therefore only fails here while a non-invariant Culture is active. arg0 is
                // formatted again without a provider, so it still uses the current thread culture.
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDescriptionForTheRSSItemSHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// This one-argument factory follows the same pattern as the RSS item variant but is bound
        /// to the general description resource and its own code. The two results differ in
        /// ValidationCode and ResourceKey.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-79AC343E", "79AC343E", "Plugins", "ValidationIssue", nameof(NoDescriptionHasBeenProvided))]
        public static ValidationIssue NoDescriptionHasBeenProvided(object arg0)
        {
            // If the localized template has no {0} placeholder, string.Format ignores arg0 and
            // raises no exception, so a translation may leave the argument out.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDescriptionHasBeenProvided, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-79AC343E",
                ResourceKey = "NoDescriptionHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                // This key literal duplicates the resource property name read for Message. nameof
                // is not used, so renaming the resource property without editing this literal
                // leaves the invariant lookup on the old key.
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDescriptionHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// One-argument factory for the details issue. arg0 is typed object, so value types are
        /// boxed, and its text comes from its ToString, or from IFormattable formatting, inside
        /// string.Format.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D4FDEF52", "D4FDEF52", "Plugins", "ValidationIssue", nameof(NoDetailsHaveBeenProvided))]
        public static ValidationIssue NoDetailsHaveBeenProvided(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDetailsHaveBeenProvided, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D4FDEF52",
                ResourceKey = "NoDetailsHaveBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                // Message and InvariantMessage are built from the same arg0, so the two strings
                // differ only in the template's language, not in the substituted value.
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDetailsHaveBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Parameterless factory for the developer token issue. The resource text is used as-is
        /// with no string.Format, so any braces in it appear literally instead of being read as
        /// placeholders.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E3B39D7D", "E3B39D7D", "Plugins", "ValidationIssue", nameof(NoDeveloperTokenHasBeenProvided))]
        public static ValidationIssue NoDeveloperTokenHasBeenProvided()
        {
            // The resource property is assigned straight to Message. If it yields null, Message is
            // null and nothing is thrown, unlike in the formatted overloads.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDeveloperTokenHasBeenProvided;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E3B39D7D",
                ResourceKey = "NoDeveloperTokenHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                // With no string.Format here, a missing invariant key makes GetString return null
                // and InvariantMessage is just null. The one-argument factories throw in that case
                // instead.
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDeveloperTokenHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Parameterless domain issue. Since it takes no argument, its text cannot name which item
        /// the missing domain belongs to.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6DD2517A", "6DD2517A", "Plugins", "ValidationIssue", nameof(NoDomainHasBeenProvided))]
        public static ValidationIssue NoDomainHasBeenProvided()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDomainHasBeenProvided;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6DD2517A",
                ResourceKey = "NoDomainHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                // This literal is the same as ResourceKey in the initializer. Keeping the two
                // equal ties the invariant text to the same resource entry that Message came from.
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDomainHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Double opt-in confirmation message issue. It is one of three parameterless double opt-in
        /// factories, each with its own code and key, so a caller reporting several missing
        /// messages gets separate issues rather than a combined one.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1A855839", "1A855839", "Plugins", "ValidationIssue", nameof(NoDoubleOptInConfirmationMessageHasBeenProvided))]
        public static ValidationIssue NoDoubleOptInConfirmationMessageHasBeenProvided()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDoubleOptInConfirmationMessageHasBeenProvided;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1A855839",
                ResourceKey = "NoDoubleOptInConfirmationMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                // The Culture check and this lookup both read the same static resource class, so
                // the result reflects whichever Culture was set when the method ran.
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDoubleOptInConfirmationMessageHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Issue for a missing initial double opt-in message. It is built like the confirmation
        /// issue but uses a different code, key and resource entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B2D48E1E", "B2D48E1E", "Plugins", "ValidationIssue", nameof(NoDoubleOptInInitialMessageHasBeenProvided))]
        public static ValidationIssue NoDoubleOptInInitialMessageHasBeenProvided()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDoubleOptInInitialMessageHasBeenProvided;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B2D48E1E",
                ResourceKey = "NoDoubleOptInInitialMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDoubleOptInInitialMessageHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Issue for missing double opt-in invalid responses. The key keeps the spelling
        /// "InvalidResponsesHasBeenProvided", so every literal and the resource entry must use that
        /// exact form.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-42DD171C", "42DD171C", "Plugins", "ValidationIssue", nameof(NoDoubleOptInInvalidResponsesHasBeenProvided))]
        public static ValidationIssue NoDoubleOptInInvalidResponsesHasBeenProvided()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDoubleOptInInvalidResponsesHasBeenProvided;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-42DD171C",
                ResourceKey = "NoDoubleOptInInvalidResponsesHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDoubleOptInInvalidResponsesHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Issue for a missing duplicate opt-in message. Its name begins "NoDuplicate", not
        /// "NoDoubleOptIn", so a prefix search for the double opt-in factories does not find it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-70954C88", "70954C88", "Plugins", "ValidationIssue", nameof(NoDuplicateOptInMessageHasBeenProvided))]
        public static ValidationIssue NoDuplicateOptInMessageHasBeenProvided()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDuplicateOptInMessageHasBeenProvided;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-70954C88",
                ResourceKey = "NoDuplicateOptInMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDuplicateOptInMessageHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Email name issue with one argument. arg0 is substituted at index 0 into both the
        /// localized and the invariant templates.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-291C0C0F", "291C0C0F", "Plugins", "ValidationIssue", nameof(NoEmailNameHasBeenProvided))]
        public static ValidationIssue NoEmailNameHasBeenProvided(object arg0)
        {
            // Only the template is parsed for placeholders. If arg0 is a string containing braces,
            // they are inserted unchanged.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoEmailNameHasBeenProvided, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-291C0C0F",
                ResourceKey = "NoEmailNameHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoEmailNameHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Event selection issue taking one argument. Apart from its code and key it matches the
        /// other formatted factories, so a change to the shared pattern has to be repeated here by
        /// hand.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9AC879DA", "9AC879DA", "Plugins", "ValidationIssue", nameof(NoEventHasBeenSelected))]
        public static ValidationIssue NoEventHasBeenSelected(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoEventHasBeenSelected, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9AC879DA",
                ResourceKey = "NoEventHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoEventHasBeenSelected", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Ad set selection issue. Its code and key are independent of the campaign issue, so the
        /// two can be reported side by side with the same arg0.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-656BA58A", "656BA58A", "Plugins", "ValidationIssue", nameof(NoExistingAdSetHasBeenSelected))]
        public static ValidationIssue NoExistingAdSetHasBeenSelected(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoExistingAdSetHasBeenSelected, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-656BA58A",
                ResourceKey = "NoExistingAdSetHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoExistingAdSetHasBeenSelected", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Campaign selection issue. It uses the same formatted pattern, with the hex part of the
        /// code repeated as the attribute's second argument and as the ValidationCode suffix.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3E669B73", "3E669B73", "Plugins", "ValidationIssue", nameof(NoExistingCampaignHasBeenSelected))]
        public static ValidationIssue NoExistingCampaignHasBeenSelected(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoExistingCampaignHasBeenSelected, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3E669B73",
                ResourceKey = "NoExistingCampaignHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoExistingCampaignHasBeenSelected", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Parameterless export template issue. The resource text is used unchanged for Message
        /// and, when the culture check passes, for InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-957292F7", "957292F7", "Plugins", "ValidationIssue", nameof(NoExportTemplateHasBeenConfigured))]
        public static ValidationIssue NoExportTemplateHasBeenConfigured()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoExportTemplateHasBeenConfigured;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-957292F7",
                ResourceKey = "NoExportTemplateHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoExportTemplateHasBeenConfigured", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Parameterless external folder issue. Because nothing is formatted, this factory raises
        /// neither FormatException nor ArgumentNullException from string.Format.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D4B4496F", "D4B4496F", "Plugins", "ValidationIssue", nameof(NoExternalFolderHasBeenProvided))]
        public static ValidationIssue NoExternalFolderHasBeenProvided()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoExternalFolderHasBeenProvided;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D4B4496F",
                ResourceKey = "NoExternalFolderHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoExternalFolderHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// First of the Facebook factories. All of them take arg0 except
        /// NoFacebookPageHasBeenConfigured and NoFacebookPageHasBeenSelectedWithoutParameter.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BDC4151D", "BDC4151D", "Plugins", "ValidationIssue", nameof(NoFacebookActionHasBeenConfigured))]
        public static ValidationIssue NoFacebookActionHasBeenConfigured(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookActionHasBeenConfigured, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BDC4151D",
                ResourceKey = "NoFacebookActionHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookActionHasBeenConfigured", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Action link issue. Calls with different arg0 values produce issues that share one
        /// ValidationCode and differ only in their message text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F7FC104C", "F7FC104C", "Plugins", "ValidationIssue", nameof(NoFacebookActionLinkHasBeenProvided))]
        public static ValidationIssue NoFacebookActionLinkHasBeenProvided(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookActionLinkHasBeenProvided, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F7FC104C",
                ResourceKey = "NoFacebookActionLinkHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookActionLinkHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Action name issue. It has the same shape as the action link factory, so once built the
        /// two are told apart by ValidationCode and ResourceKey, not by type.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A1B0ABA9", "A1B0ABA9", "Plugins", "ValidationIssue", nameof(NoFacebookActionNameHasBeenProvided))]
        public static ValidationIssue NoFacebookActionNameHasBeenProvided(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookActionNameHasBeenProvided, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A1B0ABA9",
                ResourceKey = "NoFacebookActionNameHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookActionNameHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Facebook channel issue. The marketing channel factory uses a separate code and resource
        /// entry, so the two issues never share a code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-593582E9", "593582E9", "Plugins", "ValidationIssue", nameof(NoFacebookChannelHasBeenSelected))]
        public static ValidationIssue NoFacebookChannelHasBeenSelected(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookChannelHasBeenSelected, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-593582E9",
                ResourceKey = "NoFacebookChannelHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookChannelHasBeenSelected", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Marketing channel issue. It is formatted with arg0 like the plain channel issue, but has
        /// its own code and key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7FC631AD", "7FC631AD", "Plugins", "ValidationIssue", nameof(NoFacebookMarketingChannelHasBeenSelected))]
        public static ValidationIssue NoFacebookMarketingChannelHasBeenSelected(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookMarketingChannelHasBeenSelected, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7FC631AD",
                ResourceKey = "NoFacebookMarketingChannelHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookMarketingChannelHasBeenSelected", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Messenger body issue. The name and key leave out "Has" ("BodyBeenProvided"). Renaming
        /// only the method would update the nameof in the attribute but not the ResourceKey and
        /// GetString literals, breaking the match.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8522040D", "8522040D", "Plugins", "ValidationIssue", nameof(NoFacebookMessengerBodyBeenProvided))]
        public static ValidationIssue NoFacebookMessengerBodyBeenProvided(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookMessengerBodyBeenProvided, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8522040D",
                ResourceKey = "NoFacebookMessengerBodyBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookMessengerBodyBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Messenger notification body issue. It is distinct from the plain messenger body issue in
        /// code, key and resource entry, and follows the same one-argument pattern.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1F1C2A6C", "1F1C2A6C", "Plugins", "ValidationIssue", nameof(NoFacebookMessengerNotificationBodyHasBeenProvided))]
        public static ValidationIssue NoFacebookMessengerNotificationBodyHasBeenProvided(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookMessengerNotificationBodyHasBeenProvided, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1F1C2A6C",
                ResourceKey = "NoFacebookMessengerNotificationBodyHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookMessengerNotificationBodyHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Parameterless page-configured issue, alongside the page-provided and page-selected
        /// overloads. Its text cannot name a page.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E0D8E3A8", "E0D8E3A8", "Plugins", "ValidationIssue", nameof(NoFacebookPageHasBeenConfigured))]
        public static ValidationIssue NoFacebookPageHasBeenConfigured()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookPageHasBeenConfigured;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E0D8E3A8",
                ResourceKey = "NoFacebookPageHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookPageHasBeenConfigured", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Page-provided issue with one argument. Its code differs from the configured and selected
        /// page issues even though all three concern a Facebook page.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2D3B6567", "2D3B6567", "Plugins", "ValidationIssue", nameof(NoFacebookPageHasBeenProvided))]
        public static ValidationIssue NoFacebookPageHasBeenProvided(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookPageHasBeenProvided, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2D3B6567",
                ResourceKey = "NoFacebookPageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookPageHasBeenProvided", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Page-selected issue with one argument. Its paired parameterless factory has its own
        /// resource entry and code, so the two texts are maintained separately.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5C003689", "5C003689", "Plugins", "ValidationIssue", nameof(NoFacebookPageHasBeenSelected))]
        public static ValidationIssue NoFacebookPageHasBeenSelected(object arg0)
        {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookPageHasBeenSelected, arg0);
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5C003689",
                ResourceKey = "NoFacebookPageHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookPageHasBeenSelected", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Parameterless page-selected variant with its own resource entry and code, rather than a
        /// call to NoFacebookPageHasBeenSelected with a dummy argument. Its text therefore needs no
        /// {0}.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B895E056", "B895E056", "Plugins", "ValidationIssue", nameof(NoFacebookPageHasBeenSelectedWithoutParameter))]
        public static ValidationIssue NoFacebookPageHasBeenSelectedWithoutParameter()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookPageHasBeenSelectedWithoutParameter;
            var result = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B895E056",
                ResourceKey = "NoFacebookPageHasBeenSelectedWithoutParameter",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture).IsInvariantUICulture())
            {
                // As in the other parameterless factories, InvariantMessage ends up null instead
                // of throwing when the invariant resource lacks this key.
                result.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookPageHasBeenSelectedWithoutParameter", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
    }
}
