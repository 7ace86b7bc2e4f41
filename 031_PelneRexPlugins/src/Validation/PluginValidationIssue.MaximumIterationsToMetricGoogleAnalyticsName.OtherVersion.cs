/*
 * Builds ValidationIssue objects for plugin settings checks, with one static factory per rule.
 * Each factory reads the rule's text from the Globalization.ValidationIssue resources and fills
 * any placeholders from its arguments with String.Format. It then wraps the text in a new issue
 * together with a fixed code and the group, file and key that locate the text. When the resource
 * culture does not pass the IsInvariantUICulture check, the factory also stores a copy of the text
 * read through the ResourceManager for the invariant culture. The factories share no state, and
 * every call builds a new issue.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;
namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Has no fields or setup, so the factories can be called in any order. The
    /// ValidationIssueDisplay attribute on each factory repeats the code, group, file and key that
    /// the factory writes into its issue, so the attribute and the method body must be edited
    /// together.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// Maximum number of iterations should be number greater than zero.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9B912FD2", "9B912FD2", "Plugins", "ValidationIssue", "MaximumNumberOfIterationsShouldBeNumberGreaterThanZero")]
        public static ValidationIssue MaximumNumberOfIterationsShouldBeNumberGreaterThanZero()
        {
            // The resource property returns the text for the resource class's Culture, so this is
            // the text shown to the user. This rule's text has no placeholders and is used exactly
            // as read.
            var message = Globalization.ValidationIssue.MaximumNumberOfIterationsShouldBeNumberGreaterThanZero;
            // ValidationCode is "Plugins-ValidationIssue-" followed by the attribute's second
            // argument. ResourceKey must stay identical to the property read above and to the key
            // passed to GetString below, because these are plain strings and nothing checks that
            // they agree.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9B912FD2",
                ResourceKey = "MaximumNumberOfIterationsShouldBeNumberGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // When the check reports an invariant UI culture, the localized text already is the
            // invariant text. The second lookup is then skipped and InvariantMessage is not
            // assigned here.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture makes the ResourceManager return the
                // neutral resource text, whatever the current culture. GetString returns null when
                // the key is absent, so a renamed key leaves InvariantMessage null without raising
                // an error.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfIterationsShouldBeNumberGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Message is set on every path, while InvariantMessage is assigned only on the
            // non-invariant branch.
            return issue;
        }

        /// <summary>
        /// Maximum number of iterations should be number less than 1,000,000.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D8717F18", "D8717F18", "Plugins", "ValidationIssue", "MaximumNumberOfIterationsShouldBeNumberLessThan1000000")]
        public static ValidationIssue MaximumNumberOfIterationsShouldBeNumberLessThan1000000()
        {
            // The bound of 1,000,000 exists only inside the resource text and the key name. This
            // factory takes no value and checks nothing, so the caller decides when the limit is
            // broken.
            var message = Globalization.ValidationIssue.MaximumNumberOfIterationsShouldBeNumberLessThan1000000;
            // The code suffix D8717F18 must match the attribute's second argument character for
            // character, because codes are compared as literal strings.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D8717F18",
                ResourceKey = "MaximumNumberOfIterationsShouldBeNumberLessThan1000000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // With a French UI culture, for example, Message carries the French text and
            // InvariantMessage the neutral one, so both versions are kept on the same issue.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfIterationsShouldBeNumberLessThan1000000", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new object is returned on each call, so changing one issue's properties does not
            // affect later calls.
            return issue;
        }

        /// <summary>
        /// Maximum number of photo rows should be between 1 and 10.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1D8FC48", "1D8FC48", "Plugins", "ValidationIssue", "MaximumNumberOfPhotoRowsShouldBeBetween1And10")]
        public static ValidationIssue MaximumNumberOfPhotoRowsShouldBeBetween1And10()
        {
            // The range 1 to 10 is fixed in the resource text, and no argument can change what the
            // message states.
            var message = Globalization.ValidationIssue.MaximumNumberOfPhotoRowsShouldBeBetween1And10;
            // The suffix 1D8FC48 is stored as written. Comparisons against it must use this exact
            // text and must not pad or reformat it.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1D8FC48",
                ResourceKey = "MaximumNumberOfPhotoRowsShouldBeBetween1And10",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The same culture check is repeated in every factory, so each issue is judged against
            // the resource culture current at the moment it is built.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfPhotoRowsShouldBeBetween1And10", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives the issue and decides whether and where to report it.
            return issue;
        }

        /// <summary>
        /// Maximum number of recipients per file must be set Between 10000 and 200000 .
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5C85FF23", "5C85FF23", "Plugins", "ValidationIssue", "MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000")]
        public static ValidationIssue MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000()
        {
            // The bounds 10000 and 200000 appear only in the resource text. The factory receives
            // no count, so the message cannot state the value that was actually entered.
            var message = Globalization.ValidationIssue.MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000;
            // The key is long because it spells out the text. It must still match the resource
            // property name exactly, or the invariant lookup below finds nothing.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5C85FF23",
                ResourceKey = "MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is skipped when the resource culture is invariant, because both
            // strings would then be the same.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Maximum number of subscribers should be a number greater than zero.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4401CF0", "4401CF0", "Plugins", "ValidationIssue", "MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero")]
        public static ValidationIssue MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero()
        {
            // The text is read on each call rather than cached, so a change to the resource
            // Culture between calls is reflected in later issues.
            var message = Globalization.ValidationIssue.MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero;
            // ResourceGroupName "Plugins" and ResourceFileName "ValidationIssue" are the same in
            // every factory here. Only ValidationCode and ResourceKey differ from rule to rule.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4401CF0",
                ResourceKey = "MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant lookup uses the same key as the property read, so Message and
            // InvariantMessage hold the same rule's text in two cultures.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Maximum recipients per message must be between 1000 10000 Only.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2962FB60", "2962FB60", "Plugins", "ValidationIssue", "MaximumRecipientsPerMessageMustBeBetween100010000Only")]
        public static ValidationIssue MaximumRecipientsPerMessageMustBeBetween100010000Only()
        {
            // Two separate factories cover recipients per message: this one for the 1000 to 10000
            // range, and the next for the 10 to 5000 range. The caller must pick the one that
            // matches the limit it checked.
            var message = Globalization.ValidationIssue.MaximumRecipientsPerMessageMustBeBetween100010000Only;
            // The code 2962FB60 identifies this range variant and differs from that of the 10 to
            // 5000 variant. Callers that match on codes can therefore tell the two apart.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2962FB60",
                ResourceKey = "MaximumRecipientsPerMessageMustBeBetween100010000Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The branch structure is the same as in the other factories, so only the key string
            // distinguishes this lookup.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaximumRecipientsPerMessageMustBeBetween100010000Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Maximum recipients per message must be between 10 5000 Only.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3E0DEF84", "3E0DEF84", "Plugins", "ValidationIssue", "MaximumRecipientsPerMessageMustBeBetween105000Only")]
        public static ValidationIssue MaximumRecipientsPerMessageMustBeBetween105000Only()
        {
            // This text states the 10 to 5000 range. Keeping it apart from the 1000 to 10000 text
            // lets each range have its own translation and code.
            var message = Globalization.ValidationIssue.MaximumRecipientsPerMessageMustBeBetween105000Only;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3E0DEF84",
                ResourceKey = "MaximumRecipientsPerMessageMustBeBetween105000Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // On a non-invariant culture the issue ends up with two texts. On an invariant culture
            // it has only the one in Message.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaximumRecipientsPerMessageMustBeBetween105000Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Max price must be between 1 and 10000 .
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3531059E", "3531059E", "Plugins", "ValidationIssue", "MaxPriceMustBeBetween1And10000")]
        public static ValidationIssue MaxPriceMustBeBetween1And10000()
        {
            // The price range 1 to 10000 is written into the text, and the factory takes no price,
            // so it cannot report the value that failed.
            var message = Globalization.ValidationIssue.MaxPriceMustBeBetween1And10000;
            // Each property set here is a literal, so the issue's identity does not depend on any
            // caller input.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3531059E",
                ResourceKey = "MaxPriceMustBeBetween1And10000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaxPriceMustBeBetween1And10000", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returning the issue unchanged leaves any further detail, such as which field failed,
            // to the caller.
            return issue;
        }

        /// <summary>
        /// Max retry attempts must be between 0 and {0}.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CB38AF3E", "CB38AF3E", "Plugins", "ValidationIssue", "MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts")]
        public static ValidationIssue MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts(object? arg0)
        {
            // With the summary's template and arg0 = 5, this gives "Max retry attempts must be
            // between 0 and 5." A null arg0 is written as an empty string, which gives "between 0
            // and .". String.Format throws FormatException if the template holds a placeholder
            // index that no argument covers.
            var message = global::System.String.Format(Globalization.ValidationIssue.MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts, arg0);
            // The key keeps the same name whatever upper limit arg0 supplies, so translations must
            // place that limit through the {0} placeholder.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CB38AF3E",
                ResourceKey = "MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template. Format is called without
                // a format provider, so a numeric or date argument is rendered with the current
                // culture's conventions in both strings.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// &apos;Max send batch size&apos; property is required for &apos;Marketing&apos; type Email offers.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9BF474D5", "9BF474D5", "Plugins", "ValidationIssue", "MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers")]
        public static ValidationIssue MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers()
        {
            // This text has no placeholders. The offer type and the property named in the message
            // are fixed in the resource text.
            var message = Globalization.ValidationIssue.MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers;
            // ResourceKey here matches the resource property name word for word, so the lookup by
            // key and the property read return the same entry.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9BF474D5",
                ResourceKey = "MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // On a non-invariant culture the invariant lookup runs once more for the same key,
            // costing one extra resource read per issue.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// May not be able to determine the age range if year of birth is not in correct format.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-78F0FA33", "78F0FA33", "Plugins", "ValidationIssue", "MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat")]
        public static ValidationIssue MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat()
        {
            // The text reads as a warning about age range and year of birth. The factory itself
            // makes no date check and takes no year.
            var message = Globalization.ValidationIssue.MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat;
            // The code 78F0FA33 is the only link between this issue and its attribute. Consumers
            // that filter by code see this rule only under this string.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-78F0FA33",
                ResourceKey = "MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The culture check and the invariant lookup behave here as in the other factories,
            // with only the key string changed.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Message content must be no more than {0} characters in length.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5A0336E7", "5A0336E7", "Plugins", "ValidationIssue", "MessageContentMustBeNoMoreThan160CharactersInLength")]
        public static ValidationIssue MessageContentMustBeNoMoreThan160CharactersInLength(object? arg0)
        {
            // arg0 supplies the limit shown in the text. With the summary's template and arg0 =
            // 160, this gives "Message content must be no more than 160 characters in length." The
            // 160 in the key name is fixed, while the printed number comes from the argument.
            var message = global::System.String.Format(Globalization.ValidationIssue.MessageContentMustBeNoMoreThan160CharactersInLength, arg0);
            // The key still names 160, so the resource text, not the key, determines what the user
            // reads.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5A0336E7",
                ResourceKey = "MessageContentMustBeNoMoreThan160CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same argument fills the invariant template, so both strings name the same
                // limit.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MessageContentMustBeNoMoreThan160CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Message ({0} characters) exceeds {1} characters maximum.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F733345C", "F733345C", "Plugins", "ValidationIssue", "MessageExceedsMaxCharacters")]
        public static ValidationIssue MessageExceedsMaxCharacters(object? arg0)
        {
            var message = global::System.String.Format(Globalization.ValidationIssue.MessageExceedsMaxCharacters, arg0);
            // ResourceKey here is a short name rather than the full text, but it must still equal
            // the property read above and the GetString key below.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F733345C",
                ResourceKey = "MessageExceedsMaxCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is built only when the resource culture is not invariant, as in
            // every other factory.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MessageExceedsMaxCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The returned issue holds whatever text String.Format produced from the argument
            // given.
            return issue;
        }

        /// <summary>
        /// Message ({0} characters) exceeds {1} maximum.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A039E38", "A039E38", "Plugins", "ValidationIssue", "MessageExceedsMaxLength")]
        public static ValidationIssue MessageExceedsMaxLength(object? arg0, object? arg1)
        {
            // Argument order matters: per the summary's template, arg0 is the actual length and
            // arg1 the maximum. With arg0 = 175 and arg1 = 160, this gives "Message (175
            // characters) exceeds 160 maximum."; swapping the two arguments would print the limit
            // as the length.
            var message = global::System.String.Format(Globalization.ValidationIssue.MessageExceedsMaxLength, arg0, arg1);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A039E38",
                ResourceKey = "MessageExceedsMaxLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both arguments are passed again in the same order, so a translation may reorder
                // {0} and {1} within its text without changing the call.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MessageExceedsMaxLength", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return issue;
        }

        /// <summary>
        /// Message must be no more than 2000 characters.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D80F780E", "D80F780E", "Plugins", "ValidationIssue", "MessageMustBeNoMoreThan2000Characters")]
        public static ValidationIssue MessageMustBeNoMoreThan2000Characters(object? arg0)
        {
            var message = global::System.String.Format(Globalization.ValidationIssue.MessageMustBeNoMoreThan2000Characters, arg0);
            // The code D80F780E and the key are literals. Only Message depends on the argument.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D80F780E",
                ResourceKey = "MessageMustBeNoMoreThan2000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant text is formatted with the same arguments as Message, so the two
            // strings differ only by culture.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MessageMustBeNoMoreThan2000Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Meta tag &apos;{0}&apos; used more than once.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-80A4B42D", "80A4B42D", "Plugins", "ValidationIssue", "MetaTagUsedMoreThanOnce")]
        public static ValidationIssue MetaTagUsedMoreThanOnce(object? arg0)
        {
            // arg0 is the tag name placed inside the quotes. With arg0 = "keywords", this gives
            // "Meta tag 'keywords' used more than once." The duplicate itself is found by the
            // caller, not here.
            var message = global::System.String.Format(Globalization.ValidationIssue.MetaTagUsedMoreThanOnce, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-80A4B42D",
                ResourceKey = "MetaTagUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The tag name is inserted as given, so the invariant text repeats it even when
                // the localized text translates the surrounding words.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetaTagUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Meta Tag &apos;{0}&apos; value must be alphanumeric characters.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-291C68D5", "291C68D5", "Plugins", "ValidationIssue", "MetaTagValueMustBeAlphanumericCharacters")]
        public static ValidationIssue MetaTagValueMustBeAlphanumericCharacters(object? arg0)
        {
            // arg0 names the offending tag. With arg0 = "author", this gives "Meta Tag 'author'
            // value must be alphanumeric characters." No character check happens in this factory.
            var message = global::System.String.Format(Globalization.ValidationIssue.MetaTagValueMustBeAlphanumericCharacters, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-291C68D5",
                ResourceKey = "MetaTagValueMustBeAlphanumericCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A null tag name becomes an empty string, so both strings would show '' in place
                // of the name.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetaTagValueMustBeAlphanumericCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Metric &apos;{0}&apos;: Google Analytics name should be no more than 100 characters in length.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B937A7D1", "B937A7D1", "Plugins", "ValidationIssue", "MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength(object? arg0)
        {
            // arg0 is the metric's label that precedes the colon. With arg0 = "Sessions", this
            // gives "Metric 'Sessions': Google Analytics name should be no more than 100
            // characters in length." The limit of 100 is fixed in the text.
            var message = global::System.String.Format(Globalization.ValidationIssue.MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B937A7D1",
                ResourceKey = "MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The metric label is placed in the invariant text unchanged, so the issue stays
                // tied to the same metric in both languages.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Metric &apos;{0}&apos;: Google Analytics name should start with &apos;ga:&apos;.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C4EB8019", "C4EB8019", "Plugins", "ValidationIssue", "MetricGoogleAnalyticsNameShouldStartWithGa")]
        public static ValidationIssue MetricGoogleAnalyticsNameShouldStartWithGa(object? arg0)
        {
            // The text asks for the 'ga:' prefix, but the factory itself checks no prefix. It only
            // reports the metric label given in arg0.
            var message = global::System.String.Format(Globalization.ValidationIssue.MetricGoogleAnalyticsNameShouldStartWithGa, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C4EB8019",
                ResourceKey = "MetricGoogleAnalyticsNameShouldStartWithGa",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // As with the other metric messages, the invariant template receives the same
                // label in position {0}.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricGoogleAnalyticsNameShouldStartWithGa", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Metric &apos;{0}&apos;: Google Metric &apos;ga:visitors&apos; is not valid for use in context.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AFDD6DC5", "AFDD6DC5", "Plugins", "ValidationIssue", "MetricGoogleMetricGaVisitorsIsNotValidForUseInContext")]
        public static ValidationIssue MetricGoogleMetricGaVisitorsIsNotValidForUseInContext(object? arg0)
        {
            // The metric name 'ga:visitors' is fixed in the text, and arg0 only names the metric
            // being configured. With arg0 = "Visitors", this gives "Metric 'Visitors': Google
            // Metric 'ga:visitors' is not valid for use in context."
            var message = global::System.String.Format(Globalization.ValidationIssue.MetricGoogleMetricGaVisitorsIsNotValidForUseInContext, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AFDD6DC5",
                ResourceKey = "MetricGoogleMetricGaVisitorsIsNotValidForUseInContext",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The quoted 'ga:visitors' sits in the resource text itself, so translations must
                // keep it inside their template rather than take it from an argument.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricGoogleMetricGaVisitorsIsNotValidForUseInContext", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Metric &apos;{0}&apos;: Metric name should be no more than 100 characters in length.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1A909BDE", "1A909BDE", "Plugins", "ValidationIssue", "MetricMetricNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue MetricMetricNameShouldBeNoMoreThan100CharactersInLength(object? arg0)
        {
            // This covers the metric's own name, while a separate factory covers the Google
            // Analytics name. Both use the 100-character limit fixed in their texts.
            var message = global::System.String.Format(Globalization.ValidationIssue.MetricMetricNameShouldBeNoMoreThan100CharactersInLength, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1A909BDE",
                ResourceKey = "MetricMetricNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The formatted invariant text follows the same pattern as the localized one, with
                // only the culture of the template changed.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricMetricNameShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Metric name &apos;{0}&apos; is used more than once.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7F2165F7", "7F2165F7", "Plugins", "ValidationIssue", "MetricNameIsUsedMoreThanOnce")]
        public static ValidationIssue MetricNameIsUsedMoreThanOnce(object? arg0)
        {
            // arg0 is the repeated metric name. With arg0 = "Revenue", this gives "Metric name
            // 'Revenue' is used more than once." The caller detects the repeat and calls this once
            // per name it reports.
            var message = global::System.String.Format(Globalization.ValidationIssue.MetricNameIsUsedMoreThanOnce, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7F2165F7",
                ResourceKey = "MetricNameIsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricNameIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Metric &apos;{0}&apos;: Please provide descriptive name for the metric.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DEA8B528", "DEA8B528", "Plugins", "ValidationIssue", "MetricPleaseProvideDescriptiveNameForTheMetric")]
        public static ValidationIssue MetricPleaseProvideDescriptiveNameForTheMetric(object? arg0)
        {
            // arg0 is inserted as given; with an empty or null name, the quotes in "Metric ''"
            // stay empty. That is the case this message is meant to describe.
            var message = global::System.String.Format(Globalization.ValidationIssue.MetricPleaseProvideDescriptiveNameForTheMetric, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DEA8B528",
                ResourceKey = "MetricPleaseProvideDescriptiveNameForTheMetric",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricPleaseProvideDescriptiveNameForTheMetric", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Metric &apos;{0}&apos;: Please provide Google Analytics name for Metric (e.g. ga:visits).
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AE13087C", "AE13087C", "Plugins", "ValidationIssue", "MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits")]
        public static ValidationIssue MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits(object? arg0)
        {
            // The example 'ga:visits' is part of the resource text. arg0 only labels the metric
            // that lacks a Google Analytics name.
            var message = global::System.String.Format(Globalization.ValidationIssue.MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AE13087C",
                ResourceKey = "MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same metric label fills the invariant template, so the invariant text names
                // the same metric as the localized one.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The issue returned from this last factory has the same shape as all the others: a
            // literal code and resource location, plus one or two formatted texts.
            return issue;
        }

    }
}
