/*
 * Builds ValidationIssue objects for configuration and data checks, with one static factory per
 * issue. Each factory fills Message from the matching entry of the
 * Validation.Globalization.ValidationIssue resource class, passing any arguments through
 * string.Format. It then stamps a fixed validation code, the resource key (the method's own name
 * through nameof), the resource file name and the group "Shared". When that resource class's
 * Culture fails IsInvariantUICulture, the same key is read again through ResourceManager in the
 * invariant culture and formatted with the same arguments into InvariantMessage. The factories
 * share only the resource class's static Culture and ResourceManager, read on every call, so no
 * call order is needed and each call returns a new instance.
 */
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Validation.Globalization;

namespace PelneRex.Shared.Validation
{
    public partial class ValidationIssue : IValidationIssue, IResource, IInvariantMessage
    {
        /// <summary>
        /// The attribute arguments mirror the initializer below. The first is the exact
        /// ValidationCode and the second is that code without its "Shared-ValidationIssue-" prefix,
        /// followed by the group, the file name and the key. Only the nameof values are checked by
        /// the compiler, so a code string edited in one place and not the other leaves the two out
        /// of step.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-9544A234", "9544A234", "Shared", nameof(ValidationIssue), nameof(DailyRecurrenceStartMinuteShouldBeBetween0And59))]
        public static ValidationIssue DailyRecurrenceStartMinuteShouldBeBetween0And59()
        {
            // Message takes the resource property's text with no string.Format call, so any brace
            // characters in that text reach the caller unchanged. A fresh instance is built on
            // every call, and nothing is cached between calls.
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DailyRecurrenceStartMinuteShouldBeBetween0And59,
                ValidationCode = "Shared-ValidationIssue-9544A234",
                ResourceKey = nameof(DailyRecurrenceStartMinuteShouldBeBetween0And59),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            // Culture is read on each call, so changing the resource class's Culture between two
            // calls changes which branch runs. When the check returns true, this method never
            // assigns InvariantMessage.
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This is looked up with the same name as ResourceKey, through
                // ResourceManager.GetString in the invariant culture. The key lives in nameof,
                // so renaming this method changes the key looked up and breaks the lookup unless
                // the resource entry is renamed too.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DailyRecurrenceStartMinuteShouldBeBetween0And59), System.Globalization.CultureInfo.InvariantCulture);
            }
            // InvariantMessage can be null here for two reasons: the branch was skipped, or
            // GetString found no invariant entry for the key, which makes it return null rather
            // than throw.
            return result;
        }
        /// <summary>
        /// The single object parameter fills the {0} placeholder of the resource text. Any value is
        /// accepted and rendered through its IFormattable or ToString implementation.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-E76F78C0", "E76F78C0", "Shared", nameof(ValidationIssue), nameof(DashboardPart0IsUsedMoreThanOnceInThisDashboard))]
        public static ValidationIssue DashboardPart0IsUsedMoreThanOnceInThisDashboard(object arg0)
        {
            // No format provider is passed, so arg0 is formatted with the thread's current
            // culture, and a null arg0 prints as an empty string. For example, a pattern of the
            // form "Part {0} repeated" with arg0 = "Sales" gives "Part Sales repeated".
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DashboardPart0IsUsedMoreThanOnceInThisDashboard, arg0),
                ValidationCode = "Shared-ValidationIssue-E76F78C0",
                ResourceKey = nameof(DashboardPart0IsUsedMoreThanOnceInThisDashboard),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant pattern gets the same arg0, so both messages name the same part.
                // If GetString returns null, string.Format throws ArgumentNullException, unlike
                // the argument-free factories, where a missing entry only leaves null. A pattern
                // that references {1} throws FormatException, because only one argument is
                // supplied.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DashboardPart0IsUsedMoreThanOnceInThisDashboard), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// No argument is taken, so the offending column name cannot appear in Message. Callers can
        /// tell this issue apart from the others only through its ValidationCode or ResourceKey.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-43B508B7", "43B508B7", "Shared", nameof(ValidationIssue), nameof(DatabaseColumnNameContainsIllegalCharacters))]
        public static ValidationIssue DatabaseColumnNameContainsIllegalCharacters()
        {
            // Validation.Globalization resolves against the enclosing PelneRex.Shared namespace to
            // the resource class with the same simple name. Written as plain ValidationIssue, it
            // would bind to this class instead, and the property lookup would fail to compile.
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseColumnNameContainsIllegalCharacters,
                ValidationCode = "Shared-ValidationIssue-43B508B7",
                ResourceKey = nameof(DatabaseColumnNameContainsIllegalCharacters),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseColumnNameContainsIllegalCharacters), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// The factory checks nothing and builds the issue unconditionally. Deciding that a count
        /// constraint can never be met happens wherever this method is called.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-AE1ACB39", "AE1ACB39", "Shared", nameof(ValidationIssue), nameof(DatabaseCountConstraintHasBeenConfiguredSoThatItCanNeverBeAchieved))]
        public static ValidationIssue DatabaseCountConstraintHasBeenConfiguredSoThatItCanNeverBeAchieved()
        {
            // ResourceKey and the resource property used for Message share one name. Renaming the
            // property in the resource class without renaming this method leaves ResourceKey
            // pointing at a key that no longer exists.
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseCountConstraintHasBeenConfiguredSoThatItCanNeverBeAchieved,
                ValidationCode = "Shared-ValidationIssue-AE1ACB39",
                ResourceKey = nameof(DatabaseCountConstraintHasBeenConfiguredSoThatItCanNeverBeAchieved),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseCountConstraintHasBeenConfiguredSoThatItCanNeverBeAchieved), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// This issue and the one above are separate codes with the same argument-free shape. Code
        /// that matches on ValidationCode must list both codes to catch either one.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-1B1DDAF7", "1B1DDAF7", "Shared", nameof(ValidationIssue), nameof(DatabaseCountConstraintHasNotBeenConfiguredCorrectly))]
        public static ValidationIssue DatabaseCountConstraintHasNotBeenConfiguredCorrectly()
        {
            // ResourceFileName is nameof(ValidationIssue), which yields the plain string
            // "ValidationIssue" whichever type the name binds to. That string is also the simple
            // name of the resource class read from.
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseCountConstraintHasNotBeenConfiguredCorrectly,
                ValidationCode = "Shared-ValidationIssue-1B1DDAF7",
                ResourceKey = nameof(DatabaseCountConstraintHasNotBeenConfiguredCorrectly),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseCountConstraintHasNotBeenConfiguredCorrectly), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// The bound named in the method is not enforced here. The factory only reports it, and
        /// checking the target count is done by the caller before calling.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-6E9087C9", "6E9087C9", "Shared", nameof(ValidationIssue), nameof(DatabaseCountConstraintMustHaveTargetCountGreaterThanOrEqualToZero))]
        public static ValidationIssue DatabaseCountConstraintMustHaveTargetCountGreaterThanOrEqualToZero()
        {
            // ResourceGroupName is the literal "Shared", the same value as the third attribute
            // argument and the middle segment of ValidationCode. All three change together if the
            // group is renamed.
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseCountConstraintMustHaveTargetCountGreaterThanOrEqualToZero,
                ValidationCode = "Shared-ValidationIssue-6E9087C9",
                ResourceKey = nameof(DatabaseCountConstraintMustHaveTargetCountGreaterThanOrEqualToZero),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseCountConstraintMustHaveTargetCountGreaterThanOrEqualToZero), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Two arguments fill {0} and {1} in the order given, so swapping them swaps them in both
        /// messages. If a pattern uses only {0}, string.Format ignores the extra argument without
        /// error.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-49F8948F", "49F8948F", "Shared", nameof(ValidationIssue), nameof(DatabaseDoesNotSupportJoins))]
        public static ValidationIssue DatabaseDoesNotSupportJoins(object arg0, object arg1)
        {
            // For example, a pattern "A {0} B {1}" with arguments "Sql" and "Orders" gives "A Sql
            // B Orders". Null arguments print as empty strings.
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DatabaseDoesNotSupportJoins, arg0, arg1),
                ValidationCode = "Shared-ValidationIssue-49F8948F",
                ResourceKey = nameof(DatabaseDoesNotSupportJoins),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same two arguments in the same order feed the invariant pattern, so the
                // localized and invariant texts describe the same pair of values.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseDoesNotSupportJoins), System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result;
        }
        /// <summary>
        /// No length is passed in, so Message cannot state the actual length that was found. The
        /// limit appears only in the fixed resource text.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-2BC4A83F", "2BC4A83F", "Shared", nameof(ValidationIssue), nameof(DatabaseIdentifierShouldBeNoMoreThan100CharactersInLength))]
        public static ValidationIssue DatabaseIdentifierShouldBeNoMoreThan100CharactersInLength()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseIdentifierShouldBeNoMoreThan100CharactersInLength,
                ValidationCode = "Shared-ValidationIssue-2BC4A83F",
                ResourceKey = nameof(DatabaseIdentifierShouldBeNoMoreThan100CharactersInLength),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseIdentifierShouldBeNoMoreThan100CharactersInLength), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Argument-free, like the other "is not configured" issues below. Each has its own code,
        /// so a caller that finds both the key and its column name missing can report both by
        /// calling each factory once.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-CFA94A94", "CFA94A94", "Shared", nameof(ValidationIssue), nameof(DatabaseKeyColumnNameIsNotConfigured))]
        public static ValidationIssue DatabaseKeyColumnNameIsNotConfigured()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseKeyColumnNameIsNotConfigured,
                ValidationCode = "Shared-ValidationIssue-CFA94A94",
                ResourceKey = nameof(DatabaseKeyColumnNameIsNotConfigured),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseKeyColumnNameIsNotConfigured), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Same limit as the identifier issue above but a separate code and key. Which of the two
        /// is reported depends only on which factory the caller invokes.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-18AB2898", "18AB2898", "Shared", nameof(ValidationIssue), nameof(DatabaseKeyColumnNameMustBeAMaximumOf100Characters))]
        public static ValidationIssue DatabaseKeyColumnNameMustBeAMaximumOf100Characters()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseKeyColumnNameMustBeAMaximumOf100Characters,
                ValidationCode = "Shared-ValidationIssue-18AB2898",
                ResourceKey = nameof(DatabaseKeyColumnNameMustBeAMaximumOf100Characters),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseKeyColumnNameMustBeAMaximumOf100Characters), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// arg0 fills the pattern's placeholder, with whatever key value the caller passes. A
        /// DateTime or number here is formatted by the current thread culture in both messages.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-3FEFD4E5", "3FEFD4E5", "Shared", nameof(ValidationIssue), nameof(DatabaseKeyDoesNotExistInDatabaseTable))]
        public static ValidationIssue DatabaseKeyDoesNotExistInDatabaseTable(object arg0)
        {
            // ValidationCode is a fixed string, so every issue built by this factory carries the
            // same code whatever arg0 is. Only Message and InvariantMessage vary between calls.
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DatabaseKeyDoesNotExistInDatabaseTable, arg0),
                ValidationCode = "Shared-ValidationIssue-3FEFD4E5",
                ResourceKey = nameof(DatabaseKeyDoesNotExistInDatabaseTable),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseKeyDoesNotExistInDatabaseTable), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// When the invariant branch runs, it performs a second resource lookup. The cost is one
        /// extra GetString per issue built while a non-invariant culture is set.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-138C2C09", "138C2C09", "Shared", nameof(ValidationIssue), nameof(DatabaseKeyIsNotConfigured))]
        public static ValidationIssue DatabaseKeyIsNotConfigured()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseKeyIsNotConfigured,
                ValidationCode = "Shared-ValidationIssue-138C2C09",
                ResourceKey = nameof(DatabaseKeyIsNotConfigured),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseKeyIsNotConfigured), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Unlike the key-column and identifier length issues, this one takes an argument, so the
        /// pattern can show the offending name. A 120-character name passed as arg0 is printed in
        /// full, not cut to the limit.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-DCAEF22D", "DCAEF22D", "Shared", nameof(ValidationIssue), nameof(DatabaseNameCannotExceed100CharactersInLength))]
        public static ValidationIssue DatabaseNameCannotExceed100CharactersInLength(object arg0)
        {
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DatabaseNameCannotExceed100CharactersInLength, arg0),
                ValidationCode = "Shared-ValidationIssue-DCAEF22D",
                ResourceKey = nameof(DatabaseNameCannotExceed100CharactersInLength),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseNameCannotExceed100CharactersInLength), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Argument-free: neither the provider nor the mode is passed in, so Message holds only the
        /// fixed resource text.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-F48A53E6", "F48A53E6", "Shared", nameof(ValidationIssue), nameof(DatabaseProviderIsNotCompatibleWithTheDatabaseMode))]
        public static ValidationIssue DatabaseProviderIsNotCompatibleWithTheDatabaseMode()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseProviderIsNotCompatibleWithTheDatabaseMode,
                ValidationCode = "Shared-ValidationIssue-F48A53E6",
                ResourceKey = nameof(DatabaseProviderIsNotCompatibleWithTheDatabaseMode),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseProviderIsNotCompatibleWithTheDatabaseMode), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Same one-argument shape as the database name issue, with its own code. A schema value
        /// passed as arg0 is inserted into both messages unchanged.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-7B7FE41F", "7B7FE41F", "Shared", nameof(ValidationIssue), nameof(DatabaseSchemaCannotExceed100CharactersInLength))]
        public static ValidationIssue DatabaseSchemaCannotExceed100CharactersInLength(object arg0)
        {
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DatabaseSchemaCannotExceed100CharactersInLength, arg0),
                ValidationCode = "Shared-ValidationIssue-7B7FE41F",
                ResourceKey = nameof(DatabaseSchemaCannotExceed100CharactersInLength),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseSchemaCannotExceed100CharactersInLength), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// arg0 is inserted as given, including the characters that made it illegal, so Message can
        /// contain those characters verbatim.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-4E1F53B9", "4E1F53B9", "Shared", nameof(ValidationIssue), nameof(DatabaseSuffixContainsIllegalCharacters))]
        public static ValidationIssue DatabaseSuffixContainsIllegalCharacters(object arg0)
        {
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DatabaseSuffixContainsIllegalCharacters, arg0),
                ValidationCode = "Shared-ValidationIssue-4E1F53B9",
                ResourceKey = nameof(DatabaseSuffixContainsIllegalCharacters),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseSuffixContainsIllegalCharacters), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Returns the same fixed text every call under a given Culture, since nothing from the
        /// call is substituted.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-810E0E62", "810E0E62", "Shared", nameof(ValidationIssue), nameof(DatabaseTableIsNotConfigured))]
        public static ValidationIssue DatabaseTableIsNotConfigured()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DatabaseTableIsNotConfigured,
                ValidationCode = "Shared-ValidationIssue-810E0E62",
                ResourceKey = nameof(DatabaseTableIsNotConfigured),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DatabaseTableIsNotConfigured), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// arg0 fills the placeholder in the format pattern. A null arg0 still yields a message,
        /// with an empty string in that position.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-17192A62", "17192A62", "Shared", nameof(ValidationIssue), nameof(DataExtractChannelHasNotBeenConfiguredWithFormat))]
        public static ValidationIssue DataExtractChannelHasNotBeenConfiguredWithFormat(object arg0)
        {
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DataExtractChannelHasNotBeenConfiguredWithFormat, arg0),
                ValidationCode = "Shared-ValidationIssue-17192A62",
                ResourceKey = nameof(DataExtractChannelHasNotBeenConfiguredWithFormat),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataExtractChannelHasNotBeenConfiguredWithFormat), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// This issue and DataTypeOfNoneIsNotPermitted below have the same one-argument shape but
        /// different codes and keys. A caller rejecting both data types picks the factory that
        /// matches the value found.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-36F0D288", "36F0D288", "Shared", nameof(ValidationIssue), nameof(DataTypeOfAnyIsNotPermitted))]
        public static ValidationIssue DataTypeOfAnyIsNotPermitted(object arg0)
        {
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DataTypeOfAnyIsNotPermitted, arg0),
                ValidationCode = "Shared-ValidationIssue-36F0D288",
                ResourceKey = nameof(DataTypeOfAnyIsNotPermitted),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataTypeOfAnyIsNotPermitted), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// Three arguments fill {0}, {1} and {2} in order. For example, a pattern "{0} of {1} to
        /// {2}" with "Price", "Text", "Decimal" gives "Price of Text to Decimal". A pattern
        /// referencing {3} makes both Format calls throw FormatException.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-55A44C90", "55A44C90", "Shared", nameof(ValidationIssue), nameof(DataTypeOfCannotBeConvertedTo))]
        public static ValidationIssue DataTypeOfCannotBeConvertedTo(object arg0, object arg1, object arg2)
        {
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DataTypeOfCannotBeConvertedTo, arg0, arg1, arg2),
                ValidationCode = "Shared-ValidationIssue-55A44C90",
                ResourceKey = nameof(DataTypeOfCannotBeConvertedTo),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant pattern receives the same three arguments in the same order.
                // Reordering them in only one of the two Format calls would make the localized and
                // invariant texts disagree.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataTypeOfCannotBeConvertedTo), System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return result;
        }
        /// <summary>
        /// Mirrors the factory for the other data type above. Only the code, the key and the
        /// resource text differ.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-67BB1FCE", "67BB1FCE", "Shared", nameof(ValidationIssue), nameof(DataTypeOfNoneIsNotPermitted))]
        public static ValidationIssue DataTypeOfNoneIsNotPermitted(object arg0)
        {
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DataTypeOfNoneIsNotPermitted, arg0),
                ValidationCode = "Shared-ValidationIssue-67BB1FCE",
                ResourceKey = nameof(DataTypeOfNoneIsNotPermitted),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataTypeOfNoneIsNotPermitted), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        /// <summary>
        /// The DataWarehouse...IsEmpty factories each report one empty setting under its own code.
        /// Reporting several empty settings takes one call per setting, giving one issue each.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-C24A0352", "C24A0352", "Shared", nameof(ValidationIssue), nameof(DataWarehouseDatabaseIDIsEmpty))]
        public static ValidationIssue DataWarehouseDatabaseIDIsEmpty()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DataWarehouseDatabaseIDIsEmpty,
                ValidationCode = "Shared-ValidationIssue-C24A0352",
                ResourceKey = nameof(DataWarehouseDatabaseIDIsEmpty),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataWarehouseDatabaseIDIsEmpty), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        [ValidationIssueDisplay("Shared-ValidationIssue-23661D44", "23661D44", "Shared", nameof(ValidationIssue), nameof(DataWarehouseDatabaseNameIsEmpty))]
        public static ValidationIssue DataWarehouseDatabaseNameIsEmpty()
        {
            // Initializer order does not matter here; all five properties are independent
            // assignments on the new object.
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DataWarehouseDatabaseNameIsEmpty,
                ValidationCode = "Shared-ValidationIssue-23661D44",
                ResourceKey = nameof(DataWarehouseDatabaseNameIsEmpty),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataWarehouseDatabaseNameIsEmpty), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        [ValidationIssueDisplay("Shared-ValidationIssue-AA883DCC", "AA883DCC", "Shared", nameof(ValidationIssue), nameof(DataWarehouseDatabaseSchemaIsEmpty))]
        public static ValidationIssue DataWarehouseDatabaseSchemaIsEmpty()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DataWarehouseDatabaseSchemaIsEmpty,
                ValidationCode = "Shared-ValidationIssue-AA883DCC",
                ResourceKey = nameof(DataWarehouseDatabaseSchemaIsEmpty),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataWarehouseDatabaseSchemaIsEmpty), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        [ValidationIssueDisplay("Shared-ValidationIssue-C62738FA", "C62738FA", "Shared", nameof(ValidationIssue), nameof(DataWarehouseDSNNameIsEmpty))]
        public static ValidationIssue DataWarehouseDSNNameIsEmpty()
        {
            // Same pattern as the neighbouring warehouse settings. The key and code differ, and
            // the resource text is chosen only by the nameof key.
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DataWarehouseDSNNameIsEmpty,
                ValidationCode = "Shared-ValidationIssue-C62738FA",
                ResourceKey = nameof(DataWarehouseDSNNameIsEmpty),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataWarehouseDSNNameIsEmpty), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Argument-free, so the machine that was found is not part of the message. The issue
        /// states only the rule.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-21CB9426", "21CB9426", "Shared", nameof(ValidationIssue), nameof(DataWarehouseMustResideOnTheLocalMachine))]
        public static ValidationIssue DataWarehouseMustResideOnTheLocalMachine()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DataWarehouseMustResideOnTheLocalMachine,
                ValidationCode = "Shared-ValidationIssue-21CB9426",
                ResourceKey = nameof(DataWarehouseMustResideOnTheLocalMachine),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataWarehouseMustResideOnTheLocalMachine), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        [ValidationIssueDisplay("Shared-ValidationIssue-27C4CE82", "27C4CE82", "Shared", nameof(ValidationIssue), nameof(DataWarehouseServerNameIsEmpty))]
        public static ValidationIssue DataWarehouseServerNameIsEmpty()
        {
            // The issue is fully built before the culture check, so Message is set even when the
            // invariant lookup later yields null.
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DataWarehouseServerNameIsEmpty,
                ValidationCode = "Shared-ValidationIssue-27C4CE82",
                ResourceKey = nameof(DataWarehouseServerNameIsEmpty),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataWarehouseServerNameIsEmpty), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// The attribute's second argument is again ValidationCode minus its
        /// "Shared-ValidationIssue-" prefix, taken character for character.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-23D711E", "23D711E", "Shared", nameof(ValidationIssue), nameof(DataWarehouseUsernameIsEmpty))]
        public static ValidationIssue DataWarehouseUsernameIsEmpty()
        {
            var result = new ValidationIssue
            {
                Message = Validation.Globalization.ValidationIssue.DataWarehouseUsernameIsEmpty,
                ValidationCode = "Shared-ValidationIssue-23D711E",
                ResourceKey = nameof(DataWarehouseUsernameIsEmpty),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DataWarehouseUsernameIsEmpty), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        /// <summary>
        /// Both arguments are formatted by string.Format with the thread's current culture in both
        /// Message and InvariantMessage, because no provider is given; only the pattern text
        /// differs. A DateTime passed here uses its default "G" format, so the same date can read
        /// differently under different thread cultures.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-F7B1126", "F7B1126", "Shared", nameof(ValidationIssue), nameof(DateMustBeGreaterOrEqualTo))]
        public static ValidationIssue DateMustBeGreaterOrEqualTo(object arg0, object arg1)
        {
            var result = new ValidationIssue
            {
                Message = string.Format(Validation.Globalization.ValidationIssue.DateMustBeGreaterOrEqualTo, arg0, arg1),
                ValidationCode = "Shared-ValidationIssue-F7B1126",
                ResourceKey = nameof(DateMustBeGreaterOrEqualTo),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Shared"
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Same two arguments in the same order as Message. A null from GetString makes
                // this line throw ArgumentNullException instead of leaving InvariantMessage null.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(DateMustBeGreaterOrEqualTo), System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // The caller owns the returned instance. Nothing in this class keeps a reference to it
            // after the return.
            return result;
        }
    }
}
