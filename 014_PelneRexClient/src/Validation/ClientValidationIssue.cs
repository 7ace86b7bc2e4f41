using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Client.Validation
{
    /// <summary>
    /// ClientValidationIssue error structure.
    /// </summary>
    public static class ClientValidationIssue
    {
        /// <summary>
        /// InteractionMustBeApproved (ID 48B8DD59).
        /// <br />
        /// The interaction must be approved.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-48B8DD59", "48B8DD59", "Client", "ValidationIssue", "InteractionMustBeApproved")]
        public static ValidationIssue InteractionMustBeApproved()
        {
            // Message is read through the strongly typed property, so it follows the Culture
            // override on the resource class. When no override is set, ResourceManager falls back
            // to the current thread's UI culture.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.InteractionMustBeApproved;
            // ValidationCode must stay identical to the first argument of the
            // ValidationIssueDisplay attribute above. ResourceKey must stay identical to the
            // property name read for Message. If any of the three drift apart, the code, the
            // lookup key and the text no longer describe the same issue.
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-48B8DD59",
                ResourceKey = "InteractionMustBeApproved",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // InvariantMessage is only filled on this branch. When the check above passes, it
                // keeps whatever default the ValidationIssue type gives it, so readers must not
                // expect it to be set.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("InteractionMustBeApproved", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new instance is built on every call, so callers may change the returned issue
            // without affecting later calls.
            return issue;
        }

        /// <summary>
        /// MessageListMustBeApproved (ID F8905772).
        /// <br />
        /// The message list must be approved.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-F8905772", "F8905772", "Client", "ValidationIssue", "MessageListMustBeApproved")]
        public static ValidationIssue MessageListMustBeApproved()
        {
            // The text comes from the MessageListMustBeApproved resource entry, under the same
            // Culture rule as the other factory methods.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.MessageListMustBeApproved;
            // The code, key, file name and group name are string literals repeated from the
            // attribute. Renaming the method or the resource entry needs the same edit in all of
            // them.
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-F8905772",
                ResourceKey = "MessageListMustBeApproved",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key here is written as a literal rather than taken from the property, so it
                // must be renamed together with the resource entry.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MessageListMustBeApproved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// NoFileHasBeenSpecifiedWithFormat (ID 587E3CB0).
        /// <br />
        /// No {0} file has been specified.
        /// </summary>
        /// <param name="arg0">{0}</param>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-587E3CB0", "587E3CB0", "Client", "ValidationIssue", "NoFileHasBeenSpecifiedWithFormat")]
        public static ValidationIssue NoFileHasBeenSpecifiedWithFormat(object arg0)
        {
            // string.Format replaces {0} with arg0. A null arg0 becomes an empty string, so "No
            // {0} file has been specified." reads as "No  file has been specified.". If the
            // resource text is missing, string.Format throws ArgumentNullException. If a
            // translation uses a placeholder index above {0}, it throws FormatException.
            var message = string.Format(PelneRex.Client.Validation.Globalization.ValidationIssue.NoFileHasBeenSpecifiedWithFormat, arg0);
            // The filled-in text is stored in Message. The raw template is not kept, so consumers
            // that want to re-render the text only have ResourceKey and cannot recover arg0 from
            // the issue.
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-587E3CB0",
                ResourceKey = "NoFileHasBeenSpecifiedWithFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the second copy, so both texts name the same
                // file. An invariant template that lacks {0} silently drops the value, with no
                // exception.
                issue.InvariantMessage = string.Format(PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoFileHasBeenSpecifiedWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute (ID 5D3D82D2).
        /// <br />
        /// Please ensure the filter is from the same database from the chosen attribute.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-5D3D82D2", "5D3D82D2", "Client", "ValidationIssue", "PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute")]
        public static ValidationIssue PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute()
        {
            // This method takes no arguments. Its resource text must therefore contain no format
            // placeholders, because any braces would be shown literally.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute;
            // The key strings for this issue are long. They are compared as exact text, so a
            // one-letter typo here breaks the match with the resource entry while still compiling.
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-5D3D82D2",
                ResourceKey = "PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key is absent from every
                // resource set it searches. In that case InvariantMessage becomes null rather than
                // throwing.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute (ID 8F98DC05).
        /// <br />
        /// Please ensure the function attribute differs from the chosen attribute.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-8F98DC05", "8F98DC05", "Client", "ValidationIssue", "PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute")]
        public static ValidationIssue PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute()
        {
            // The function attribute and chosen attribute checks each have a separate code, so the
            // UI can tell "differs from" apart from "same database".
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-8F98DC05",
                ResourceKey = "PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This key must match the property name read for Message two steps above.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute (ID 86CCC69E).
        /// <br />
        /// Please ensure the function attribute is from the same database from the chosen attribute.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-86CCC69E", "86CCC69E", "Client", "ValidationIssue", "PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute")]
        public static ValidationIssue PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute()
        {
            // Like the other parameterless issues, Message holds the resource text exactly as
            // stored, with no formatting pass.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-86CCC69E",
                ResourceKey = "PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute (ID 6DEBA847).
        /// <br />
        /// Please ensure the heatmap attribute differs from the chosen attribute.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-6DEBA847", "6DEBA847", "Client", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute")]
        public static ValidationIssue PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute()
        {
            // There are four heatmap issues: differs from the attribute, differs from the function
            // attribute, and the two same-database variants. Each has its own code and key and
            // must not share one.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-6DEBA847",
                ResourceKey = "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute (ID 90B408AD).
        /// <br />
        /// Please ensure the heatmap attribute differs from the chosen function attribute.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-90B408AD", "90B408AD", "Client", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute")]
        public static ValidationIssue PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute()
        {
            // This method differs from the previous one only by the word Function in its key.
            // Swapping the two keys would show the wrong sentence under a valid code.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-90B408AD",
                ResourceKey = "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute (ID 5E639698).
        /// <br />
        /// Please ensure the heatmap attribute is from the same database from the chosen attribute.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-5E639698", "5E639698", "Client", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute")]
        public static ValidationIssue PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute()
        {
            // The validation code suffix is the same value as the second attribute argument,
            // written in upper case.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-5E639698",
                ResourceKey = "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute (ID 3EE64AC8).
        /// <br />
        /// Please ensure the heatmap attribute is from the same database from the chosen function attribute.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-3EE64AC8", "3EE64AC8", "Client", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute")]
        public static ValidationIssue PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute()
        {
            // This is the longest key in the set. It has to match the resource entry name
            // character for character.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-3EE64AC8",
                ResourceKey = "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule (ID 1C3F3732).
        /// <br />
        /// Please make sure every rule to chart has been assigned a selection rule.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-1C3F3732", "1C3F3732", "Client", "ValidationIssue", "PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule")]
        public static ValidationIssue PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule()
        {
            // This issue covers every rule in a chart setup in one message, so a single instance
            // is returned however many rules lack a selection rule.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-1C3F3732",
                ResourceKey = "PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseMakeSureEveryTaskHasAName (ID 2FD772BD).
        /// <br />
        /// Please make sure every task has a name.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-2FD772BD", "2FD772BD", "Client", "ValidationIssue", "PleaseMakeSureEveryTaskHasAName")]
        public static ValidationIssue PleaseMakeSureEveryTaskHasAName()
        {
            // One issue is raised for all unnamed tasks together. It does not say which task is
            // meant.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseMakeSureEveryTaskHasAName;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-2FD772BD",
                ResourceKey = "PleaseMakeSureEveryTaskHasAName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseMakeSureEveryTaskHasAName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseSelectAtLeastOneAggregation (ID 48DFDC4).
        /// <br />
        /// Please select at least one aggregation.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-48DFDC4", "48DFDC4", "Client", "ValidationIssue", "PleaseSelectAtLeastOneAggregation")]
        public static ValidationIssue PleaseSelectAtLeastOneAggregation()
        {
            // The ID here has seven characters while the others have eight. The code strings and
            // attribute arguments copy it exactly, so any lookup by code must use the same
            // seven-character form.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.PleaseSelectAtLeastOneAggregation;
            // ValidationCode repeats the seven-character ID from the attribute without padding,
            // and both must stay equal.
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-48DFDC4",
                ResourceKey = "PleaseSelectAtLeastOneAggregation",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAtLeastOneAggregation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// RulePlaceholderMustBeProvidedWithAValueWithFormat (ID 871F5683).
        /// <br />
        /// {0} must be provided with a value.
        /// </summary>
        /// <param name="arg0">{0}</param>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-871F5683", "871F5683", "Client", "ValidationIssue", "RulePlaceholderMustBeProvidedWithAValueWithFormat")]
        public static ValidationIssue RulePlaceholderMustBeProvidedWithAValueWithFormat(object arg0)
        {
            // arg0 fills {0} at the start of the sentence. For example, passing "Start date" gives
            // "Start date must be provided with a value.". A null arg0 leaves the sentence
            // starting with " must".
            var message = string.Format(PelneRex.Client.Validation.Globalization.ValidationIssue.RulePlaceholderMustBeProvidedWithAValueWithFormat, arg0);
            // Only the formatted text is stored. The placeholder value itself is not kept on the
            // issue.
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-871F5683",
                ResourceKey = "RulePlaceholderMustBeProvidedWithAValueWithFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into this copy, under the same FormatException and
                // ArgumentNullException rules as Message.
                issue.InvariantMessage = string.Format(PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RulePlaceholderMustBeProvidedWithAValueWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// UnnamedNoNameHasBeenSpecified (ID 1349B232).
        /// <br />
        /// Unnamed: No name has been specified.
        /// </summary>
        /// <returns>ValidationIssue</returns>
        [ValidationIssueDisplay("Client-ValidationIssue-1349B232", "1349B232", "Client", "ValidationIssue", "UnnamedNoNameHasBeenSpecified")]
        public static ValidationIssue UnnamedNoNameHasBeenSpecified()
        {
            // The text itself begins with "Unnamed:", so callers should not add their own prefix
            // to it.
            var message = PelneRex.Client.Validation.Globalization.ValidationIssue.UnnamedNoNameHasBeenSpecified;
            var issue = new ValidationIssue()
            {
                // add message to details
                Message = message,
                ValidationCode = "Client-ValidationIssue-1349B232",
                ResourceKey = "UnnamedNoNameHasBeenSpecified",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Client",
            };
            // add additional information to details if it should be localized
            if(!PelneRex.Client.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message.
                issue.InvariantMessage = PelneRex.Client.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UnnamedNoNameHasBeenSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
    }
}
