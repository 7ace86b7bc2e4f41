/*
 * Builds localized ValidationIssue objects for plugin validation failures, with one static factory
 * per message. Each factory reads its text from the Globalization.ValidationIssue resource class.
 * Factories that take arguments pass that text through string.Format, and the rest use it as is.
 * Each then fills a new ValidationIssue with a fixed code, resource key, file name and group name.
 * Only when the resource class's Culture does not pass IsInvariantUICulture does it look the same
 * key up again under CultureInfo.InvariantCulture to fill InvariantMessage. The factories share no
 * mutable state, need no call order, and every call returns a fresh object.
 */
using System.Text;
using PelneRex.Shared.Validation;
using PelneRex.Shared;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// This factory takes no arguments, so the resource text becomes Message unformatted and
        /// any braces in it pass through literally. The attribute and the initializer repeat the
        /// same code and key: the first attribute argument equals ValidationCode, the second is the
        /// code's suffix after "Plugins-ValidationIssue-", and the last equals ResourceKey. A
        /// change to one of them must be copied to the others.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6BBD5E26", "6BBD5E26", "Plugins", "ValidationIssue", "LongCodeShouldBeNoMoreThan100InLength")]
        public static ValidationIssue LongCodeShouldBeNoMoreThan100InLength()
        {
            // Message is read before the object is built so the initializer can use it. It comes
            // from the resource property, whose culture may differ from the invariant lookup made
            // further down.
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.LongCodeShouldBeNoMoreThan100InLength;
            // A new instance is created on each call, so a caller that changes a field on the
            // returned issue does not affect issues returned by later calls.
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-6BBD5E26",
            ResourceKey = "LongCodeShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            // The second lookup happens only when the resource culture is not reported as
            // invariant. Otherwise no second lookup is made and InvariantMessage keeps whatever
            // default ValidationIssue gives it.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key has no entry for the
                // invariant culture, and InvariantMessage is then null. No formatting follows in
                // this factory, so a missing entry does not throw here.
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LongCodeShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This follows the same path as the factory above and differs only in code F8297432 and
        /// its key. The key string appears three times: in the attribute, in ResourceKey and in the
        /// GetString call. All three must be renamed together, or InvariantMessage would come from
        /// a different resource entry than ResourceKey names.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F8297432", "F8297432", "Plugins", "ValidationIssue", "MarketingSendProfileShouldBeNoMoreThan100InLength")]
        public static ValidationIssue MarketingSendProfileShouldBeNoMoreThan100InLength()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MarketingSendProfileShouldBeNoMoreThan100InLength;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-F8297432",
            ResourceKey = "MarketingSendProfileShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MarketingSendProfileShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory takes one argument, which string.Format puts in place of {0} in the
        /// resource text using arg0's ToString. A null arg0 renders as an empty string instead of
        /// throwing, so a {0} placeholder then simply disappears from the message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-78ACBEA3", "78ACBEA3", "Plugins", "ValidationIssue", "MaxBidValueIsRequired")]
        public static ValidationIssue MaxBidValueIsRequired(object arg0)
        {
            // string.Format is called without a format provider, so arg0 is rendered with the
            // current culture. For example, a decimal 1234.5 can appear as "1234,5" under a
            // culture that uses a comma separator.
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxBidValueIsRequired, arg0);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-78ACBEA3",
            ResourceKey = "MaxBidValueIsRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant text gets the same arg0 and again has no format provider, so
                // numbers inside InvariantMessage follow the current culture too: 1234.5 may still
                // read "1234,5". If GetString returns null here, string.Format throws
                // ArgumentNullException. Every key used by an argument-taking factory therefore
                // needs an invariant resource entry whenever a non-invariant culture is active.
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxBidValueIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory passes only one argument, so a {1} or higher placeholder in either the
        /// localized or the invariant text makes string.Format throw FormatException. Translations
        /// of this key must stay limited to {0}.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5F96EDE3", "5F96EDE3", "Plugins", "ValidationIssue", "MaxBidValueMustBeLessThanOrEqualTheBudgetAmount")]
        public static ValidationIssue MaxBidValueMustBeLessThanOrEqualTheBudgetAmount(object arg0)
        {
            // The same arg0 object feeds both this call and the invariant one below, so the two
            // texts describe the same value even though they may be in different languages.
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxBidValueMustBeLessThanOrEqualTheBudgetAmount, arg0);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-5F96EDE3",
            ResourceKey = "MaxBidValueMustBeLessThanOrEqualTheBudgetAmount",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxBidValueMustBeLessThanOrEqualTheBudgetAmount", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory is parameterless and nothing is passed in, so any count shown in its
        /// message is fixed in the resource text. Changing the number the user sees means editing
        /// that text for every culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5D1D87F6", "5D1D87F6", "Plugins", "ValidationIssue", "MaxImportFileCountGreaterThanOrEqualTo10")]
        public static ValidationIssue MaxImportFileCountGreaterThanOrEqualTo10()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxImportFileCountGreaterThanOrEqualTo10;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-5D1D87F6",
            ResourceKey = "MaxImportFileCountGreaterThanOrEqualTo10",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxImportFileCountGreaterThanOrEqualTo10", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory and the one above both concern the import file count but carry different
        /// codes (5E0AAB87 and 5D1D87F6). Callers can tell the two conditions apart by
        /// ValidationCode, which stays the same across cultures while Message does not.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5E0AAB87", "5E0AAB87", "Plugins", "ValidationIssue", "MaxImportFileCountMustBeGreaterThanZero")]
        public static ValidationIssue MaxImportFileCountMustBeGreaterThanZero()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxImportFileCountMustBeGreaterThanZero;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-5E0AAB87",
            ResourceKey = "MaxImportFileCountMustBeGreaterThanZero",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxImportFileCountMustBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// Unlike the fixed-text factories around it, this one takes one argument. That argument is
        /// formatted into Message, and into InvariantMessage when the second lookup runs.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-65CE58BE", "65CE58BE", "Plugins", "ValidationIssue", "MaximumAgeMustBe65")]
        public static ValidationIssue MaximumAgeMustBe65(object arg0)
        {
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumAgeMustBe65, arg0);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-65CE58BE",
            ResourceKey = "MaximumAgeMustBe65",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumAgeMustBe65", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __Issue;
        }

        /// <summary>
        /// ResourceFileName "ValidationIssue" and ResourceGroupName "Plugins" are the same
        /// constants in every factory in this class. They match the fourth and third attribute
        /// arguments, so they must be changed in both places if either is renamed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5C3036A1", "5C3036A1", "Plugins", "ValidationIssue", "MaximumLengthOfTheDeliveryStateNameIs100Characters")]
        public static ValidationIssue MaximumLengthOfTheDeliveryStateNameIs100Characters()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumLengthOfTheDeliveryStateNameIs100Characters;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-5C3036A1",
            ResourceKey = "MaximumLengthOfTheDeliveryStateNameIs100Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumLengthOfTheDeliveryStateNameIs100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory is parameterless. When the resource culture is invariant it returns an
        /// issue whose InvariantMessage was never set by this method, so readers of that field
        /// should fall back to Message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CDFCDE6B", "CDFCDE6B", "Plugins", "ValidationIssue", "MaximumLengthOfTheImportFolderPathIs1000Characters")]
        public static ValidationIssue MaximumLengthOfTheImportFolderPathIs1000Characters()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumLengthOfTheImportFolderPathIs1000Characters;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-CDFCDE6B",
            ResourceKey = "MaximumLengthOfTheImportFolderPathIs1000Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumLengthOfTheImportFolderPathIs1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// Codes here are unique per key; this one is F909C62A. A new factory needs its own code,
        /// because two factories sharing a ValidationCode would produce issues that can only be
        /// told apart by ResourceKey or by culture-dependent text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F909C62A", "F909C62A", "Plugins", "ValidationIssue", "MaximumLengthOfTheImportJobRepositoryPathIs1000Characters")]
        public static ValidationIssue MaximumLengthOfTheImportJobRepositoryPathIs1000Characters()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumLengthOfTheImportJobRepositoryPathIs1000Characters;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-F909C62A",
            ResourceKey = "MaximumLengthOfTheImportJobRepositoryPathIs1000Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumLengthOfTheImportJobRepositoryPathIs1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory is parameterless and follows the same path: resource text, then a new
        /// issue, then an optional invariant lookup. It receives no field name or length, so the
        /// message cannot show the offending value.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-41A26EEE", "41A26EEE", "Plugins", "ValidationIssue", "MaximumLengthOfTheStateDatabaseFieldNameIs50Characters")]
        public static ValidationIssue MaximumLengthOfTheStateDatabaseFieldNameIs50Characters()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumLengthOfTheStateDatabaseFieldNameIs50Characters;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-41A26EEE",
            ResourceKey = "MaximumLengthOfTheStateDatabaseFieldNameIs50Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumLengthOfTheStateDatabaseFieldNameIs50Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory and the next one cover the two bounds on the iteration count. A caller
        /// checking a range picks one according to which bound failed. Neither takes the value that
        /// failed, so the user sees only the fixed text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9B912FD2", "9B912FD2", "Plugins", "ValidationIssue", "MaximumNumberOfIterationsShouldBeNumberGreaterThanZero")]
        public static ValidationIssue MaximumNumberOfIterationsShouldBeNumberGreaterThanZero()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumNumberOfIterationsShouldBeNumberGreaterThanZero;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-9B912FD2",
            ResourceKey = "MaximumNumberOfIterationsShouldBeNumberGreaterThanZero",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfIterationsShouldBeNumberGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory has the same shape as the one above, with its own code D8717F18 and key.
        /// Each of the two bounds gets a separate issue object, so both can be reported together if
        /// a caller adds both.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D8717F18", "D8717F18", "Plugins", "ValidationIssue", "MaximumNumberOfIterationsShouldBeNumberLessThan1000000")]
        public static ValidationIssue MaximumNumberOfIterationsShouldBeNumberLessThan1000000()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumNumberOfIterationsShouldBeNumberLessThan1000000;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-D8717F18",
            ResourceKey = "MaximumNumberOfIterationsShouldBeNumberLessThan1000000",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfIterationsShouldBeNumberLessThan1000000", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// The code 1D8FC48 has seven characters, unlike most codes here. It is used unchanged in
        /// the attribute and in ValidationCode, and padding it in only one of those places would
        /// break the match between them.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1D8FC48", "1D8FC48", "Plugins", "ValidationIssue", "MaximumNumberOfPhotoRowsShouldBeBetween1And10")]
        public static ValidationIssue MaximumNumberOfPhotoRowsShouldBeBetween1And10()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumNumberOfPhotoRowsShouldBeBetween1And10;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-1D8FC48",
            ResourceKey = "MaximumNumberOfPhotoRowsShouldBeBetween1And10",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfPhotoRowsShouldBeBetween1And10", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// The code 4401CF0 is also seven characters long and must be kept identical in the
        /// attribute and the initializer. Apart from that, this is the usual parameterless flow.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4401CF0", "4401CF0", "Plugins", "ValidationIssue", "MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero")]
        public static ValidationIssue MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-4401CF0",
            ResourceKey = "MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfSubscribersShouldBeANumberGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory and the next one have similar names but separate codes (2962FB60 and
        /// 3E0DEF84) and separate resource keys. Choosing the wrong factory yields a different code
        /// and text, not an error.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2962FB60", "2962FB60", "Plugins", "ValidationIssue", "MaximumRecipientsPerMessageMustBeBetween100010000Only")]
        public static ValidationIssue MaximumRecipientsPerMessageMustBeBetween100010000Only()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumRecipientsPerMessageMustBeBetween100010000Only;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-2962FB60",
            ResourceKey = "MaximumRecipientsPerMessageMustBeBetween100010000Only",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumRecipientsPerMessageMustBeBetween100010000Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory is parameterless, so no recipient count is injected. The figures in the
        /// message come only from the resource text for the active culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3E0DEF84", "3E0DEF84", "Plugins", "ValidationIssue", "MaximumRecipientsPerMessageMustBeBetween105000Only")]
        public static ValidationIssue MaximumRecipientsPerMessageMustBeBetween105000Only()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumRecipientsPerMessageMustBeBetween105000Only;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-3E0DEF84",
            ResourceKey = "MaximumRecipientsPerMessageMustBeBetween105000Only",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumRecipientsPerMessageMustBeBetween105000Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory is parameterless. The returned issue carries only the text, code and
        /// resource identifiers set below; the initializer sets no property name or other context.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9BF474D5", "9BF474D5", "Plugins", "ValidationIssue", "MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers")]
        public static ValidationIssue MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-9BF474D5",
            ResourceKey = "MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// Nothing in the initializer sets a severity or level; only the five listed properties are
        /// assigned. Any distinction between this advisory wording and the hard failures around it
        /// is not made by this factory.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-78F0FA33", "78F0FA33", "Plugins", "ValidationIssue", "MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat")]
        public static ValidationIssue MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat()
        {
            var __Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat;
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-78F0FA33",
            ResourceKey = "MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory takes one argument, formatted into the text through its ToString. An int
        /// 172 appears as "172", while a collection passed as arg0 renders as its type name, not
        /// its items.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5A0336E7", "5A0336E7", "Plugins", "ValidationIssue", "MessageContentMustBeNoMoreThan160CharactersInLength")]
        public static ValidationIssue MessageContentMustBeNoMoreThan160CharactersInLength(object arg0)
        {
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MessageContentMustBeNoMoreThan160CharactersInLength, arg0);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-5A0336E7",
            ResourceKey = "MessageContentMustBeNoMoreThan160CharactersInLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MessageContentMustBeNoMoreThan160CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory takes one argument and matches the previous factory in shape. Its text must
        /// use at most {0}, or string.Format throws FormatException in both the localized and the
        /// invariant branch.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F733345C", "F733345C", "Plugins", "ValidationIssue", "MessageExceedsMaxCharacters")]
        public static ValidationIssue MessageExceedsMaxCharacters(object arg0)
        {
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MessageExceedsMaxCharacters, arg0);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-F733345C",
            ResourceKey = "MessageExceedsMaxCharacters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MessageExceedsMaxCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __Issue;
        }

        /// <summary>
        /// This is the only two-argument factory here. arg0 fills {0} and arg1 fills {1}, so the
        /// order matters: with a text such as "{0} of {1}", passing 250 and 160 yields "250 of
        /// 160", and swapping them swaps the numbers in both Message and InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A039E38", "A039E38", "Plugins", "ValidationIssue", "MessageExceedsMaxLength")]
        public static ValidationIssue MessageExceedsMaxLength(object arg0, object arg1)
        {
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MessageExceedsMaxLength, arg0, arg1);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-A039E38",
            ResourceKey = "MessageExceedsMaxLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both arguments are passed again in the same order, so the invariant text lines
                // up with Message. A {2} placeholder in either text throws FormatException.
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MessageExceedsMaxLength", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory takes one argument. Formatting uses the current culture, so a large number
        /// passed as arg0 may be shown with that culture's group separators, for example "2,500" or
        /// "2.500".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D80F780E", "D80F780E", "Plugins", "ValidationIssue", "MessageMustBeNoMoreThan2000Characters")]
        public static ValidationIssue MessageMustBeNoMoreThan2000Characters(object arg0)
        {
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MessageMustBeNoMoreThan2000Characters, arg0);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-D80F780E",
            ResourceKey = "MessageMustBeNoMoreThan2000Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MessageMustBeNoMoreThan2000Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __Issue;
        }

        /// <summary>
        /// This factory accepts one value per issue. Reporting several repeated tags takes one call
        /// per tag or a pre-joined string as arg0, because a list passed directly would print as
        /// its type name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-80A4B42D", "80A4B42D", "Plugins", "ValidationIssue", "MetaTagUsedMoreThanOnce")]
        public static ValidationIssue MetaTagUsedMoreThanOnce(object arg0)
        {
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MetaTagUsedMoreThanOnce, arg0);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-80A4B42D",
            ResourceKey = "MetaTagUsedMoreThanOnce",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MetaTagUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __Issue;
        }

        /// <summary>
        /// This is the last factory and follows the same one-argument flow. A null arg0 yields an
        /// empty string where {0} stood, and the issue is still built and returned without an
        /// exception.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-291C68D5", "291C68D5", "Plugins", "ValidationIssue", "MetaTagValueMustBeAlphanumericCharacters")]
        public static ValidationIssue MetaTagValueMustBeAlphanumericCharacters(object arg0)
        {
            var __Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MetaTagValueMustBeAlphanumericCharacters, arg0);
            var __Issue = new ValidationIssue
            {
            Message = __Message,
            ValidationCode = "Plugins-ValidationIssue-291C68D5",
            ResourceKey = "MetaTagValueMustBeAlphanumericCharacters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                __Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MetaTagValueMustBeAlphanumericCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __Issue;
        }
    }
}
