/*
 * Creates plugin validation issues: one static factory per message, each returning a new
 * ValidationIssue whose text comes from the generated Globalization.ValidationIssue resource
 * class. Every factory does the same steps. It reads its resource text in the resource class's
 * current Culture and fills Message, ValidationCode, ResourceKey, ResourceFileName and
 * ResourceGroupName. When that Culture is not invariant, it reads the same key again with the
 * invariant culture and stores that as InvariantMessage. Factories that take arg0 pass both texts
 * through string.Format with that one argument, and the rest use the resource text unchanged. No
 * state is kept between calls, and each call gives its caller a separate object.
 */
using PelneRex.Shared.Validation;
using System.Collections.Concurrent;
using PelneRex.Shared;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The five attribute strings are the validation code, its hex suffix, the group, the
        /// resource file and the resource key. They must match the values set in the initializer
        /// below, because the two are written separately and nothing in this method ties them
        /// together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D54703B2", "D54703B2", "Plugins", "ValidationIssue", "NoConsumerSecretHasBeenProvided")]
        public static ValidationIssue NoConsumerSecretHasBeenProvided()
        {
            // The typed resource property returns the text for the resource class's current
            // Culture. This message takes no argument, so the text is used as is without
            // string.Format.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoConsumerSecretHasBeenProvided;
            // Building a new object on each call means a caller that changes the returned issue
            // cannot affect issues returned by later calls.
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-D54703B2",
                ResourceKey = "NoConsumerSecretHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The second lookup runs only when the current Culture is not invariant. When it is
            // invariant, Message already holds the invariant text, so this method leaves
            // InvariantMessage unset.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture makes ResourceManager read the neutral
                // resources for the same key. If the key is missing there, GetString returns null
                // and InvariantMessage becomes null.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoConsumerSecretHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This parameterless factory has the same shape as the one above. Only the code, key and
        /// resource property differ, and all three must name the same entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A4005718", "A4005718", "Plugins", "ValidationIssue", "NoContentHasBeenConfigured")]
        public static ValidationIssue NoContentHasBeenConfigured()
        {
            // The text is taken unformatted, so any brace characters in the resource string appear
            // in Message literally.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoContentHasBeenConfigured;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-A4005718",
                ResourceKey = "NoContentHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Both texts are kept so the issue carries the user's language in Message and a
            // culture-neutral copy in InvariantMessage, but only when they can differ.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key string here must match the property read above. A typo would leave the
                // localized text correct but make the invariant lookup return null.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoContentHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory takes one argument of any type, which fills the {0} placeholder in both the
        /// localized and the invariant text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-42554ABB", "42554ABB", "Plugins", "ValidationIssue", "NoCorrectCallToActionHasBeenSelected")]
        public static ValidationIssue NoCorrectCallToActionHasBeenSelected(object arg0)
        {
            // string.Format puts arg0 into the localized text. If the resource text were "Step
            // {0}" and arg0 were 7, Message would be "Step 7". A null arg0 formats as empty text.
            // A placeholder index above 0 in the resource text makes string.Format throw
            // FormatException, since only one argument is supplied.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoCorrectCallToActionHasBeenSelected, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-42554ABB",
                ResourceKey = "NoCorrectCallToActionHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant branch formats with the same arg0, so both messages describe the same
            // item.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant text also goes through string.Format. If GetString returns null
                // for this key, string.Format throws ArgumentNullException instead of storing
                // null, which is unlike the parameterless factories.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoCorrectCallToActionHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This is a parameterless factory. Its attribute code and the ValidationCode set below are
        /// the same literal and must be kept in step.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-32ACBEEA", "32ACBEEA", "Plugins", "ValidationIssue", "NoCredentialsHasBeenProvided")]
        public static ValidationIssue NoCredentialsHasBeenProvided()
        {
            // No formatting is applied, so the returned Message is exactly the resource text for
            // the current Culture.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoCredentialsHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-32ACBEEA",
                ResourceKey = "NoCredentialsHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The culture check is repeated in every factory rather than cached, so a Culture
            // change between calls is seen by the next call.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Same key, invariant culture: the result is the neutral text, or null if the
                // neutral resources lack this key.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoCredentialsHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// One argument is inserted into the text, and it may be any object. string.Format uses its
        /// ToString result, or empty text for null.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A2FF073D", "A2FF073D", "Plugins", "ValidationIssue", "NoCustomAudienceHasBeenSelected")]
        public static ValidationIssue NoCustomAudienceHasBeenSelected(object arg0)
        {
            // The localized text must contain at most the {0} placeholder, because only arg0 is
            // passed to string.Format.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoCustomAudienceHasBeenSelected, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-A2FF073D",
                ResourceKey = "NoCustomAudienceHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // When the current Culture is invariant, the formatted Message already is the
            // invariant text, so no second format is done.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0. For example, with a neutral
                // text "Audience for {0}" and arg0 "Ad 2", InvariantMessage would be "Audience for
                // Ad 2".
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoCustomAudienceHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This is the parameterless variant. Its key differs from the one-argument factory above,
        /// so the two produce issues with different codes.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2E891B41", "2E891B41", "Plugins", "ValidationIssue", "NoCustomAudienceIsSelected")]
        public static ValidationIssue NoCustomAudienceIsSelected()
        {
            // The text is read unformatted from the current Culture's resources.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoCustomAudienceIsSelected;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-2E891B41",
                ResourceKey = "NoCustomAudienceIsSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant message is filled only for a non-invariant Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A missing neutral entry yields null here rather than an exception, because no
                // string.Format is applied.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoCustomAudienceIsSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code suffix here has seven hex digits, and the attribute and ValidationCode both
        /// hold that same literal, which must stay matched.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1FA2D45", "1FA2D45", "Plugins", "ValidationIssue", "NoCustomerIdHasBeenProvided")]
        public static ValidationIssue NoCustomerIdHasBeenProvided()
        {
            // The plain resource property is used because this message has no placeholder.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoCustomerIdHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-1FA2D45",
                ResourceKey = "NoCustomerIdHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant lookup only runs when the current Culture differs from invariant.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This reads the neutral resource for the same key, giving null if that entry is
                // absent.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoCustomerIdHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The one argument supplied here is inserted into the message template.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3BA2043E", "3BA2043E", "Plugins", "ValidationIssue", "NoDataExtensionNameHasBeenProvided")]
        public static ValidationIssue NoDataExtensionNameHasBeenProvided(object arg0)
        {
            // A null arg0 gives empty text in the placeholder rather than throwing; only a null
            // format string makes string.Format throw.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDataExtensionNameHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-3BA2043E",
                ResourceKey = "NoDataExtensionNameHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The branch is skipped under the invariant Culture, leaving InvariantMessage as this
            // method never set it.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral template is formatted with the same arg0, so both texts refer to the
                // same value.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDataExtensionNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This factory takes one argument, which both formatted texts use.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-36E8E869", "36E8E869", "Plugins", "ValidationIssue", "NoDescriptionForCarouselCardHasBeenProvided")]
        public static ValidationIssue NoDescriptionForCarouselCardHasBeenProvided(object arg0)
        {
            // The localized template is formatted with arg0, and a placeholder index above 0 in
            // the template throws FormatException.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDescriptionForCarouselCardHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-36E8E869",
                ResourceKey = "NoDescriptionForCarouselCardHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The second lookup is done only when the current Culture is not invariant.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If the neutral entry for this key is missing, GetString returns null and
                // string.Format throws ArgumentNullException.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDescriptionForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The key spelling in the attribute, the initializer and the GetString call must be
        /// identical, including its capital letters.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DC326E24", "DC326E24", "Plugins", "ValidationIssue", "NoDescriptionForTheRSSItemSHasBeenProvided")]
        public static ValidationIssue NoDescriptionForTheRSSItemSHasBeenProvided(object arg0)
        {
            // The message template is formatted with the single argument.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDescriptionForTheRSSItemSHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-DC326E24",
                ResourceKey = "NoDescriptionForTheRSSItemSHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // When the Culture is invariant, Message and the would-be InvariantMessage would be
            // equal, so only one is built.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The formatted neutral text goes into InvariantMessage.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDescriptionForTheRSSItemSHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This is a one-argument factory; the argument is passed unchanged to both string.Format
        /// calls.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-79AC343E", "79AC343E", "Plugins", "ValidationIssue", "NoDescriptionHasBeenProvided")]
        public static ValidationIssue NoDescriptionHasBeenProvided(object arg0)
        {
            // The current-culture template is formatted, and arg0's ToString result fills {0}.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDescriptionHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-79AC343E",
                ResourceKey = "NoDescriptionHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The same culture check guards the invariant copy.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0 value.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDescriptionHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The issue code, the hex suffix and the key are repeated in the attribute and the
        /// initializer and must agree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D4FDEF52", "D4FDEF52", "Plugins", "ValidationIssue", "NoDetailsHaveBeenProvided")]
        public static ValidationIssue NoDetailsHaveBeenProvided(object arg0)
        {
            // The single placeholder is filled from arg0, and a null arg0 leaves it empty.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDetailsHaveBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-D4FDEF52",
                ResourceKey = "NoDetailsHaveBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is made only when the current Culture is not invariant.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This formats the neutral text, and a null result from GetString makes
                // string.Format throw.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDetailsHaveBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This parameterless factory returns the resource text with no substitution.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E3B39D7D", "E3B39D7D", "Plugins", "ValidationIssue", "NoDeveloperTokenHasBeenProvided")]
        public static ValidationIssue NoDeveloperTokenHasBeenProvided()
        {
            // This is the current-culture text, used unformatted.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDeveloperTokenHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-E3B39D7D",
                ResourceKey = "NoDeveloperTokenHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This branch is skipped under the invariant Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This is the neutral text for the same key, or null if that entry is missing.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDeveloperTokenHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is parameterless, so no argument is inserted into the message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6DD2517A", "6DD2517A", "Plugins", "ValidationIssue", "NoDomainHasBeenProvided")]
        public static ValidationIssue NoDomainHasBeenProvided()
        {
            // This reads the localized resource directly.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDomainHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-6DD2517A",
                ResourceKey = "NoDomainHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant text is added only when it can differ from Message.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture and the same key.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDomainHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This parameterless factory's key and code are paired in both the attribute and the
        /// initializer.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1A855839", "1A855839", "Plugins", "ValidationIssue", "NoDoubleOptInConfirmationMessageHasBeenProvided")]
        public static ValidationIssue NoDoubleOptInConfirmationMessageHasBeenProvided()
        {
            // This is the localized text, used without formatting.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDoubleOptInConfirmationMessageHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-1A855839",
                ResourceKey = "NoDoubleOptInConfirmationMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is made only for a non-invariant Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A missing neutral entry leaves InvariantMessage null here.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDoubleOptInConfirmationMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is the parameterless variant, with the same build steps as the factories above.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B2D48E1E", "B2D48E1E", "Plugins", "ValidationIssue", "NoDoubleOptInInitialMessageHasBeenProvided")]
        public static ValidationIssue NoDoubleOptInInitialMessageHasBeenProvided()
        {
            // The current-culture resource text is used directly.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDoubleOptInInitialMessageHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-B2D48E1E",
                ResourceKey = "NoDoubleOptInInitialMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This is skipped when the current Culture is invariant.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This is the neutral resource text for the same key.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDoubleOptInInitialMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is parameterless and builds its issue the same way.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-42DD171C", "42DD171C", "Plugins", "ValidationIssue", "NoDoubleOptInInvalidResponsesHasBeenProvided")]
        public static ValidationIssue NoDoubleOptInInvalidResponsesHasBeenProvided()
        {
            // This reads the localized text with no argument substitution.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDoubleOptInInvalidResponsesHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-42DD171C",
                ResourceKey = "NoDoubleOptInInvalidResponsesHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The same invariant-culture guard applies here.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This stores the neutral text, or null if that entry is absent.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDoubleOptInInvalidResponsesHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is parameterless, and its key must match the resource property read below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-70954C88", "70954C88", "Plugins", "ValidationIssue", "NoDuplicateOptInMessageHasBeenProvided")]
        public static ValidationIssue NoDuplicateOptInMessageHasBeenProvided()
        {
            // This is the localized text as stored in the resources.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoDuplicateOptInMessageHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-70954C88",
                ResourceKey = "NoDuplicateOptInMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant lookup happens only for a non-invariant Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral text for the same key goes into InvariantMessage.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoDuplicateOptInMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory takes one argument that fills {0} in both texts.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-291C0C0F", "291C0C0F", "Plugins", "ValidationIssue", "NoEmailNameHasBeenProvided")]
        public static ValidationIssue NoEmailNameHasBeenProvided(object arg0)
        {
            // The template is formatted with arg0, and a null arg0 produces empty text in place of
            // {0}.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoEmailNameHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-291C0C0F",
                ResourceKey = "NoEmailNameHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is built only when the current Culture is not invariant.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral template is formatted with the same arg0, and a missing entry makes
                // string.Format throw ArgumentNullException.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoEmailNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This is a one-argument factory whose argument goes into both messages.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9AC879DA", "9AC879DA", "Plugins", "ValidationIssue", "NoEventHasBeenSelected")]
        public static ValidationIssue NoEventHasBeenSelected(object arg0)
        {
            // The localized template is formatted with arg0.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoEventHasBeenSelected, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-9AC879DA",
                ResourceKey = "NoEventHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This is skipped under the invariant Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral template is formatted with the same argument.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoEventHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// One argument is used for the placeholder in both texts.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-656BA58A", "656BA58A", "Plugins", "ValidationIssue", "NoExistingAdSetHasBeenSelected")]
        public static ValidationIssue NoExistingAdSetHasBeenSelected(object arg0)
        {
            // The current-culture template with arg0 inserted becomes Message.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoExistingAdSetHasBeenSelected, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-656BA58A",
                ResourceKey = "NoExistingAdSetHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant branch runs only for a non-invariant Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This formats the invariant template with arg0.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoExistingAdSetHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This one-argument factory follows the same two-step formatting as the others.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3E669B73", "3E669B73", "Plugins", "ValidationIssue", "NoExistingCampaignHasBeenSelected")]
        public static ValidationIssue NoExistingCampaignHasBeenSelected(object arg0)
        {
            // This formats the localized template, and extra placeholders beyond {0} would throw
            // FormatException.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoExistingCampaignHasBeenSelected, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-3E669B73",
                ResourceKey = "NoExistingCampaignHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This guard is the same as in every factory in the class.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoExistingCampaignHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This is parameterless, so no formatting is applied to either text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-957292F7", "957292F7", "Plugins", "ValidationIssue", "NoExportTemplateHasBeenConfigured")]
        public static ValidationIssue NoExportTemplateHasBeenConfigured()
        {
            // This reads the localized text directly.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoExportTemplateHasBeenConfigured;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-957292F7",
                ResourceKey = "NoExportTemplateHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This is skipped when the current Culture is invariant.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A missing neutral entry leaves InvariantMessage null.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoExportTemplateHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is a parameterless factory with the standard build steps.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D4B4496F", "D4B4496F", "Plugins", "ValidationIssue", "NoExternalFolderHasBeenProvided")]
        public static ValidationIssue NoExternalFolderHasBeenProvided()
        {
            // The current-culture resource text is used unformatted.
            var translatedString = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoExternalFolderHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-D4B4496F",
                ResourceKey = "NoExternalFolderHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is made only for a non-invariant Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This is the neutral text for the same key.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoExternalFolderHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This takes one argument that fills the placeholder in both texts.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BDC4151D", "BDC4151D", "Plugins", "ValidationIssue", "NoFacebookActionHasBeenConfigured")]
        public static ValidationIssue NoFacebookActionHasBeenConfigured(object arg0)
        {
            // The localized template is formatted with arg0.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookActionHasBeenConfigured, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-BDC4151D",
                ResourceKey = "NoFacebookActionHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant branch is guarded the same way as in the other factories.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This formats the neutral template with the same arg0.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookActionHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This is the last one-argument factory, built the same way as the others.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F7FC104C", "F7FC104C", "Plugins", "ValidationIssue", "NoFacebookActionLinkHasBeenProvided")]
        public static ValidationIssue NoFacebookActionLinkHasBeenProvided(object arg0)
        {
            // The localized template is formatted with arg0, and a null arg0 gives empty text.
            var translatedString = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoFacebookActionLinkHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = translatedString,
                ValidationCode = "Plugins-ValidationIssue-F7FC104C",
                ResourceKey = "NoFacebookActionLinkHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This is skipped under the invariant Culture.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral template is formatted with arg0, and a null template from GetString
                // makes string.Format throw.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookActionLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The caller gets the new issue with every field set that the current Culture calls
            // for.
            return issue;
        }
    }
}
