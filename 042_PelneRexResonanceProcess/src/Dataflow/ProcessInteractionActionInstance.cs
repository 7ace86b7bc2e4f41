/*
 * Runs a fulfillment action against an audience, keeping an optional parent metadata filter and an
 * alternative source table. When the interaction completes it collects query strings from each
 * channel-execution action and runs them in one call unless the database is a document database.
 * Reporting merges each action's "Offer counts", "Decision results" and "Iteration counts" result
 * sets into this instance's results, with iteration rows sorted newest first. GetOutputFilter
 * narrows the parent process filter to the input samples when control groups are in use, and
 * GetMetadataOutputFilter wraps that filter in a selection on the metadata table.
 */
using PelneRex.Shared.Serialization;
using ControlGroupMethod = PelneRex.Resonance.Process.Dataflow.eControlGroupMethod;

namespace PelneRex.Resonance.Process.Dataflow
{
    using PelneRex.Resonance.Process.Base;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.SelectionRules.Criterion;
    using PelneRex.Shared;
    using PelneRex.Shared.DatabaseAccess;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PelneRex.Resonance.Attribute;
    using System.Collections.ObjectModel;

    public class ProcessInteractionActionInstance : ProcessInstanceDataflowBase
    {
        private IDatabaseRule _parentMetadataFilter;
        private DatabaseTable _alternativeSource;

        public ProcessInteractionActionInstance()
        {
        }

        public ProcessInteractionActionInstance(ProcessInteractionAction process)
            : base(process)
        {
        }

        [SerializorProperty("pMF")]
        public IDatabaseRule ParentMetadataFilter
        {
            get => this._parentMetadataFilter;
            set
            {
                if (this._parentMetadataFilter == value)
                {
                    return;
                }

                this._parentMetadataFilter = value;
                this.RaisePropertyChanged(nameof(this.ParentMetadataFilter));
            }
        }

        /// <summary>
        /// The new modifier hides the base member with an IAudience-typed property; SetAudience and
        /// Audience both go through this property, so the base class's DataflowTemplate is not set
        /// by this code.
        /// </summary>
        [SerializorProperty("dFT")]
        public new IAudience DataflowTemplate { get; set; }

        public override void SetAudience(IAudience audience)
        {
            this.DataflowTemplate = audience;
        }
        public override IAudience Audience => this.DataflowTemplate;

        [SerializorProperty("altSrce")]
        public DatabaseTable AlternativeSource
        {
            get => this._alternativeSource;
            set
            {
                if (this._alternativeSource == value)
                {
                    return;
                }

                this._alternativeSource = value;
                this.RaisePropertyChanged(nameof(this.AlternativeSource));
            }
        }

        public override void OnInteractionComplete()
        {
            try
            {
                // One list is shared by every action, so all statements run together after the
                // loop; if no action implements IActionInstanceChannelExecution the list stays
                // empty.
                var queries = new List<string>();
                foreach (var action in this.ActionInstances)
                {
                    if (action is IActionInstanceChannelExecution exec)
                    {
                        exec.OnInteractionComplete(queries);
                    }
                }
                // For document databases the collected statements are not executed.
                if (!this.IsDocumentDatabase)
                {
                    this.DatabaseObjects.DatabaseAccess.Execute(queries);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so the caller still sees the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void PrepareProcessExecution()
        {
        }

        protected override void CompleteProcessExecution()
        {
        }

        public override List<InstanceAsset> Assets
        {
            get
            {
                // Built from the action instances on every read; the setter below ignores
                // assignments.
                var assets = new List<InstanceAsset>();
                foreach (var action in this.ActionInstances)
                {
                    assets.AddRange(action.Assets);
                }
                return assets;
            }
            set
            {
            }
        }

        protected override void GenerateReports()
        {
            this.GenerateOfferCounts();
        }

        protected void GenerateOfferCounts()
        {
            try
            {
                // A no-input action gets no offer counts, and because the return comes first, no
                // decision results or iteration counts are merged either.
                if (this.Process is ProcessInteractionAction p && p.HasNoInputs)
                {
                    return;
                }

                // This set is created even when no action supplies rows, so it can end up empty.
                ResultSet workingSet = this.Results.AddResultSet("Offer counts", "Offer/Channel", "Count");
                workingSet.AdditionalColumns.Add("Channel Execution ID");
                workingSet.AdditionalColumns.Add("Supports Dynamic Content");
                workingSet.AdditionalColumns.Add("Offer Execution ID");

                ResultSet workingIterations = null;
                foreach (var action in this.ActionInstances)
                {
                    var actionResultSet = action.Results.GetResultSet("Offer counts");
                    if (actionResultSet != null)
                    {
                        foreach (var row in actionResultSet.Rows)
                        {
                            var addrow = workingSet.AddRow(row.Label, row.Value, row.AdditionalRowValues);
                            addrow.RowInformation = row.RowInformation;
                        }
                    }

                    // Each action's decision result set is added whole rather than merged, so two
                    // actions yield two separate sets.
                    var observerSet = action.Results.GetResultSet("Decision results");
                    if (observerSet != null)
                    {
                        this.Results.Results.Add(observerSet);
                    }

                    var actionIterationSet = action.Results?.GetResultSet("Iteration counts");
                    if (actionIterationSet != null)
                    {
                        // Created lazily, so an "Iteration counts" set appears only when at least
                        // one action has one.
                        if (workingIterations == null)
                        {
                            workingIterations = this.Results.AddResultSet("Iteration counts", "Iteration", "Count");
                        }
                        foreach (var row in actionIterationSet.Rows)
                        {
                            var addrow = workingIterations.AddRow(row.Label, row.Value);
                            addrow.Total = row.Total;
                            // The row information is copied into a new list so appending the
                            // action name below does not change the action's own row.
                            addrow.RowInformation = new List<RowInfo>(row.RowInformation);
                            addrow.AddRowInformation("action", action.ProcessAction?.Name, string.Empty);
                        }
                    }
                }

                if (workingIterations != null)
                {
                    // Sorts by the first RowInfo's DateTimeValue, newest first; rows with no info
                    // produce a null key, which sorts below every date and so ends up last.
                    workingIterations.Rows = workingIterations.Rows.OrderByDescending(r => r.RowInformation.FirstOrDefault()?.DateTimeValue).ToList();
                }
            }
            catch (Exception ex)
            {
                // The error is logged but not rethrown, so a reporting failure leaves whatever
                // sets were already added and does not stop the process.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        public override IDatabaseRule GetOutputFilter(
                ObservableCollection<DataflowInput> inputSamples,
                ObservableCollection<MetadataInput> inputMeta)
        {
            // When there are no inputs there is nothing to filter.
            if (inputSamples == null || inputSamples.Count == 0)
            {
                // Every early return below also hands back the parent filter unchanged.
                return this.ParentProcessFilter;
            }

            // Only a SelectionRule can be copied and given an extra criterion.
            if (!(this.ParentProcessFilter is SelectionRule rule))
            {
                return this.ParentProcessFilter;
            }
            if (!(this.DataflowTemplate is DataflowTemplate template))
            {
                return this.ParentProcessFilter;
            }
            var def = template.OutputDefinition;
            if (def == null || rule.ResolutionLevel == null)
            {
                return this.ParentProcessFilter;
            }

            // If control groups are off, then we don't need to filter.
            if (def.GlobalControlGroupMethod == ControlGroupMethod.None || template.DisableControlGroups)
            {
                return this.ParentProcessFilter;
            }

            // Get the sample name column on the resolution level's default table.
            var sampleIDColumn = rule.ResolutionLevel.DefaultTable.GetAsAttributeGroup(rule.ResolutionLevel.ResolutionKey.ColumnName).Item(def.SampleNameField) as AttributeColumn;
            // The sample name field must resolve to an AttributeColumn on the resolution level's
            // default table, or no filtering is added.
            if (sampleIDColumn == null)
            {
                return this.ParentProcessFilter;
            }

            // Copy the parent filter.
            var newRule = (SelectionRule)rule.CopySerializorObject();

            // Add a criterion so that only the input samples are included.
            var writeSchemaSamples = new CriterionAttributeInList(sampleIDColumn);
            foreach (var sample in inputSamples)
            {
                // Inputs with a null or empty name are skipped.
                if (!string.IsNullOrEmpty(sample.InputName))
                {
                    writeSchemaSamples.AddConstant(new AttributeConstant(sample.InputName), false);
                }
            }
            // The criterion goes on the copy, so the parent process filter itself is left
            // untouched.
            newRule.AddCriterion(writeSchemaSamples);

            return newRule;
        }

        public override IDatabaseRule GetMetadataOutputFilter(
            ObservableCollection<DataflowInput> inputSamples,
            ObservableCollection<MetadataInput> inputMeta)
        {
            try
            {
                // A preset parent metadata filter wins and the inputs are then ignored.
                if (this.ParentMetadataFilter != null)
                {
                    return this.ParentMetadataFilter;
                }

                // The cast requires a DataflowTemplate, and the later cast requires
                // GetOutputFilter to return a SelectionRule; otherwise an exception is thrown,
                // logged and rethrown.
                var def = ((DataflowTemplate)this.DataflowTemplate).OutputDefinition;
                var metaDatabaseTable = CampaignOutputHelper.GetMetaTable(def.MetaTableName, def, this.QueryGenerator.WriteSchema, this.QueryGenerator);
                metaDatabaseTable.PrimaryKey = def.SampleIDField;
                metaDatabaseTable.GetAsAttributeGroup(def.SampleIDField);

                // Starts from an empty selection on the metadata table, then adds the
                // sample-narrowed output filter as its criteria.
                var emptyMetaRule = metaDatabaseTable.GetAsEmptySelection("Campaign Filter");
                emptyMetaRule.AddCriteria((SelectionRule)this.GetOutputFilter(inputSamples, inputMeta));
                return emptyMetaRule;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
