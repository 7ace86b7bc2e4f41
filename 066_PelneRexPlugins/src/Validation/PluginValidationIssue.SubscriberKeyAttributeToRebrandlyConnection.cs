/*
 * Builds ValidationIssue objects that describe validation failures, one static factory per
 * message, as another part of the PluginValidationIssue class. Each factory reads its text from
 * the Globalization.ValidationIssue resource class into Message, sets a fixed ValidationCode with
 * the resource key, file and group names, and returns the new issue. When IsInvariantUICulture
 * returns false for that resource class's Culture, the factory also reads the same key through the
 * ResourceManager with the invariant culture and stores the result in InvariantMessage. Factories
 * that take arg0 format it into both texts. Nothing here checks any input or keeps state between
 * calls, and Culture is read on every call, so changing it between two calls changes whether the
 * second issue carries InvariantMessage.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Each factory reads the localized text, builds the issue with fixed code and resource
        /// coordinates, then adds the second copy when the culture check fails. The five attribute
        /// arguments repeat the values set below: the full ValidationCode, its suffix after
        /// "Plugins-ValidationIssue-", then ResourceGroupName, ResourceFileName and ResourceKey.
        /// Edit both places together so they stay identical.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9BD8B47E", "9BD8B47E", "Plugins", "ValidationIssue", "SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter")]
        public static ValidationIssue SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter()
        {
            // Message is read before the culture check and is set on every path. Only
            // InvariantMessage depends on the check.
            var message = Globalization.ValidationIssue.SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter;
            // Each call builds a new instance, so a caller can change the returned issue without
            // affecting later calls.
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9BD8B47E",
                ResourceKey = "SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // InvariantMessage is set only when this check is false. On the other path it keeps
            // the default ValidationIssue gives it, so anything reading the issue must allow for
            // it being unset.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal must name the same resource as the property read for Message. A
                // mismatch gives two texts that say different things, and a typo gives null with
                // no error.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The issue is returned only after the optional InvariantMessage step. If that
            // resource lookup throws, the exception propagates and the caller gets no issue at
            // all, not an issue with only Message filled.
            return validationIssue;
        }
        /// <summary>
        /// ValidationCode is the stable identity of the issue. Renaming the method or the resource
        /// key leaves it unchanged, but editing the code string changes the identity the issue is
        /// reported under.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DC468DF2", "DC468DF2", "Plugins", "ValidationIssue", "SubscriberKeyWithAttributeNameIsFromAnAuxiliaryDatabaseAndSoCannotBeUsedAsASubscriberKey")]
        public static ValidationIssue SubscriberKeyWithAttributeNameIsFromAnAuxiliaryDatabaseAndSoCannotBeUsedAsASubscriberKey(object arg0)
        {
            // arg0 goes in as a single object, so a null arg0 shows as an empty string. If the
            // resource text has a placeholder above {0}, this line throws FormatException before
            // any issue is built.
            var message = string.Format(Globalization.ValidationIssue.SubscriberKeyWithAttributeNameIsFromAnAuxiliaryDatabaseAndSoCannotBeUsedAsASubscriberKey, arg0);
            // The full code here has 32 characters: the shared prefix "Plugins-ValidationIssue-"
            // has 24 and the suffix DC468DF2 adds 8. The six- and seven-character suffixes further
            // down give 30 and 31.
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DC468DF2",
                ResourceKey = "SubscriberKeyWithAttributeNameIsFromAnAuxiliaryDatabaseAndSoCannotBeUsedAsASubscriberKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // The check runs after Message is already formatted, so the culture at this moment
            // decides only whether the second formatting happens. On the true path arg0 is
            // formatted once.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString returns null when the key is not found, and string.Format then throws
                // ArgumentNullException. This formatted factory therefore fails outright on a
                // missing key, while the plain factories just leave InvariantMessage null.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("SubscriberKeyWithAttributeNameIsFromAnAuxiliaryDatabaseAndSoCannotBeUsedAsASubscriberKey", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }
        /// <summary>
        /// arg0 has the static type object, so both Format calls below bind to the single-argument
        /// overload. An object[] passed by a caller is not spread over {0} and {1}. It is printed
        /// whole into {0}, for example as "System.Object[]".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7F469343", "7F469343", "Plugins", "ValidationIssue", "SubscriptionGroupIsInvalid")]
        public static ValidationIssue SubscriptionGroupIsInvalid(object arg0)
        {
            // Both copies are formatted with the same arg0 and no format provider. The inserted
            // value reads the same in Message and InvariantMessage, and only the surrounding text
            // differs.
            var message = string.Format(Globalization.ValidationIssue.SubscriptionGroupIsInvalid, arg0);
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7F469343",
                ResourceKey = "SubscriptionGroupIsInvalid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // When this check is true, InvariantMessage keeps its default and only Message carries
            // the inserted arg0.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This lookup uses a string literal, while Message uses a property. If the
                // resource entry is renamed, the compiler flags a stale property name but not a
                // stale literal, and the literal then produces a runtime failure here instead.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("SubscriptionGroupIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }
        /// <summary>
        /// This suffix has six characters, not eight. The attribute and ValidationCode must both
        /// carry it exactly as written, without padding.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6A6A94", "6A6A94", "Plugins", "ValidationIssue", "SurveyTableNameContainsIllegalCharacters")]
        public static ValidationIssue SurveyTableNameContainsIllegalCharacters()
        {
            // Plain factories pass the resource text through without string.Format, so any braces
            // in it appear exactly as written. A "{0}" in this text would show literally rather
            // than cause an error.
            var message = Globalization.ValidationIssue.SurveyTableNameContainsIllegalCharacters;
            // With the six-character suffix 6A6A94, ValidationCode here is 30 characters long: 24
            // for the prefix plus 6. Code that compares or parses these codes cannot rely on a
            // fixed length.
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6A6A94",
                ResourceKey = "SurveyTableNameContainsIllegalCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture explicitly makes this lookup independent of
                // the thread's current UI culture, so the text stored here does not vary with the
                // user's language.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SurveyTableNameContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// The three survey table name factories carry the distinct codes 6A6A94, 498F59F4 and
        /// 11001C22, so a caller can report each rule a table name breaks under its own code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-498F59F4", "498F59F4", "Plugins", "ValidationIssue", "SurveyTableNameMustNotBeADatabaseReservedKeywords")]
        public static ValidationIssue SurveyTableNameMustNotBeADatabaseReservedKeywords()
        {
            var message = Globalization.ValidationIssue.SurveyTableNameMustNotBeADatabaseReservedKeywords;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-498F59F4",
                ResourceKey = "SurveyTableNameMustNotBeADatabaseReservedKeywords",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SurveyTableNameMustNotBeADatabaseReservedKeywords", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// Nothing here inspects a table name. The factory returns the same issue under code
        /// 11001C22 whatever name the caller examined, and the text alone tells the user which rule
        /// applies.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-11001C22", "11001C22", "Plugins", "ValidationIssue", "SurveyTableNameMustNotBeginWithNumbers")]
        public static ValidationIssue SurveyTableNameMustNotBeginWithNumbers()
        {
            var message = Globalization.ValidationIssue.SurveyTableNameMustNotBeginWithNumbers;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-11001C22",
                ResourceKey = "SurveyTableNameMustNotBeginWithNumbers",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SurveyTableNameMustNotBeginWithNumbers", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// arg0 is inserted as given. The attribute format itself is not examined here, only named
        /// in the text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8F95144D", "8F95144D", "Plugins", "ValidationIssue", "TableAssetAttributeFormatIsNotSupportedInMailchimp")]
        public static ValidationIssue TableAssetAttributeFormatIsNotSupportedInMailchimp(object arg0)
        {
            // Message is formatted before the issue object exists, so a format error here leaves
            // nothing built. The invariant copy is formatted later, after the object is created,
            // and a failure there still prevents the issue from being returned.
            var message = string.Format(Globalization.ValidationIssue.TableAssetAttributeFormatIsNotSupportedInMailchimp, arg0);
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8F95144D",
                ResourceKey = "TableAssetAttributeFormatIsNotSupportedInMailchimp",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Only the resource text is parsed for placeholders. If arg0 is a string that
                // holds braces, such as "{1}", it is inserted literally and raises no
                // FormatException.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("TableAssetAttributeFormatIsNotSupportedInMailchimp", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }
        /// <summary>
        /// arg0 is rendered through its ToString. A char array or list passed here shows as its
        /// type name, for example "System.Char[]", not as the characters, so callers must pass text
        /// they have already joined.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7E9E3347", "7E9E3347", "Plugins", "ValidationIssue", "TableNameCannotContainIllegalCharactersSuchAs")]
        public static ValidationIssue TableNameCannotContainIllegalCharactersSuchAs(object arg0)
        {
            // A null arg0 and an empty string arg0 both leave the {0} slot blank, so the resulting
            // text cannot tell the two apart.
            var message = string.Format(Globalization.ValidationIssue.TableNameCannotContainIllegalCharactersSuchAs, arg0);
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7E9E3347",
                ResourceKey = "TableNameCannotContainIllegalCharactersSuchAs",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // On this path arg0 is converted to text a second time. The two strings match in
                // the inserted part only if arg0 renders the same way on both calls.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("TableNameCannotContainIllegalCharactersSuchAs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }
        /// <summary>
        /// This suffix has seven characters. The attribute's second argument and the tail of
        /// ValidationCode must still match character for character.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1DE5A33", "1DE5A33", "Plugins", "ValidationIssue", "TagFieldShouldBeSetToAnAttributeBasedOnDatabaseColumn")]
        public static ValidationIssue TagFieldShouldBeSetToAnAttributeBasedOnDatabaseColumn()
        {
            // With the seven-character suffix 1DE5A33, ValidationCode is 31 characters: 24 for the
            // prefix plus 7. That is one shorter than codes with eight-character suffixes such as
            // CA659634 below.
            var message = Globalization.ValidationIssue.TagFieldShouldBeSetToAnAttributeBasedOnDatabaseColumn;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1DE5A33",
                ResourceKey = "TagFieldShouldBeSetToAnAttributeBasedOnDatabaseColumn",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TagFieldShouldBeSetToAnAttributeBasedOnDatabaseColumn", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-CA659634", "CA659634", "Plugins", "ValidationIssue", "TagFieldShouldContainStringValues")]
        public static ValidationIssue TagFieldShouldContainStringValues()
        {
            // No field name or value is passed in, so the text alone has to describe the tag field
            // problem. Every call yields the same Message for a given culture.
            var message = Globalization.ValidationIssue.TagFieldShouldContainStringValues;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CA659634",
                ResourceKey = "TagFieldShouldContainStringValues",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TagFieldShouldContainStringValues", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-500E8062", "500E8062", "Plugins", "ValidationIssue", "TailoredAudienceExportAttributeMappingIsMissing")]
        public static ValidationIssue TailoredAudienceExportAttributeMappingIsMissing()
        {
            // The factory takes no argument, so the issue cannot say which mapping is absent. Any
            // detail about the specific attribute has to be carried by the caller outside this
            // issue.
            var message = Globalization.ValidationIssue.TailoredAudienceExportAttributeMappingIsMissing;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-500E8062",
                ResourceKey = "TailoredAudienceExportAttributeMappingIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TailoredAudienceExportAttributeMappingIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// The range 100 to 10000 exists only in the resource text, and nothing here compares a
        /// value against it. A caller's bounds and this message have to be changed together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AD5173F6", "AD5173F6", "Plugins", "ValidationIssue", "TailoredAudienceListLimitMustBeBetween100And10000")]
        public static ValidationIssue TailoredAudienceListLimitMustBeBetween100And10000()
        {
            // This issue and the 25-to-10000 one below differ only in the lower bound written in
            // their texts and in their codes, AD5173F6 and 7DB13A. The caller chooses the one that
            // matches the bound it applied.
            var message = Globalization.ValidationIssue.TailoredAudienceListLimitMustBeBetween100And10000;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AD5173F6",
                ResourceKey = "TailoredAudienceListLimitMustBeBetween100And10000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TailoredAudienceListLimitMustBeBetween100And10000", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// This suffix has six characters and must be kept exactly as written in both the attribute
        /// and ValidationCode. The range 25 to 10000 appears only in the resource text, and this
        /// factory checks nothing.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7DB13A", "7DB13A", "Plugins", "ValidationIssue", "TailoredAudienceListLimitMustBeBetween25And10000")]
        public static ValidationIssue TailoredAudienceListLimitMustBeBetween25And10000()
        {
            var message = Globalization.ValidationIssue.TailoredAudienceListLimitMustBeBetween25And10000;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7DB13A",
                ResourceKey = "TailoredAudienceListLimitMustBeBetween25And10000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TailoredAudienceListLimitMustBeBetween25And10000", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// Unlike the two fixed-range factories above, this one formats arg0 into its text. The
        /// resource string must keep a {0} placeholder for the value to appear, and the upper bound
        /// stays fixed in the text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-54104C5A", "54104C5A", "Plugins", "ValidationIssue", "TailoredAudienceListLimitMustBeBetweenAnd10000WithArgs")]
        public static ValidationIssue TailoredAudienceListLimitMustBeBetweenAnd10000WithArgs(object arg0)
        {
            // Whatever arg0 holds takes the place of {0}, while 10000 stays fixed in the text. An
            // int 50 and the string "50" produce the same message, because the int is rendered
            // through ToString.
            var message = string.Format(Globalization.ValidationIssue.TailoredAudienceListLimitMustBeBetweenAnd10000WithArgs, arg0);
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-54104C5A",
                ResourceKey = "TailoredAudienceListLimitMustBeBetweenAnd10000WithArgs",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("TailoredAudienceListLimitMustBeBetweenAnd10000WithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-1B12FE3B", "1B12FE3B", "Plugins", "ValidationIssue", "TextMessageHasBeenProvided")]
        public static ValidationIssue TextMessageHasBeenProvided()
        {
            // Construction here matches the other plain factories even though the key describes
            // something that was supplied rather than a rule that failed. No field marks this
            // issue as different from the others.
            var message = Globalization.ValidationIssue.TextMessageHasBeenProvided;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1B12FE3B",
                ResourceKey = "TextMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TextMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// The 160 lives only in the message text and no length is measured here. Changing the
        /// limit a caller enforces does not update what users read.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4710AD6B", "4710AD6B", "Plugins", "ValidationIssue", "TextMessageMustBeNoMoreThan160CharactersInLength")]
        public static ValidationIssue TextMessageMustBeNoMoreThan160CharactersInLength()
        {
            var message = Globalization.ValidationIssue.TextMessageMustBeNoMoreThan160CharactersInLength;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4710AD6B",
                ResourceKey = "TextMessageMustBeNoMoreThan160CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TextMessageMustBeNoMoreThan160CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-98BCBB8D", "98BCBB8D", "Plugins", "ValidationIssue", "TextOnlyContentIsNotApplicableForUseOpenTrackPixel")]
        public static ValidationIssue TextOnlyContentIsNotApplicableForUseOpenTrackPixel()
        {
            var message = Globalization.ValidationIssue.TextOnlyContentIsNotApplicableForUseOpenTrackPixel;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-98BCBB8D",
                ResourceKey = "TextOnlyContentIsNotApplicableForUseOpenTrackPixel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TextOnlyContentIsNotApplicableForUseOpenTrackPixel", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// Whatever arg0 holds is what the message reports. The factory compares it to nothing, so
        /// the caller decides the limit and passes it in.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BBCB8A2B", "BBCB8A2B", "Plugins", "ValidationIssue", "TheAPIKeyCanBeNoMoreThanCharactersInLength")]
        public static ValidationIssue TheAPIKeyCanBeNoMoreThanCharactersInLength(object arg0)
        {
            // A numeric arg0 is rendered with the current culture, because this overload takes no
            // format provider. An int 1000 becomes "1000", with no group separator added, while a
            // double 1234.5 becomes "1234,5" under a culture that uses a decimal comma, and the
            // same in both copies.
            var message = string.Format(Globalization.ValidationIssue.TheAPIKeyCanBeNoMoreThanCharactersInLength, arg0);
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BBCB8A2B",
                ResourceKey = "TheAPIKeyCanBeNoMoreThanCharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("TheAPIKeyCanBeNoMoreThanCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-588B9A8A", "588B9A8A", "Plugins", "ValidationIssue", "TheAPIKeyLength")]
        public static ValidationIssue TheAPIKeyLength()
        {
            // Unlike TheAPIKeyCanBeNoMoreThanCharactersInLength above, this factory takes no
            // argument, so any limit it mentions is fixed in its resource text. The two issues
            // report under the separate codes BBCB8A2B and 588B9A8A.
            var message = Globalization.ValidationIssue.TheAPIKeyLength;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-588B9A8A",
                ResourceKey = "TheAPIKeyLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TheAPIKeyLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// Same shape as the API key factory. arg0 is formatted into both copies, and a missing {0}
        /// in the resource text silently drops it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B8321558", "B8321558", "Plugins", "ValidationIssue", "TheAPISecretCanBeNoMoreThanCharactersInLength")]
        public static ValidationIssue TheAPISecretCanBeNoMoreThanCharactersInLength(object arg0)
        {
            // Message and InvariantMessage are formatted from two different resource strings. If
            // only one of them contains {0}, arg0 appears in only that text and the other simply
            // lacks the value.
            var message = string.Format(Globalization.ValidationIssue.TheAPISecretCanBeNoMoreThanCharactersInLength, arg0);
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B8321558",
                ResourceKey = "TheAPISecretCanBeNoMoreThanCharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("TheAPISecretCanBeNoMoreThanCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-E4608ABC", "E4608ABC", "Plugins", "ValidationIssue", "TheAPIUrlLength")]
        public static ValidationIssue TheAPIUrlLength()
        {
            // Like TheAPIKeyLength, this factory takes no argument, so the length the message
            // reports comes only from the resource text.
            var message = Globalization.ValidationIssue.TheAPIUrlLength;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E4608ABC",
                ResourceKey = "TheAPIUrlLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TheAPIUrlLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-22A36CE1", "22A36CE1", "Plugins", "ValidationIssue", "TheChannelIsNotConfiguredToAllowKeywords")]
        public static ValidationIssue TheChannelIsNotConfiguredToAllowKeywords()
        {
            // No argument names the channel, so the issue reads the same for every channel a
            // caller rejects.
            var message = Globalization.ValidationIssue.TheChannelIsNotConfiguredToAllowKeywords;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-22A36CE1",
                ResourceKey = "TheChannelIsNotConfiguredToAllowKeywords",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TheChannelIsNotConfiguredToAllowKeywords", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        /// <summary>
        /// The limit of 100 lives only in the resource text. This factory reports it and checks no
        /// client id.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AECEECBC", "AECEECBC", "Plugins", "ValidationIssue", "TheClientIdShouldBeNoMoreThan100InLength")]
        public static ValidationIssue TheClientIdShouldBeNoMoreThan100InLength()
        {
            var message = Globalization.ValidationIssue.TheClientIdShouldBeNoMoreThan100InLength;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AECEECBC",
                ResourceKey = "TheClientIdShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TheClientIdShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-61C35421", "61C35421", "Plugins", "ValidationIssue", "TheConnectionToBitlyMustBeAuthorized")]
        public static ValidationIssue TheConnectionToBitlyMustBeAuthorized()
        {
            // No connection state is read here. The factory builds this issue whenever it is
            // called and leaves the decision entirely to the caller.
            var message = Globalization.ValidationIssue.TheConnectionToBitlyMustBeAuthorized;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-61C35421",
                ResourceKey = "TheConnectionToBitlyMustBeAuthorized",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TheConnectionToBitlyMustBeAuthorized", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-B207CD40", "B207CD40", "Plugins", "ValidationIssue", "TheConnectionToRebrandlyMustBeAuthorized")]
        public static ValidationIssue TheConnectionToRebrandlyMustBeAuthorized()
        {
            // Apart from the key and the code, this body matches
            // TheConnectionToBitlyMustBeAuthorized above. The separate codes B207CD40 and 61C35421
            // let a caller report which of the two connections is unauthorized.
            var message = Globalization.ValidationIssue.TheConnectionToRebrandlyMustBeAuthorized;
            var validationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B207CD40",
                ResourceKey = "TheConnectionToRebrandlyMustBeAuthorized",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("TheConnectionToRebrandlyMustBeAuthorized", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
    }
}
