// Factories that callers in other parts (032, 035, 054, 056, 057) use; their resource keys are in
// Globalization/ValidationIssue. They follow the pattern of the other factories: the code's
// suffix is the key's 32-bit string hash in hex, as in the other codes.
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Each factory here pairs a ValidationIssueDisplay attribute with a method that builds the
        /// same issue at run time. The attribute repeats the code, suffix, group, file name and
        /// resource key that the object literal below sets. A change to any of these strings must
        /// be made in both places, or the attribute and the built issue will disagree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9831589D", "9831589D", "Plugins", "ValidationIssue", "KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric")]
        public static ValidationIssue KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric(object arg0)
        {
            // The validation code is the group, the resource file name and the suffix joined by
            // hyphens, so "Plugins", "ValidationIssue" and "9831589D" give
            // "Plugins-ValidationIssue-9831589D". Message comes from the resource property, which
            // resolves the text for the resource class's Culture, and arg0 fills each {0} in it. A
            // null arg0 formats as an empty string, while a text with a placeholder above {0}
            // makes string.Format throw FormatException.
            var issue = new ValidationIssue
            {
                Message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric, arg0),
                ValidationCode = "Plugins-ValidationIssue-9831589D",
                ResourceKey = "KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // A second, culture-neutral copy of the text is built only when the check on Culture
            // says it is not the invariant UI culture. Otherwise InvariantMessage keeps its
            // default and Message alone carries the text.
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The lookup goes by the key string rather than by the property, so this literal
                // must match ResourceKey above. If GetString finds no entry it returns null, and
                // string.Format then throws ArgumentNullException. The same arg0 is passed to both
                // messages, so with arg0 "Revenue" both texts show "Revenue" at {0}.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Each call builds a new instance, so a caller may change the returned issue without
            // affecting issues from other calls.
            return issue;
        }

        /// <summary>
        /// This factory follows the same steps as the one above. Here arg0 is the value substituted
        /// into this key's text, in both the localized and the invariant message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AEC8BCCA", "AEC8BCCA", "Plugins", "ValidationIssue", "KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero")]
        public static ValidationIssue KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero(object arg0)
        {
            var issue = new ValidationIssue
            {
                Message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero, arg0),
                ValidationCode = "Plugins-ValidationIssue-AEC8BCCA",
                ResourceKey = "KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The length limit in the name is not checked here; the factory only reports it. The
        /// single input, arg0, goes wherever the resource text has {0}.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BF2CF1A4", "BF2CF1A4", "Plugins", "ValidationIssue", "KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength(object arg0)
        {
            var issue = new ValidationIssue
            {
                Message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength, arg0),
                ValidationCode = "Plugins-ValidationIssue-BF2CF1A4",
                ResourceKey = "KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The factories from here on take no arguments, so Message is the resource text used as
        /// is, with no string.Format. Any braces in the text therefore appear literally, and no
        /// FormatException can arise.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E0D8B27D", "E0D8B27D", "Plugins", "ValidationIssue", "PleaseProvideTheStateResultFolderPath")]
        public static ValidationIssue PleaseProvideTheStateResultFolderPath()
        {
            var issue = new ValidationIssue
            {
                Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheStateResultFolderPath,
                ValidationCode = "Plugins-ValidationIssue-E0D8B27D",
                ResourceKey = "PleaseProvideTheStateResultFolderPath",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Because there is no formatting, a missing invariant entry leaves
                // InvariantMessage null instead of throwing, unlike the formatted factories above.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheStateResultFolderPath", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-50AE22B3", "50AE22B3", "Plugins", "ValidationIssue", "PleaseProvideTheXMLFilesExternalFolder")]
        public static ValidationIssue PleaseProvideTheXMLFilesExternalFolder()
        {
            var issue = new ValidationIssue
            {
                Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheXMLFilesExternalFolder,
                ValidationCode = "Plugins-ValidationIssue-50AE22B3",
                ResourceKey = "PleaseProvideTheXMLFilesExternalFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheXMLFilesExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Although the name ends in XY, the method takes no values. Whatever range the message
        /// shows comes entirely from the resource text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E15B6D37", "E15B6D37", "Plugins", "ValidationIssue", "TheMaximumBatchImportMustBeBetweenXY")]
        public static ValidationIssue TheMaximumBatchImportMustBeBetweenXY()
        {
            var issue = new ValidationIssue
            {
                Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.TheMaximumBatchImportMustBeBetweenXY,
                ValidationCode = "Plugins-ValidationIssue-E15B6D37",
                ResourceKey = "TheMaximumBatchImportMustBeBetweenXY",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumBatchImportMustBeBetweenXY", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Like the other no-argument factories, this one only reports the limit in its name and
        /// never checks it. The issue is built in the same way and returned at the end.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C495D46", "C495D46", "Plugins", "ValidationIssue", "TheMaximumNumberOfImagesTwilioAllowsForMmsIs10")]
        public static ValidationIssue TheMaximumNumberOfImagesTwilioAllowsForMmsIs10()
        {
            var issue = new ValidationIssue
            {
                Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.TheMaximumNumberOfImagesTwilioAllowsForMmsIs10,
                ValidationCode = "Plugins-ValidationIssue-C495D46",
                ResourceKey = "TheMaximumNumberOfImagesTwilioAllowsForMmsIs10",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString is the same literal as ResourceKey above, so both
                // messages come from one resource entry.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumNumberOfImagesTwilioAllowsForMmsIs10", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
    }
}
