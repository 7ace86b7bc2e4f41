/*
 * Holds the settings for exporting the records a selection rule matches through an export
 * template. These cover sampling mode, percent or total sample size, priority attribute, file
 * name, test parameter overrides and a copy flag. Each is serialized under a short key and raises
 * a change notification when it changes. ValidationIssues checks the rule and template, and
 * CreateJob hands this whole definition to a SelectionRuleExportJob together with the rule's
 * database ID. Jobs run server-side and last 90 days.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class SelectionRuleExportDefinition : SerializorBase, IClientJobDefinition
    {
        private IDatabaseRule _selection;
        private ExportTemplate _exportTemplate;
        private eSamplingRule _sampleMode;
        private IAttribute _samplingPriorityAttribute;
        private ePercentVolume _samplePercentVolume;
        private decimal _percentSample;
        private int _totalSample;
        private string _fileName;
        /// <summary>
        /// Optional overrides that the export job applies to the selection's placeholder parameters
        /// before running, only when the rule supports them.
        /// </summary>
        private ITestRuleMetaitems _testMetaitems;
        /// <summary>
        /// Passed unchanged to the export block as its DisableCopy setting.
        /// </summary>
        private bool _disableCopy;

        /// <summary>
        /// Defaults: no sampling. If sampling is turned on, percent mode takes 10 percent and
        /// volume mode takes 100 records.
        /// </summary>
        public SelectionRuleExportDefinition()
        {
            this.SampleMode = eSamplingRule.NoSampling;
            this.SamplePercentVolume = ePercentVolume.Percent;
            this.PercentSample = 10;
            this.TotalSample = 100;
            DisableCopy = false;
        }

        public string JobType
        {
            get { return "Rule export"; }
        }

        public bool IsClientSideOnly
        {
            get { return false; }
        }

        [SerializorProperty("sl")]
        public IDatabaseRule Selection
        {
            get { return _selection; }
            set
            {
                if (_selection == value)
                    return;
                _selection = value;
                RaisePropertyChanged("Selection");
            }
        }

        [SerializorProperty("eT")]
        public ExportTemplate ExportTemplate
        {
            get { return _exportTemplate; }
            set
            {
                if (_exportTemplate == value)
                    return;
                _exportTemplate = value;
                RaisePropertyChanged("ExportTemplate");
            }
        }

        [SerializorProperty("sM")]
        public eSamplingRule SampleMode
        {
            get { return _sampleMode; }
            set
            {
                if (_sampleMode == value)
                    return;
                _sampleMode = value;
                RaisePropertyChanged("SampleMode");
            }
        }

        [SerializorProperty("spa")]
        public IAttribute SamplingPriorityAttribute
        {
            get { return _samplingPriorityAttribute; }
            set
            {
                if (_samplingPriorityAttribute == value)
                    return;
                _samplingPriorityAttribute = value;
                RaisePropertyChanged("SamplingPriorityAttribute");
            }
        }

        [SerializorProperty("pv")]
        public ePercentVolume SamplePercentVolume
        {
            get { return _samplePercentVolume; }
            // This setter has no equality check, so assigning the same value still raises
            // SamplePercentVolume.
            set
            {
                _samplePercentVolume = value;
                RaisePropertyChanged("SamplePercentVolume");
            }
        }

        [SerializorProperty("pS")]
        public decimal PercentSample
        {
            get { return _percentSample; }
            set
            {
                if (_percentSample == value)
                    return;
                _percentSample = value;
                RaisePropertyChanged("PercentSample");
            }
        }

        [SerializorProperty("tS")]
        public int TotalSample
        {
            get { return _totalSample; }
            set
            {
                if (_totalSample == value)
                    return;
                _totalSample = value;
                RaisePropertyChanged("TotalSample");
            }
        }

        [SerializorProperty("fN")]
        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (_fileName == value)
                    return;
                _fileName = value;
                RaisePropertyChanged("FileName");
            }
        }

        [SerializorProperty("tMIs")]
        public ITestRuleMetaitems TestMetaitems
        {
            get
            {
                return _testMetaitems;
            }
            set
            {
                if (_testMetaitems == value)
                    return;
                _testMetaitems = value;
                RaisePropertyChanged(nameof(TestMetaitems));
            }
        }

        [SerializorProperty("dCy")]
        public bool DisableCopy
        {
            get
            {
                return _disableCopy;
            }
            set
            {
                if (_disableCopy == value)
                    return;
                _disableCopy = value;
                RaisePropertyChanged(nameof(DisableCopy));
            }
        }

        /// <summary>
        /// Selection must be set, because reading DatabaseID on a null selection throws. The job
        /// holds a reference to this definition rather than a copy, so edits made to it afterwards
        /// are seen by the job.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new SelectionRuleExportJob
            {
                Definition = this,
                DatabaseID = _selection.DatabaseID
            };
        }

        /// <summary>
        /// No audit item is produced, and HasPermission below allows every user with an empty
        /// message.
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }

        public string SystemDescription
        {
            get
            {
                // Without a rule the description is empty. Otherwise it is the localized prefix
                // followed by the rule name in single quotes, e.g. prefix 'Customers'.
                if (_selection == null)
                    return string.Empty;
                return PelneRex.Shared.Globalization.Shared.DataExportUsingSelectionRule + " '" + _selection.Name + "'";
            }
        }

        public int DaysLifetime
        {
            get
            {
                return 90;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's list and appends to it, so base issues are kept and
                // reported first.
                var issues = base.ValidationIssues;

                if (_selection == null)
                    issues.Add(ValidationIssue.SelectionRuleHasBeenSpecified());

                // Template checks form an else-if chain, so at most one template issue is added:
                // the first of missing, invalid, export-template-only, vault-sourced attribute,
                // then PII attribute.
                if (_exportTemplate == null)
                    issues.Add(ValidationIssue.NoExportTemplateHasBeenSpecified());
                else if (!_exportTemplate.IsValid)
                    issues.Add(ValidationIssue.SpecifiedExportTemplateIsInvalid());
                else if (_exportTemplate.IsExportTemplateOnly)
                    issues.Add(ValidationIssue.ExportTemplateHasNoAttributesConfigured());
                else if (_exportTemplate.Attributes.Any(a => a.Attribute?.DatabaseTable?.SourceDatabase?.IsPIIVault ?? false))
                    issues.Add("The export template contains attributes sourced from a PII Vault");
                else if (_exportTemplate.Attributes.Any(a => a.Attribute?.IsPIIField ?? false))
                    issues.Add("The export template contains one or more PII attributes");

                // The same-database check needs both objects and both IDs; if either ID is null
                // the pair passes.
                if (_selection != null && _exportTemplate != null)
                {
                    if (_selection.DatabaseID != null &&
                        _exportTemplate.DatabaseID != null &&
                        _selection.DatabaseID != _exportTemplate.DatabaseID)
                        issues.Add(ValidationIssue.SpecifiedSelectionRuleAndExportTemplateMustResolveToTheSameDatabase());
                }

                return issues;
            }
        }
    }
}
