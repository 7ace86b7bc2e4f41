/*
 * Holds the settings for training a model from an audience: an export template, a cap on training
 * rows, an initial audience test limit, an optional dashboard, a folder for outputs and a flag for
 * reusing file assets. Each setter returns early on an equal value and otherwise raises a
 * property-changed notification, so listeners only hear about real changes. The parent audience
 * definition, marked with ParentSerializorObject, is read during validation to compare databases
 * with the export template. ValidationIssues gathers readable messages prefixed with the set's
 * name, and IsValidAttributeOverride checks one attribute against the template's database.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow
{
    using System;
    using System.Collections.Generic;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared.Personalization;
    using PelneRex.Shared.Validation;

    /// <summary>
    /// A training set used for model training.
    /// </summary>
    public class ModelTrainingSet : SerializorBase
    {
        /// <summary>
        /// Its DatabaseID is the reference both for attribute overrides and for the parent
        /// definition check in ValidationIssues; null is reported as a validation issue.
        /// </summary>
        private ExportTemplate _exportTemplate;
        /// <summary>
        /// Backs TrainingDatasetCap; the constructor sets it to 10000 and validation rejects
        /// anything above that, but no lower bound is checked.
        /// </summary>
        private int _trainigDatasetLimit;
        /// <summary>
        /// Nullable, so null is a legal value; the constructor starts it at 10000 and validation
        /// places no limit on it.
        /// </summary>
        private double? _initialAudienceTestLimit;
        private PagePartContainer _visualizationWidget;
        /// <summary>
        /// Null produces a validation issue asking for a folder.
        /// </summary>
        private Guid? _modelProjectFolderID;
        private bool _reuseFileAssets;

        [ParentSerializorObject]
        public IAudienceDefinition ParentDefinition { get; set; }

        public ModelTrainingSet()
        {
            // The fields start at 0, null and false, so each of these assignments differs from the
            // current value and raises its notification.
            this.TrainingDatasetCap = 10000;
            this.InitialAudienceTestLimit = 10000;
            this.ReuseFileAssets = true;
        }

        [SerializorProperty("eT", IsDynamic = true)]
        public ExportTemplate ExportTemplate
        {
            get => this._exportTemplate;
            set
            {
                // Comparing before assigning keeps a no-op assignment from raising
                // PropertyChanged.
                if (this._exportTemplate == value)
                {
                    return;
                }

                this._exportTemplate = value;
                this.RaisePropertyChanged(nameof(this.ExportTemplate));
            }
        }

        [SerializorProperty("tDSL")]
        public int TrainingDatasetCap
        {
            get => this._trainigDatasetLimit;
            set
            {
                if (this._trainigDatasetLimit == value)
                {
                    return;
                }

                this._trainigDatasetLimit = value;
                this.RaisePropertyChanged(nameof(this.TrainingDatasetCap));
            }
        }

        [SerializorProperty("iATL")]
        public double? InitialAudienceTestLimit
        {
            get => this._initialAudienceTestLimit;
            set
            {
                // Nullable comparison: null equals null, but null against 10000 does not, so
                // switching to or from null still notifies.
                if (this._initialAudienceTestLimit == value)
                {
                    return;
                }

                this._initialAudienceTestLimit = value;
                this.RaisePropertyChanged(nameof(this.InitialAudienceTestLimit));
            }
        }

        /// <summary>
        /// The dashboard used to visualize the model training set.
        /// </summary>
        [SerializorProperty("ppc", IsDynamic = true)]
        public PagePartContainer VisualizationWidget
        {
            get => this._visualizationWidget;
            set
            {
                if (this._visualizationWidget == value)
                {
                    return;
                }

                this._visualizationWidget = value;
                this.RaisePropertyChanged(nameof(this.VisualizationWidget));
            }
        }

        /// <summary>
        /// Gets or sets the model project folder ID for storing models and training sets.
        /// </summary>
        [SerializorProperty("modelFolderID")]
        public Guid? ModelProjectFolderID
        {
            get => this._modelProjectFolderID;
            set
            {
                if (this._modelProjectFolderID == value)
                {
                    return;
                }

                this._modelProjectFolderID = value;
                this.RaisePropertyChanged(nameof(this.ModelProjectFolderID));
            }
        }

        /// <summary>
        /// If true, the file assets created as part of the model training set will be reused when the
        /// model is retrained.
        /// </summary>
        [SerializorProperty("ruFA")]
        public bool ReuseFileAssets
        {
            get => this._reuseFileAssets;
            set
            {
                if (this._reuseFileAssets == value)
                {
                    return;
                }

                this._reuseFileAssets = value;
                this.RaisePropertyChanged(nameof(this.ReuseFileAssets));
            }
        }

        /// <summary>
        /// True only when the attribute is non-null, supported in the data sampler, and on the same
        /// database as the export template; with no template the right side becomes null and the
        /// comparison decides the result.
        /// </summary>
        public bool IsValidAttributeOverride(IAttribute attribute)
        {
            if (attribute == null || attribute.IsSupportedInDataSampler == false || attribute.DatabaseID != this._exportTemplate?.DatabaseID)
            {
                return false;
            }
            return true;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // A fresh list is built on every read, so callers can change it without affecting
                // later reads.
                var issues = new List<string>();
                var name = this.Name;
                if (string.IsNullOrWhiteSpace(name))
                {
                    // The placeholder becomes the prefix for every later message too, e.g.
                    // "[Unnamed training set] Please select a folder ...".
                    name = "Unnamed training set";
                    issues.Add("[" + name + "] Please provide a name for the training set");
                }

                if (this._exportTemplate == null)
                {
                    issues.Add("[" + name + "] Please select an export template for the training set");
                }
                else
                {
                    // These template checks form an else-if chain, so only the first failing one
                    // is reported; the database mismatch is checked only when the template has a
                    // DatabaseID and a parent definition is set.
                    if (this._exportTemplate.DatabaseID.HasValue
                        && this.ParentDefinition != null
                        && this.ParentDefinition.DatabaseID != this._exportTemplate.DatabaseID.Value)
                    {
                        issues.Add("[" + name + "] The training set's export template is for a different database than the one used by the audience definition");
                    }
                    else if (this._exportTemplate.IsValid == false)
                    {
                        issues.Add("[" + name + "] The training set's export template has validation issues");
                    }
                    else if (this._exportTemplate.Attributes.Count < 2)
                    {
                        issues.Add("[" + name + "] The training set's export template should contain at least two attributes");
                    }
                }

                if (this.ModelProjectFolderID == null)
                {
                    issues.Add("[" + name + "] Please select a folder to store the audiences and model projects");
                }

                // 10000 passes and 10001 fails; negative values are not rejected by this check.
                if (this._trainigDatasetLimit > 10000)
                {
                    issues.Add("[" + name + "] The training set cap must not exceed 10,000");
                }

                // The dashboard is optional and only checked when one is set.
                if (this._visualizationWidget != null && this._visualizationWidget.IsServerSideWidgetContainerOnly == false)
                {
                    issues.Add("[" + name + "] " + ValidationIssue.TheVisualizationDashboardCanOnlyContainHeaderChartAndCountResultsUsingListOfLatestValuesWidgets());
                }

                // An empty list means this set raised no issues.
                return issues;
            }
        }
    }
}
