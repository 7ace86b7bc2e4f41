/*
 * Builds plugin validation issues as ready-made ValidationIssue objects, with one static factory
 * per issue. Each factory reads the message text from the Globalization.ValidationIssue resource
 * class and puts it into a new ValidationIssue. It adds a validation code, the resource key, the
 * file name "ValidationIssue" and the group name "Plugins", then returns the issue. When the
 * resource class's Culture is not reported as the invariant UI culture, it also looks the same key
 * up through ResourceManager with the invariant culture and stores that text as InvariantMessage.
 * Factories that take arguments pass them through string.Format into both texts, and every call
 * creates a fresh issue with no shared state.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats, as plain strings, the full validation code, the short code, the
        /// group, the resource file name and the resource key that the method body sets on the
        /// issue. A change to one place needs the same change in the other, or the attribute and
        /// the returned issue will describe the same issue differently.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A9E52578", "A9E52578", "Plugins", "ValidationIssue", "NumberOfApproversCannotBeZero")]
        public static ValidationIssue NumberOfApproversCannotBeZero()
        {
            // This factory takes no arguments, so the resource text is used as it stands and no
            // string.Format call is made. The text is read when the method runs, not when the
            // class loads.
            var message = Globalization.ValidationIssue.NumberOfApproversCannotBeZero;
            // A new object is built on every call, so a caller may change the returned issue
            // without affecting later calls. ResourceKey is the same name as the resource property
            // read just above, which lets the text be looked up again later from the key alone.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A9E52578",
                ResourceKey = "NumberOfApproversCannotBeZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Only the Culture of the resource class decides this branch, not the thread's UI
            // culture. When IsInvariantUICulture reports true, Message is taken to be the
            // invariant text already and InvariantMessage is left at the value the ValidationIssue
            // type gives it.
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Forcing CultureInfo.InvariantCulture makes ResourceManager read the neutral
                // resources. GetString returns null when it finds no entry for the key, so
                // InvariantMessage can end up null if this literal key and the resource entry
                // drift apart. Keys are matched case-sensitively by default.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NumberOfApproversCannotBeZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            // For this parameterless form, any exception can come only from the resource lookups,
            // since nothing is formatted.
            return issue;
        }
        /// <summary>
        /// Same flow as the factory above, under its own code. The code string is built as group,
        /// file name and short code joined by hyphens: "Plugins" + "-" + "ValidationIssue" + "-" +
        /// "6505E3EF" gives "Plugins-ValidationIssue-6505E3EF", matching the attribute's second
        /// argument.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6505E3EF", "6505E3EF", "Plugins", "ValidationIssue", "NumberOfPostsIsMissing")]
        public static ValidationIssue NumberOfPostsIsMissing()
        {
            var message = Globalization.ValidationIssue.NumberOfPostsIsMissing;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6505E3EF",
                ResourceKey = "NumberOfPostsIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same literal key as ResourceKey, so the two stay
                // equal as long as both are edited together.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NumberOfPostsIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// This issue carries no value from the rejected input, so the message text is fixed and
        /// cannot name the text that failed the check.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5623FCB3", "5623FCB3", "Plugins", "ValidationIssue", "NumberOfPostsOnlyAllowsNumbers")]
        public static ValidationIssue NumberOfPostsOnlyAllowsNumbers()
        {
            var message = Globalization.ValidationIssue.NumberOfPostsOnlyAllowsNumbers;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5623FCB3",
                ResourceKey = "NumberOfPostsOnlyAllowsNumbers",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NumberOfPostsOnlyAllowsNumbers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// The first factory here that takes an argument. arg0 is inserted wherever the resource
        /// template has a {0} placeholder. For example, passing 7 for a template holding {0} puts
        /// "7" at that spot in both Message and InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BD9B60AB", "BD9B60AB", "Plugins", "ValidationIssue", "ObjectiveAndAdPlacementAreIncompatible")]
        public static ValidationIssue ObjectiveAndAdPlacementAreIncompatible(object arg0)
        {
            // string.Format turns a null arg0 into empty text rather than throwing. A template
            // that refers to {1} or higher, with only one argument given, throws FormatException
            // here.
            var message = string.Format(Globalization.ValidationIssue.ObjectiveAndAdPlacementAreIncompatible, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BD9B60AB",
                ResourceKey = "ObjectiveAndAdPlacementAreIncompatible",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If the invariant lookup returns null, string.Format receives a null format and
                // throws ArgumentNullException. The parameterless factories instead just store
                // null. This overload also formats arg0 with the thread's current culture, not the
                // invariant one, so 1.5 under a comma-decimal culture appears as "1,5" in both
                // texts.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ObjectiveAndAdPlacementAreIncompatible", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// arg0 is typed object, so any value is accepted and string.Format renders it through its
        /// ToString or IFormattable implementation. A value type such as an enum is boxed, and an
        /// enum shows its member name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F7EA93F6", "F7EA93F6", "Plugins", "ValidationIssue", "ObjectiveAndBillingEventAreIncompatible")]
        public static ValidationIssue ObjectiveAndBillingEventAreIncompatible(object arg0)
        {
            // Formatting happens before the issue is created, so a bad template throws before any
            // ValidationIssue exists and nothing half-built is returned.
            var message = string.Format(Globalization.ValidationIssue.ObjectiveAndBillingEventAreIncompatible, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F7EA93F6",
                ResourceKey = "ObjectiveAndBillingEventAreIncompatible",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0 as Message, so the two
                // messages differ only in their template wording, never in the inserted value.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ObjectiveAndBillingEventAreIncompatible", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Same one-argument pattern as the two factories above, each with its own code and key.
        /// The three are separate issues and are told apart only by those strings.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B403D0DB", "B403D0DB", "Plugins", "ValidationIssue", "ObjectiveAndOptimizationGoalAreIncompatible")]
        public static ValidationIssue ObjectiveAndOptimizationGoalAreIncompatible(object arg0)
        {
            var message = string.Format(Globalization.ValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B403D0DB",
                ResourceKey = "ObjectiveAndOptimizationGoalAreIncompatible",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ObjectiveAndOptimizationGoalAreIncompatible", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless again: Message is the raw resource text, and InvariantMessage, when
        /// filled, is the raw invariant text with no placeholders replaced.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2EBC584D", "2EBC584D", "Plugins", "ValidationIssue", "OfferActivityContainsFacebookLikeButtonNotSupportedSettings")]
        public static ValidationIssue OfferActivityContainsFacebookLikeButtonNotSupportedSettings()
        {
            var message = Globalization.ValidationIssue.OfferActivityContainsFacebookLikeButtonNotSupportedSettings;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2EBC584D",
                ResourceKey = "OfferActivityContainsFacebookLikeButtonNotSupportedSettings",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OfferActivityContainsFacebookLikeButtonNotSupportedSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Follows the same create-then-maybe-add-invariant order. InvariantMessage is set after
        /// the initializer because it is needed only in the non-invariant branch.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-531671EC", "531671EC", "Plugins", "ValidationIssue", "OfferActivityIsConfiguredWithAMismatchedChannel")]
        public static ValidationIssue OfferActivityIsConfiguredWithAMismatchedChannel()
        {
            var message = Globalization.ValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-531671EC",
                ResourceKey = "OfferActivityIsConfiguredWithAMismatchedChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OfferActivityIsConfiguredWithAMismatchedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// arg0 is not expanded. A collection passed here is rendered through its ToString, which
        /// for List&lt;T&gt; is the type name, so a caller must join the duplicate values into one
        /// string first.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D87E8993", "D87E8993", "Plugins", "ValidationIssue", "OfferContainsDuplicateAttributes")]
        public static ValidationIssue OfferContainsDuplicateAttributes(object arg0)
        {
            // Whatever arg0 renders to is placed into the message text unchanged; nothing is
            // escaped or trimmed.
            var message = string.Format(Globalization.ValidationIssue.OfferContainsDuplicateAttributes, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D87E8993",
                ResourceKey = "OfferContainsDuplicateAttributes",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OfferContainsDuplicateAttributes", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// This factory takes two arguments, filling {0} with arg0 and {1} with arg1. For example,
        /// arg0 = "Title" and arg1 = "%" fill the template's first and second placeholders in that
        /// order; swapping them swaps their places in the text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-14BB912D", "14BB912D", "Plugins", "ValidationIssue", "OfferTitleCannotContain")]
        public static ValidationIssue OfferTitleCannotContain(object arg0, object arg1)
        {
            // A template holding {2} or higher throws FormatException, since only two arguments
            // are supplied.
            var message = string.Format(Globalization.ValidationIssue.OfferTitleCannotContain, arg0, arg1);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-14BB912D",
                ResourceKey = "OfferTitleCannotContain",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both arguments are passed again in the same order, so the invariant text shows
                // the same two values in the positions its own template gives them.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OfferTitleCannotContain", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory; the returned issue is identified by its code and ResourceKey, not
        /// by its message, which changes with culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-446BA59D", "446BA59D", "Plugins", "ValidationIssue", "OfflineEventIsNotSupportedAsDataConnector")]
        public static ValidationIssue OfflineEventIsNotSupportedAsDataConnector()
        {
            var message = Globalization.ValidationIssue.OfflineEventIsNotSupportedAsDataConnector;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-446BA59D",
                ResourceKey = "OfflineEventIsNotSupportedAsDataConnector",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OfflineEventIsNotSupportedAsDataConnector", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// The resource key, property and method share one name exactly as written, so a rename has
        /// to be made in the attribute, the property access, ResourceKey and the GetString key
        /// together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-83CB8135", "83CB8135", "Plugins", "ValidationIssue", "OneOreMoreWordExclusionIsNotConfiguredWithValue")]
        public static ValidationIssue OneOreMoreWordExclusionIsNotConfiguredWithValue()
        {
            var message = Globalization.ValidationIssue.OneOreMoreWordExclusionIsNotConfiguredWithValue;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-83CB8135",
                ResourceKey = "OneOreMoreWordExclusionIsNotConfiguredWithValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OneOreMoreWordExclusionIsNotConfiguredWithValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Its name differs from the factory at the code ending 352EE010 by only a few words, but
        /// the two have different codes and keys and resolve to different resource entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-41F14E07", "41F14E07", "Plugins", "ValidationIssue", "OneOrMoreOfAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel")]
        public static ValidationIssue OneOrMoreOfAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel()
        {
            var message = Globalization.ValidationIssue.OneOrMoreOfAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-41F14E07",
                ResourceKey = "OneOrMoreOfAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OneOrMoreOfAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Same parameterless flow. It reports a condition only and carries no detail about which
        /// query attribute triggered it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B02B9A7B", "B02B9A7B", "Plugins", "ValidationIssue", "OneOrMoreOfQueryAttributesHasNoAttributeAssigned")]
        public static ValidationIssue OneOrMoreOfQueryAttributesHasNoAttributeAssigned()
        {
            var message = Globalization.ValidationIssue.OneOrMoreOfQueryAttributesHasNoAttributeAssigned;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B02B9A7B",
                ResourceKey = "OneOrMoreOfQueryAttributesHasNoAttributeAssigned",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OneOrMoreOfQueryAttributesHasNoAttributeAssigned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// The four-line body differs from its neighbours only in the resource name and code.
        /// Copying one factory to make another needs every one of those strings replaced, or two
        /// issues will share a code or key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BC36F4D0", "BC36F4D0", "Plugins", "ValidationIssue", "OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition()
        {
            var message = Globalization.ValidationIssue.OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BC36F4D0",
                ResourceKey = "OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OneOrMoreOfQueryAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory; the long key has to match the resource entry character for
        /// character, or the invariant lookup yields null.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-761162BE", "761162BE", "Plugins", "ValidationIssue", "OneOrMoreOfQueryAttributesSpecifiedHasDataTypeThatIsNotSupportedOrDoesNotGenerateValues")]
        public static ValidationIssue OneOrMoreOfQueryAttributesSpecifiedHasDataTypeThatIsNotSupportedOrDoesNotGenerateValues()
        {
            var message = Globalization.ValidationIssue.OneOrMoreOfQueryAttributesSpecifiedHasDataTypeThatIsNotSupportedOrDoesNotGenerateValues;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-761162BE",
                ResourceKey = "OneOrMoreOfQueryAttributesSpecifiedHasDataTypeThatIsNotSupportedOrDoesNotGenerateValues",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OneOrMoreOfQueryAttributesSpecifiedHasDataTypeThatIsNotSupportedOrDoesNotGenerateValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Its key and code differ from the factory at the code ending 41F14E07, so callers must
        /// pick the one that matches the check they ran.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-352EE010", "352EE010", "Plugins", "ValidationIssue", "OneOrMoreOfTheQueryAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel")]
        public static ValidationIssue OneOrMoreOfTheQueryAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel()
        {
            var message = Globalization.ValidationIssue.OneOrMoreOfTheQueryAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-352EE010",
                ResourceKey = "OneOrMoreOfTheQueryAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OneOrMoreOfTheQueryAttributesSpecifiedIsFromDifferentDatabaseToResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Same parameterless pattern under its own code. Message and InvariantMessage are read
        /// from the same key, so they are translations of one entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4ACFB198", "4ACFB198", "Plugins", "ValidationIssue", "OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition()
        {
            var message = Globalization.ValidationIssue.OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4ACFB198",
                ResourceKey = "OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OneOrMoreOfTheRowColumnOrHiddenAttributesSpecifiedDoesNotBelongToTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory; the issue does not say which query field failed, so callers
        /// wanting that detail have to report it separately.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CE856959", "CE856959", "Plugins", "ValidationIssue", "OneOrMoreQueryFieldsHaveEitherNoDisplayNameOrNoQueryFieldName")]
        public static ValidationIssue OneOrMoreQueryFieldsHaveEitherNoDisplayNameOrNoQueryFieldName()
        {
            var message = Globalization.ValidationIssue.OneOrMoreQueryFieldsHaveEitherNoDisplayNameOrNoQueryFieldName;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CE856959",
                ResourceKey = "OneOrMoreQueryFieldsHaveEitherNoDisplayNameOrNoQueryFieldName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OneOrMoreQueryFieldsHaveEitherNoDisplayNameOrNoQueryFieldName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Takes one argument placed into the template's {0}. A null arg0 gives empty text at that
        /// spot in both messages rather than an exception.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B84197C", "B84197C", "Plugins", "ValidationIssue", "OnlyAcceptMappingEitherTypeAttributeColumnAttributeParameter")]
        public static ValidationIssue OnlyAcceptMappingEitherTypeAttributeColumnAttributeParameter(object arg0)
        {
            var message = string.Format(Globalization.ValidationIssue.OnlyAcceptMappingEitherTypeAttributeColumnAttributeParameter, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B84197C",
                ResourceKey = "OnlyAcceptMappingEitherTypeAttributeColumnAttributeParameter",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OnlyAcceptMappingEitherTypeAttributeColumnAttributeParameter", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Nothing here counts or limits anything: the caller decides when the issue applies and
        /// supplies arg0, which is only inserted into the text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1380F140", "1380F140", "Plugins", "ValidationIssue", "OnlyAMaximumOf20IdentitiesAreAllowed")]
        public static ValidationIssue OnlyAMaximumOf20IdentitiesAreAllowed(object arg0)
        {
            var message = string.Format(Globalization.ValidationIssue.OnlyAMaximumOf20IdentitiesAreAllowed, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1380F140",
                ResourceKey = "OnlyAMaximumOf20IdentitiesAreAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OnlyAMaximumOf20IdentitiesAreAllowed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Same one-argument pattern. arg0 is formatted with the current culture in both texts, so
        /// a number such as 1000 may gain a culture-specific group separator.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-49485E6E", "49485E6E", "Plugins", "ValidationIssue", "OnlyAMaximumOf5TagsAreAllowed")]
        public static ValidationIssue OnlyAMaximumOf5TagsAreAllowed(object arg0)
        {
            var message = string.Format(Globalization.ValidationIssue.OnlyAMaximumOf5TagsAreAllowed, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-49485E6E",
                ResourceKey = "OnlyAMaximumOf5TagsAreAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OnlyAMaximumOf5TagsAreAllowed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Like the other one-argument factories, both format calls receive arg0 unchanged, and any
        /// exception from ToString on it surfaces from this method.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-85E91B1", "85E91B1", "Plugins", "ValidationIssue", "OnlyAMaximumOfTenImagesAreAllowed")]
        public static ValidationIssue OnlyAMaximumOfTenImagesAreAllowed(object arg0)
        {
            var message = string.Format(Globalization.ValidationIssue.OnlyAMaximumOfTenImagesAreAllowed, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-85E91B1",
                ResourceKey = "OnlyAMaximumOfTenImagesAreAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OnlyAMaximumOfTenImagesAreAllowed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless; the returned issue has InvariantMessage set only when the resource
        /// class's Culture is not reported as invariant, as in the other factories here.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-667E3890", "667E3890", "Plugins", "ValidationIssue", "OnlyDatabaseColumnAndSQLExpressionAttributesCanBeUsedInAWordCloud")]
        public static ValidationIssue OnlyDatabaseColumnAndSQLExpressionAttributesCanBeUsedInAWordCloud()
        {
            var message = Globalization.ValidationIssue.OnlyDatabaseColumnAndSQLExpressionAttributesCanBeUsedInAWordCloud;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-667E3890",
                ResourceKey = "OnlyDatabaseColumnAndSQLExpressionAttributesCanBeUsedInAWordCloud",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OnlyDatabaseColumnAndSQLExpressionAttributesCanBeUsedInAWordCloud", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
    }
}
