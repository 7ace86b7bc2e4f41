/*
 * Supplies the audience-specific answers AudienceBase asks for: type names, user parameters,
 * embedding checks, runtime session issues and validation issues. UserParameters combines the
 * definition's parameters with the base ones. CanAddEmbeddedAudience collects the IDs of dataflows
 * reachable through the candidate's blocks to refuse an embedding loop. NonMetaValidationIssues
 * returns nothing under IsValidOverride. Otherwise it adds load errors, then either
 * embedded-resolution checks or definition and deduplication checks, to the base list.
 */
using System.Collections.Generic;
using System.Linq;

using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow
{
    public partial class DataflowTemplate
        : AudienceBase
    {

        public override string ProcessType
        {
            get { return "Audience"; }
        }

        protected override string ProcessTemplateType
        {
            get { return "Audience"; }
        }
        #region Sub Type of processes
        public override string SubTypeName
        {
            get
            {
                return "Relational Database";
            }
        }

        #endregion

        public override PelneRex.Resonance.Parameter.ParameterList<IParameter> UserParameters
        {
            get
            {
                // Without a definition, only the base parameters apply.
                if (OutputDefinition == null)
                {
                    return base.UserParameters;
                }
                var plist = OutputDefinition.UserParameters;
                plist.AddRange(base.UserParameters, true);
                return plist;
            }
        }
        public bool CanAddEmbeddedAudience(IAudience audience)
        {
            // A non-dataflow audience cannot contain this template, so it is accepted.
            if (!(audience is DataflowTemplate))
            {
                return true;
            }

            // Example: this template has ID X and the candidate embeds Y, which embeds X. The
            // collected list then contains X, so the result is false.
            List<string> embeddedDataflowIDs = new List<string>();
            ((DataflowTemplate)audience).GetEmbeddedDataflowIDs(embeddedDataflowIDs);

            return !embeddedDataflowIDs.Contains(this.ID.ToString());
        }

        /// <summary>
        /// Adds this template's ID, then lets each block add the IDs of dataflows it embeds. The
        /// Contains check keeps each ID listed once.
        /// </summary>
        public void GetEmbeddedDataflowIDs(List<string> embeddedDataflowIDs)
        {
            if (!embeddedDataflowIDs.Contains(this.ID.ToString()))
            {
                embeddedDataflowIDs.Add(this.ID.ToString());
            }

            foreach (var iBlock in IntialProcessBlocks)
            {
                ((ProcessBlock.IBlockDataflow)iBlock).GetEmbeddedDataflowIDs(embeddedDataflowIDs);
            }
        }

        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            // Embedded-only audiences report no runtime issues, not even the base ones.
            if (_isEmbeddedAudienceOnly)
            {
                return new List<string>();
            }
            List<string> runtimeIssues = base.RuntimeSessionIssues_Internal(sessionObjects);
            // Checked only in client sessions that hold the definitions collection, by looking the
            // definition up by ID.
            if (sessionObjects.IsClientSession && sessionObjects.ContainsSerializationCollection(typeof(DataflowTemplateDefinitions))
                && this.OutputDefinition != null)
            {
                var sessionDefinition = ((DataflowTemplateDefinitions)sessionObjects.GetSerializationCollection(typeof(DataflowTemplateDefinitions))).GetObject(this.OutputDefinition.ID);
                if (sessionDefinition == null)
                {
                    runtimeIssues.Add(string.Format(PelneRex.Shared.Globalization.Shared.AudienceDefinitionIsNoLongerAvailableWithFormat, this.OutputDefinition.Name));
                }
                else if (string.IsNullOrWhiteSpace(sessionDefinition.ResolutionLevel?.DefaultTable?.PrimaryKey))
                {
                    runtimeIssues.Add("The audience definition's resolution table has not been configured with a primary key. This may impact on performance.");
                }
            }

            return runtimeIssues;
        }

        public override List<string> NonMetaValidationIssues
        {
            get
            {
                // IsValidOverride suppresses every issue, including base and load errors.
                if (IsValidOverride)
                {
                    return new List<string>();
                }

                var list = base.NonMetaValidationIssues;

                var loadJobErrors = this.LoadValidationErrors;
                if (loadJobErrors != null && loadJobErrors.Any())
                {
                    // Adding load job errors as validation issue only
                    list.AddRange(loadJobErrors);
                }

                // A fallback name is used in messages when the audience is unnamed.
                string name = this.Name;
                if (string.IsNullOrEmpty(this.Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedString + ProcessType;
                }

                // Only the first failing embedded check is reported: missing resolution, then
                // missing primary key, then anonymous source database.
                if (IsEmbeddedAudienceOnly)
                {
                    if (_embeddedAudienceResolution == null)
                    {
                        list.Add(ValidationIssue.PleaseConfigureAResolutionLevelForThisEmbeddedAudience());
                    }
                    else if (string.IsNullOrWhiteSpace(_embeddedAudienceResolution.DefaultTable.PrimaryKey))
                    {
                        list.Add(ValidationIssue.OnlyResolutionLevelsThatReferencesATableWithAPrimaryKeyCanBeUsedWithinAnEmbeddedAudience());
                    }
                    else if (_embeddedAudienceResolution.SourceDatabase != null && _embeddedAudienceResolution.SourceDatabase.IsAnonymous)
                    {
                        list.Add(ValidationIssue.AnonymousDatabaseResolutionsCannotBeUsedWithAudiences());
                    }
                }
                else if (OutputDefinition != null)
                {
                    foreach (var issue in OutputDefinition.ValidationIssues)
                    {
                        list.Add(ValidationIssue.AudienceDefinitionIssue(name, issue));
                    }
                    // Compared through ToLower, so the override must match a key attribute's
                    // column name ignoring case.
                    if (this.ResolutionKeyOverride != null)
                    {
                        if (!OutputDefinition.KeyAttributes
                            .Where(attr => attr.DatabaseColumnName.ToLower() == this.ResolutionKeyOverride.DatabaseColumnName.ToLower())
                            .Any())
                        {
                            list.Add(ValidationIssue.TheDeduplicationKeyIsNotSetUpInTheAudienceDefinition(name));
                        }
                    }

                    // Priority rules need a priority attribute. It must not be Binary, must not be
                    // Integer, and must be supported in queries and the data sampler. Its column
                    // must also differ from the effective resolution key.
                    if (this._deduplicationRule == eDeduplicationRule.AscendingPriorityField || _deduplicationRule == eDeduplicationRule.DescendingPriorityField)
                    {
                        if (this._deduplicationPriorityField == null)
                        {
                            list.Add(ValidationIssue.NoPriorityAttributeHasBeenConfiguredForDeduplication(name));
                        }
                        else if (this._deduplicationPriorityField.DataType == ColumnDataType.Binary
                            || this.DeduplicationPriorityField.DataType == ColumnDataType.Integer
                            || !this.DeduplicationPriorityField.IsSupportedInDatabaseQueries
                            || !this.DeduplicationPriorityField.IsSupportedInDataSampler)
                        {
                            list.Add(ValidationIssue.ThePriorityAttributeIsOfAnInvalidType(name));
                        }
                        else if (this._deduplicationPriorityField.DatabaseColumnName == this.DefaultResolutionLevel.ResolutionKey.ColumnName)
                        {
                            list.Add(ValidationIssue.ThePriorityAttributeIsTheSameAsTheDeduplicationKey(name));
                        }
                    }
                }
                else
                {
                    // Without a definition, only this issue is added to the base and load errors.
                    list.Add(ValidationIssue.NoAudienceDefinitionHasBeenConfigured(name));
                    return list;
                }

                return list;
            }
        }
    }
}
