/*
 * Builds SQL updates that advance a contact's stored iteration number when the contact re-enters
 * the dataflow, and reports how many of this instance's contacts sit at each iteration per output.
 * GetReEntryCandidateCarveOutFilters returns the re-entry and chain source filters, each
 * optionally wrapped with the iteration cap. ApplyIterationBump appends increment updates to a
 * caller's query list. ApplyQualifiedIterationBump builds increments for contacts re-qualified
 * into end-sample outputs and runs them in one batch. Both update paths temporarily swap joins in
 * the shared QueryGenerator.JoinList and restore them in finally blocks, so the generator is left
 * as they found it.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public partial class DataflowInstance : AudienceInstanceBase
    {
        #region Incremental accumulation of re-entry qualification attribution

        /// <summary>
        /// Builds the scoped re-entry and chained source filters for re-entry candidates,
        /// each combined with the iteration cap when one is configured.
        /// </summary>
        internal List<SelectionRule> GetReEntryCandidateCarveOutFilters()
        {
            // The list stays empty unless the audience is re-evaluated on re-entry and contacts
            // may be targeted more than once, so callers then get no carve-outs.
            var carveOutFilters = new List<SelectionRule>();
            if (!ReEvaluateAudienceOnReEntry || !TargetContactsMoreThanOnce)
            {
                return carveOutFilters;
            }

            // Built once for both source filters; when it is null, each source filter is added as
            // it stands instead of being wrapped.
            var capFilter = BuildIterationCapFilter();
            // The re-entry filter and the chain filter are handled the same way, and a source
            // filter that comes back null is skipped, so the result holds zero, one or two rules.
            foreach (var iterationFilter in new IDatabaseRule[] { ReEntryIterationFilter, ChainIterationFilter })
            {
                var sourceFilter = BuildScopedReEntrySourceFilter(iterationFilter, out var sourceTable, out var sourceKeyColumn);
                if (sourceFilter is null)
                {
                    continue;
                }

                if (capFilter is not null)
                {
                    // The wrapper takes the source filter's resolution level so that it matches
                    // the rule it holds.
                    var candidateFilter = new SelectionRule("Re-entry candidate", sourceFilter.ResolutionLevel);
                    candidateFilter.AddCriteria(sourceFilter);
                    // Each candidate gets its own copy of the cap, so no single cap object is
                    // shared between the two candidate rules.
                    candidateFilter.AddCriteria((SelectionRule)capFilter.CopySerializorObject());
                    carveOutFilters.Add(candidateFilter);
                }
                else
                {
                    carveOutFilters.Add(sourceFilter);
                }
            }

            return carveOutFilters;
        }

        /// <summary>
        /// Appends wave and instance-iteration assignments to the two parallel lists, which must
        /// stay aligned: column i is set to value i. Nothing is added unless the contact table is
        /// run-tracked.
        /// </summary>
        private void AddReEntryRunUpdate(List<string> updateColumns, List<IAttribute> updateValues)
        {
            if (!IsContactTableRunTracked)
            {
                return;
            }

            // With Wave 3 and IterationNumber 2, matched rows get 3 in the wave column and 2 in
            // the instance iteration column.
            updateColumns.Add(this.DataflowTemplate.OutputDefinition.WaveNumberField);
            updateValues.Add(new AttributeConstant(this.DataflowTemplate.OutputDefinition.WaveNumberField, this.Wave, ColumnDataType.Integer));
            updateColumns.Add(this.DataflowTemplate.OutputDefinition.InstanceIterationField);
            updateValues.Add(new AttributeConstant(this.DataflowTemplate.OutputDefinition.InstanceIterationField, this.IterationNumber, ColumnDataType.Integer));
        }

        /// <summary>
        /// Relative iteration bump: matched contacts have their stored iteration incremented, subject to the
        /// optional iteration cap.
        /// </summary>
        private void ApplyIterationBump(List<string> Queries, IDatabaseRule iterationFilter, CriterionOperator gateOperator)
        {
            // Only adds query strings to Queries and never executes them; nothing is added when
            // contacts are not targeted more than once or no scoped source filter can be built.
            if (!TargetContactsMoreThanOnce)
            {
                return;
            }

            var sourceFilter = BuildScopedReEntrySourceFilter(iterationFilter, out var sourceTable, out var sourceKeyColumn);
            if (sourceFilter is null)
            {
                return;
            }

            // Key and iteration columns are looked up by the output definition's field names on
            // both the contact table and the source table.
            var iterationColumn = this.DataflowTemplate.OutputDefinition.IterationNumberField;
            var keyColumnName = this.DataflowTemplate.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName;
            var contactKeyColumn = ContactTable.GetColumn(keyColumnName);
            var contactIterationColumn = ContactTable.GetColumn(iterationColumn);
            var sourceJoinKeyColumn = sourceTable.GetColumn(keyColumnName);

            // Join the contact table to the source table on the resolution key
            var joinList = this.QueryGenerator.JoinList;
            // Any existing contact-to-source join is taken out so that the temporary key join is
            // the one the generator uses; the finally block puts the old join back.
            var existingJoin = joinList.GetJoin(ContactTable.DatabaseID, ContactTable.TableName, sourceTable.TableName);
            if (existingJoin is not null) joinList.Remove(existingJoin);
            // One contact row can match many source rows, so the join is declared one-to-many.
            var iterationJoin = new TableJoinSimple(ContactTable, sourceTable) { Cardinality = JoinCardinality.OneToMany };
            iterationJoin.AddJoinKeyPair(contactKeyColumn, sourceJoinKeyColumn);
            this.QueryGenerator.AddTemporaryJoin(iterationJoin);

            try
            {
                // Gates the update by comparing the source column returned by
                // BuildScopedReEntrySourceFilter with the contact's stored iteration, using the
                // caller's operator.
                sourceFilter.AddCriterion(new CriterionAttributeComparison(
                    new AttributeColumn(sourceKeyColumn),
                    new AttributeColumn(contactIterationColumn),
                    gateOperator));

                // The SET value is raw SQL on the quoted column, so the increment is relative to
                // each row's stored value in the database: a contact at iteration 2 becomes 3.
                var setClause = new AttributeRawSQL
                {
                    AttributeTable = ContactTable,
                    SQLDataType = ColumnDataType.Integer,
                    RawSQL = $"{this.QueryGenerator.GetDatabaseObjectIndentifier(iterationColumn)} + 1",
                };
                var filters = new List<SelectionRule> { sourceFilter };
                // With MaximumIterationsPerContact set to 3, a contact at iteration 2 passes the
                // LessThan test and is bumped to 3, while one already at 3 is left unchanged.
                if (MaximumIterationsPerContact.HasValue)
                {
                    var iterationCapFilter = ContactTable.GetAsEmptySelection("Iteration cap");
                    // The cap is written as a LessThan comparison on the contact's current
                    // iteration against MaximumIterationsPerContact.
                    iterationCapFilter.AddCriterion(new CriterionAttributeComparison(
                        new AttributeColumn(contactIterationColumn),
                        new AttributeConstant(MaximumIterationsPerContact.Value, ColumnDataType.Integer),
                        CriterionOperator.LessThan));
                    filters.Add(iterationCapFilter);
                }
                // The iteration column goes first, and AddReEntryRunUpdate may then append the
                // run-tracking columns after it.
                var updateColumns = new List<string> { iterationColumn };
                var updateValues = new List<IAttribute> { setClause };
                AddReEntryRunUpdate(updateColumns, updateValues);

                // Generation runs while the temporary join is in place, because the filters
                // reference the source table through it.
                this.QueryGenerator.GetQueryStrings_UpdateColumns(Queries, ContactTable, updateColumns, updateValues, filters);
            }
            finally
            {
                // The temporary join is removed before the saved one is restored, so the join list
                // is back to its earlier state even if query generation throws.
                joinList.Remove(iterationJoin);
                if (existingJoin is not null) joinList.Add(existingJoin);
            }
        }

        /// <summary>
        /// Advances the iteration of re-entering contacts that the re-evaluated audience re-qualified into an
        /// end sample's output this wave. When the contact table carries the sample name and sample id columns,
        /// the contact is also stamped with the output's sample name and its offer-history meta id.
        /// </summary>
        private void ApplyQualifiedIterationBump(ObservableCollection<IBlockOutput> endSamples)
        {
            // Runs only for re-evaluated, repeat-targeting dataflows that are not
            // embedded-audience-only and have both a contact table and an end-sample collection.
            if (!ReEvaluateAudienceOnReEntry || !TargetContactsMoreThanOnce || this.DataflowTemplate.IsEmbeddedAudienceOnly || ContactTable is null || endSamples is null)
            {
                return;
            }

            var iterationColumn = this.DataflowTemplate.OutputDefinition.IterationNumberField;
            var keyColumnName = this.DataflowTemplate.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName;
            var sampleNameField = this.DataflowTemplate.OutputDefinition.SampleNameField;
            var sampleIdField = this.DataflowTemplate.OutputDefinition.SampleIDField;
            var contactKeyColumn = ContactTable.GetColumn(keyColumnName);
            var contactIterationColumn = ContactTable.GetColumn(iterationColumn);
            // Without a key column or an iteration column on the contact table there is nothing to
            // join or increment, so no queries are built.
            if (contactKeyColumn is null || contactIterationColumn is null)
            {
                return;
            }

            // Offer-history meta identity for each end sample's output, used when the contact table can store it.
            var hasMetaIdentity = ContactTable.GetColumn(sampleNameField) is not null && ContactTable.GetColumn(sampleIdField) is not null;
            // Meta ids are fetched only when the contact table can store both the sample name and
            // the sample id; otherwise an empty map is used and the stamping columns are never
            // written.
            var metaOutputIds = hasMetaIdentity ? GetOfferHistoryMetaOutputIDs() : new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);

            // The cap is built once and then copied into each generated update.
            var capFilter = BuildIterationCapFilter();

            // Build all advance queries first, then execute them together.
            var qualifiedQueries = new List<string>();

            var joinList = this.QueryGenerator.JoinList;
            foreach (var endSample in endSamples)
            {
                // An end sample with no instance table name has no output to check membership
                // against, so it is skipped.
                var instancePrefix = GetInstanceTableName(endSample.ProcessBlock.ID);
                if (string.IsNullOrEmpty(instancePrefix))
                {
                    continue;
                }

                // An in-memory description of the end sample's output table with only the key and
                // sample-name columns, which is enough for the join and the membership test.
                var outputTable = new DatabaseTable
                {
                    DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                    Schema = ContactTable.Schema,
                    TableName = instancePrefix,
                    PrimaryKey = keyColumnName,
                };
                // The output key uses the contact key's data type so the join compares like with
                // like.
                var outputKeyColumn = outputTable.AddColumn(keyColumnName, contactKeyColumn.DataType);
                var outputSampleColumn = outputTable.AddColumn(sampleNameField, ColumnDataType.String);

                // A local function, so that each generated update gets a fresh membership filter
                // rather than a shared instance.
                SelectionRule BuildMembershipFilter()
                {
                    // The contact must be a member of this end sample's output.
                    var instanceFilter = outputTable.GetAsEmptySelection("Re-qualified output");
                    instanceFilter.AddCriterion(new CriterionAttributeComparison(
                        new AttributeColumn(outputSampleColumn),
                        new AttributeConstant(endSample.SampleName, ColumnDataType.String),
                        CriterionOperator.EqualsAny));
                    return instanceFilter;
                }

                var sampleMetaId = 0L;
                // When stamping is possible but the meta table has no id for this sample name, the
                // whole sample is skipped and the log says its contacts are held this wave;
                // without stamping, sampleMetaId stays 0 and is never written.
                if (hasMetaIdentity && !metaOutputIds.TryGetValue(endSample.SampleName, out sampleMetaId))
                {
                    LoggerHelper.Log($"[27829] '{ActivityName}': no offer-history meta identity found for output '{endSample.SampleName}'; re-entering contacts re-qualified into it are held this wave.", TraceEventType.Warning);
                    continue;
                }

                // This join links contacts to the output table for the membership filter and is
                // removed in the finally block below.
                var iterationJoin = new TableJoinSimple(ContactTable, outputTable) { Cardinality = JoinCardinality.OneToMany };
                iterationJoin.AddJoinKeyPair(contactKeyColumn, outputKeyColumn);
                this.QueryGenerator.AddTemporaryJoin(iterationJoin);
                try
                {
                    // Re-entry candidates are gated with EqualsAny and chain candidates with
                    // NotEqualsAny against the contact's stored iteration.
                    foreach (var (filter, gateOperator) in new[]
                    {
                        (ReEntryIterationFilter, CriterionOperator.EqualsAny),
                        (ChainIterationFilter, CriterionOperator.NotEqualsAny),
                    })
                    {
                        var sourceFilter = BuildScopedReEntrySourceFilter(filter, out var sourceTable, out var sourceKeyColumn);
                        if (sourceFilter is null)
                        {
                            continue;
                        }

                        sourceFilter.AddCriterion(new CriterionAttributeComparison(
                            new AttributeColumn(sourceKeyColumn),
                            new AttributeColumn(contactIterationColumn),
                            gateOperator));
                        var sourceIterationJoinKey = sourceTable.GetColumn(keyColumnName);
                        // The same save, swap and restore of the contact-to-source join as in
                        // ApplyIterationBump, done for each filter inside the output join.
                        var existingIterationJoin = joinList.GetJoin(ContactTable.DatabaseID, ContactTable.TableName, sourceTable.TableName);
                        if (existingIterationJoin is not null) joinList.Remove(existingIterationJoin);
                        var sourceIterationJoin = new TableJoinSimple(ContactTable, sourceTable) { Cardinality = JoinCardinality.OneToMany };
                        sourceIterationJoin.AddJoinKeyPair(contactKeyColumn, sourceIterationJoinKey);
                        this.QueryGenerator.AddTemporaryJoin(sourceIterationJoin);
                        try
                        {
                            // Each update needs the gated source match, the copied cap when there
                            // is one, and membership in this end sample's output.
                            var filters = new List<SelectionRule> { sourceFilter };
                            if (capFilter is not null)
                            {
                                filters.Add((SelectionRule)capFilter.CopySerializorObject());
                            }

                            filters.Add(BuildMembershipFilter());

                            var setClause = new AttributeRawSQL
                            {
                                AttributeTable = ContactTable,
                                SQLDataType = ColumnDataType.Integer,
                                RawSQL = $"{this.QueryGenerator.GetDatabaseObjectIndentifier(iterationColumn)} + 1",
                            };
                            var updateColumns = new List<string> { iterationColumn };
                            var updateValues = new List<IAttribute> { setClause };
                            // Stamps the output's sample name and its offer-history meta id next
                            // to the increment when the contact table has both columns.
                            if (hasMetaIdentity)
                            {
                                updateColumns.Add(sampleNameField);
                                updateValues.Add(new AttributeConstant(sampleNameField, endSample.SampleName, ColumnDataType.String));
                                updateColumns.Add(sampleIdField);
                                updateValues.Add(new AttributeConstant(sampleIdField, sampleMetaId, ColumnDataType.Integer));
                            }
                            AddReEntryRunUpdate(updateColumns, updateValues);

                            // Queries build up across all end samples and both filters and are
                            // only executed after the loop.
                            this.QueryGenerator.GetQueryStrings_UpdateColumns(qualifiedQueries, ContactTable, updateColumns, updateValues, filters);
                        }
                        finally
                        {
                            joinList.Remove(sourceIterationJoin);
                            if (existingIterationJoin is not null) joinList.Add(existingIterationJoin);
                        }
                    }
                }
                finally
                {
                    joinList.Remove(iterationJoin);
                }
            }

            // Runs the whole batch in one Execute call, and skips the database entirely when no
            // sample produced a query.
            if (qualifiedQueries.Any())
            {
                LogCurrentActivity("Advancing re-entering contacts re-qualified by the audience");
                MainDatabase.Execute(qualifiedQueries);
            }
        }
        #endregion

        #region Run-tracked output iteration reporting

        /// <summary>
        /// Records, per output, the count of this instance's contact rows at each iteration
        /// in the "Output iteration counts" result set.
        /// </summary>
        private void CaptureOutputIterationCounts()
        {
            // Any failure is passed to LoggerHelper.HandleException and not rethrown, so reporting
            // cannot stop the run.
            try
            {
                // Reporting applies only to non-embedded dataflows with a contact table that are
                // either in a rejoin chain or target contacts more than once.
                if (this.DataflowTemplate.IsEmbeddedAudienceOnly || ContactTable is null || (!IsInRejoinChain && !TargetContactsMoreThanOnce))
                {
                    return;
                }

                var iterationColumn = this.DataflowTemplate.OutputDefinition.IterationNumberField;
                var sampleNameColumn = this.DataflowTemplate.OutputDefinition.SampleNameField;
                if (ContactTable.GetColumn(iterationColumn) is null
                    || ContactTable.GetColumn(sampleNameColumn) is null)
                {
                    return;
                }

                // Columns are fetched by name from the contact table's attribute group; if any of
                // the three is missing, the method returns without touching the result sets.
                var attributes = ContactTable.GetAsAttributeGroup("");
                var sampleAttribute = (AttributeColumn)attributes.Item(sampleNameColumn);
                var iterationAttribute = (AttributeColumn)attributes.Item(iterationColumn);
                var instanceIdAttribute = (AttributeColumn)attributes.Item(this.DataflowTemplate.OutputDefinition.ProcessIDField);
                if (sampleAttribute is null || iterationAttribute is null || instanceIdAttribute is null)
                {
                    return;
                }

                // Limits the count to rows whose process id column equals this instance's
                // InstanceID.
                var instanceFilter = ContactTable.GetAsEmptySelection("Instance filter");
                instanceFilter.AddCriterion(new CriterionAttributeComparison(
                    instanceIdAttribute,
                    new AttributeConstant("", InstanceID.ToString(), ColumnDataType.Integer),
                    CriterionOperator.EqualsAny));

                // Groups by sample name and iteration; the loop below reads the sample from column
                // 0, the iteration from column 1 and the count from column 2.
                var queryString = this.QueryGenerator.GetQueryString_GetCountGroupBy(
                    new List<IAttribute> { sampleAttribute, iterationAttribute },
                    instanceFilter, distinct: true);
                var table = MainDatabase.GetDatatable(queryString);

                // An earlier "Output iteration counts" set is removed first, so repeated calls
                // replace the report instead of duplicating it.
                var existing = Results.GetResultSet("Output iteration counts");
                if (existing is not null)
                {
                    Results.Results.Remove(existing);
                }
                var resultSet = Results.AddResultSet("Output iteration counts", "Output", "Count");
                resultSet.AdditionalColumns.Add("Iteration");

                // A table with fewer than three columns cannot supply a sample, iteration and
                // count, so the new result set is then left empty.
                if (table is not null && table.Columns.Count > 2)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Rows with a null sample name or a null count are dropped.
                        if (DBNull.Value.Equals(row[0]) || DBNull.Value.Equals(row[2]))
                        {
                            continue;
                        }

                        var sampleName = row[0].ToString();
                        // A null or non-numeric iteration counts as 1, so a row (Gold, NULL, 40)
                        // is reported as Gold, 40 at iteration 1.
                        var iteration = DBNull.Value.Equals(row[1]) || !long.TryParse(row[1].ToString(), out var parsedIteration)
                            ? 1L : parsedIteration;
                        // Blank sample names and counts that do not parse as long are skipped.
                        if (!string.IsNullOrWhiteSpace(sampleName) && long.TryParse(row[2].ToString(), out var count))
                        {
                            resultSet.AddRow(sampleName, count, new List<string> { iteration.ToString() });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }
        #endregion

        #region Offer-history output identity for re-entering contacts
        /// <summary>
        /// Maps each output sample name recorded for this instance in the meta table to its sample id.
        /// The first id found for a name is kept.
        /// </summary>
        private Dictionary<string, long> GetOfferHistoryMetaOutputIDs()
        {
            // The lookup ignores case, so end-sample names match stored names that differ only in
            // letter case.
            var lookup = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
            try
            {
                var instanceMetaTable = GetVirtualMetaTable();
                // Process id, sample name and sample id are looked up by the output definition's
                // field names on the virtual meta table.
                var instanceAttributes = instanceMetaTable.GetAsAttributeGroup("");
                var instanceFilter = instanceMetaTable.GetAsEmptySelection("Metadata Filter");
                var instanceIdAttribute = (AttributeColumn)instanceAttributes.Item(this.DataflowTemplate.OutputDefinition.ProcessIDField);
                var sampleNameAttribute = (AttributeColumn)instanceAttributes.Item(this.DataflowTemplate.OutputDefinition.SampleNameField);
                var sampleIDAttribute = (AttributeColumn)instanceAttributes.Item(this.DataflowTemplate.OutputDefinition.SampleIDField);
                // Without name or id columns the empty map is returned, so every end sample in
                // ApplyQualifiedIterationBump is then held.
                if (sampleNameAttribute is null || sampleIDAttribute is null)
                {
                    return lookup;
                }

                instanceFilter.AddCriterion(new CriterionAttributeComparison(
                    instanceIdAttribute,
                    new AttributeConstant("", InstanceID.ToString(), ColumnDataType.Integer),
                    CriterionOperator.EqualsAny));

                // Groups by sample name and id; only columns 0 and 1 are read, and the count
                // column is ignored.
                var queryString = this.QueryGenerator.GetQueryString_GetCountGroupBy(
                    new List<IAttribute> { sampleNameAttribute, sampleIDAttribute },
                    instanceFilter, distinct: true);
                var table = MainDatabase.GetDatatable(queryString);
                if (table is not null && table.Columns.Count > 1)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Rows with a null name, a null id or a non-numeric id are skipped.
                        if (DBNull.Value.Equals(row[0]) || DBNull.Value.Equals(row[1]) || !long.TryParse(row[1].ToString(), out var metaId))
                        {
                            continue;
                        }
                        var sampleName = row[0].ToString();
                        // The first id seen wins: rows (Gold, 5) then (gold, 7) give Gold → 5, so
                        // the result depends on row order.
                        if (!string.IsNullOrWhiteSpace(sampleName) && !lookup.ContainsKey(sampleName))
                        {
                            lookup[sampleName] = metaId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the ids collected so far are still returned, and outputs with
                // no entry are held by the caller.
                LoggerHelper.HandleException(ex);
            }
            return lookup;
        }
        #endregion
    }
}
