/*
 * Builds the audience template, reports its database and summary details, routes some property
 * changes into validation and creates runtime instances. Both constructors start with no
 * deduplication and with the waterfall flags off. The named constructor assigns the definition
 * through the OutputDefinition setter, so blocks and validation are notified as with any later
 * change.
 */
using System;
using System.Collections.Generic;

using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow
{
    public partial class DataflowTemplate
        : AudienceBase
    {
        #region Constructors

        public DataflowTemplate()
        {
            // Set through the property so the usual change path, including validation, applies.
            this.DeduplicationRule = eDeduplicationRule.NoDeduplication;
            IsValidOverride = false;
            _areWaterfallsRequiredProd = false;
            _areWaterfallsRequiredTest = false;
            _overrideDefinitionWaterfallSettings = false;
        }

        public DataflowTemplate(string sProcessName, DataflowTemplateDefinition outputDef)
        {
            this.Name = sProcessName;
            // Embedded mode is still off and there is no previous ID, so the setter runs fully but
            // does not count this as a complete change.
            this.OutputDefinition = outputDef;
            this.DeduplicationRule = eDeduplicationRule.NoDeduplication;
            IsValidOverride = false;
            _areWaterfallsRequiredProd = false;
            _areWaterfallsRequiredTest = false;
            _overrideDefinitionWaterfallSettings = false;
        }

        #endregion

        public override Guid AudienceDatabaseID
        {
            get
            {
                // The database of the effective definition's resolution table, or the main
                // database when none is resolved.
                var evaluationDef = OutputDefinition;
                if ((evaluationDef)?.ResolutionLevel?.DefaultTable != null)
                {
                    return OutputDefinition.ResolutionLevel.DefaultTable.DatabaseID;
                }
                return DatabaseAdapterFactory.MainDatabaseID;
            }
        }

        public override Dictionary<string, object> GetAssetSpecificDetails()
        {
            try
            {
                var ret = new Dictionary<string, object>();
                if (OutputDefinition != null)
                {
                    ret.Add("Audience definition", OutputDefinition.Name);
                }
                else
                {
                    ret.Add("Audience definition", "[Not specified]");
                }
                // DefaultResolutionLevel reflects the override, so the reported name can be the
                // override key's name or the source table's primary key.
                if (DefaultResolutionLevel != null)
                {
                    ret.Add("Resolution level", DefaultResolutionLevel.Name);
                }
                else
                {
                    ret.Add("Resolution level", "[Not specified]");
                }
                ret.Add("Valid", IsValid);
                return ret;
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in a DataflowException rather than passed on raw.
                throw DataflowException.FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign(ex);
            }
        }

        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // These three properties feed NonMetaValidationIssues, so changing them refreshes
            // validation state.
            if (propertyName == "DeduplicationRule" || propertyName == "DeduplicationPriorityField" || propertyName == "ResolutionKeyOverride")
            {
                this.ValidationStateChanged();
            }
        }

        public override IProcessInstance GetInstance()
        {
            // Each call creates a new DataflowInstance over this template.
            return new DataflowInstance(this);
        }
    }
}
