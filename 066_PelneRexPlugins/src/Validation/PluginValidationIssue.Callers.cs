// Factories that callers in other parts (032, 035, 054, 056, 057) use and that neither version of
// PluginValidationIssue holds; their resource keys are in Globalization/ValidationIssue. They follow the
// pattern of the other factories. Their codes are new (the first commit has none for these keys): the
// suffix is the first eight hex digits of the SHA-256 of the resource key.
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        [ValidationIssueDisplay("Plugins-ValidationIssue-F3BDD99B", "F3BDD99B", "Plugins", "ValidationIssue", "KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric")]
        public static ValidationIssue KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric(object arg0)
        {
            var issue = new ValidationIssue
            {
                Message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric, arg0),
                ValidationCode = "Plugins-ValidationIssue-F3BDD99B",
                ResourceKey = "KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("KeyMetricPleaseProvideADescriptiveNameForTheKeyMetric"), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-52028FC2", "52028FC2", "Plugins", "ValidationIssue", "KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero")]
        public static ValidationIssue KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero(object arg0)
        {
            var issue = new ValidationIssue
            {
                Message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero, arg0),
                ValidationCode = "Plugins-ValidationIssue-52028FC2",
                ResourceKey = "KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("KeyMetricTheKeyMetricIndexShouldBeGreaterThanZero"), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-25EF2771", "25EF2771", "Plugins", "ValidationIssue", "KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength(object arg0)
        {
            var issue = new ValidationIssue
            {
                Message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength, arg0),
                ValidationCode = "Plugins-ValidationIssue-25EF2771",
                ResourceKey = "KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("KeyMetricTheNameShouldBeNoMoreThan100CharactersInLength"), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-D03CDA03", "D03CDA03", "Plugins", "ValidationIssue", "PleaseProvideTheStateResultFolderPath")]
        public static ValidationIssue PleaseProvideTheStateResultFolderPath()
        {
            var issue = new ValidationIssue
            {
                Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheStateResultFolderPath,
                ValidationCode = "Plugins-ValidationIssue-D03CDA03",
                ResourceKey = "PleaseProvideTheStateResultFolderPath",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheStateResultFolderPath");
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5B7527AC", "5B7527AC", "Plugins", "ValidationIssue", "PleaseProvideTheXMLFilesExternalFolder")]
        public static ValidationIssue PleaseProvideTheXMLFilesExternalFolder()
        {
            var issue = new ValidationIssue
            {
                Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheXMLFilesExternalFolder,
                ValidationCode = "Plugins-ValidationIssue-5B7527AC",
                ResourceKey = "PleaseProvideTheXMLFilesExternalFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheXMLFilesExternalFolder");
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-C152FB9A", "C152FB9A", "Plugins", "ValidationIssue", "TheMaximumBatchImportMustBeBetweenXY")]
        public static ValidationIssue TheMaximumBatchImportMustBeBetweenXY()
        {
            var issue = new ValidationIssue
            {
                Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.TheMaximumBatchImportMustBeBetweenXY,
                ValidationCode = "Plugins-ValidationIssue-C152FB9A",
                ResourceKey = "TheMaximumBatchImportMustBeBetweenXY",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumBatchImportMustBeBetweenXY");
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-53C121EF", "53C121EF", "Plugins", "ValidationIssue", "TheMaximumNumberOfImagesTwilioAllowsForMmsIs10")]
        public static ValidationIssue TheMaximumNumberOfImagesTwilioAllowsForMmsIs10()
        {
            var issue = new ValidationIssue
            {
                Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.TheMaximumNumberOfImagesTwilioAllowsForMmsIs10,
                ValidationCode = "Plugins-ValidationIssue-53C121EF",
                ResourceKey = "TheMaximumNumberOfImagesTwilioAllowsForMmsIs10",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumNumberOfImagesTwilioAllowsForMmsIs10");
            }
            return issue;
        }
    }
}
