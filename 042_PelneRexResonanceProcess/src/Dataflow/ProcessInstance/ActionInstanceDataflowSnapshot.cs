/*
 * Writes the current dataflow audience into a persisted snapshot table. It looks up the snapshot
 * definition by PersistedDataflowID in the operational database. It builds the column set from the
 * contact table: resolution key, primary key, the sample-name column and optional metadata. It
 * then runs data-sampler queries limited to this action's input filter. Two follow-up steps, a
 * unique index on the key and marking cached attribute values for refresh, swallow their own
 * failures, so the snapshot table stands even if they fail.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.SessionStorage;
using System;
using System.Linq;
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared.Exceptions;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public class ActionInstanceDataflowSnapshot : ActionInstanceDataflowBase
    {
        public ActionInstanceDataflowSnapshot()
            : base()
        {
        }
        public ActionInstanceDataflowSnapshot(IAction action, IProcessInstance processInst)
            : base(action, processInst)
        {
        }

        public override void Play()
        {
            try
            {
                ActionPersistedDataflow dfAction = (ActionPersistedDataflow)ProcessAction;
                DataflowInstance dfInstance = (DataflowInstance)ProcessInstance;

                DataflowTemplate dfTemplate = dfInstance.DataflowTemplate;
                DataflowTemplateDefinition templateDefinition = dfTemplate.OutputDefinition;

                DataflowSnapshots snapshots = CollectionPersistence.GetObjectCollection<DataflowSnapshots>(dfInstance.OperationalDatabase.ConnectionString);

                DataflowSnapshot defn = snapshots.GetObject(dfAction.PersistedDataflowID);

                // action does not exist
                if (defn == null)
                {
                    // A definition ID with no stored snapshot is reported as a user-facing error.
                    throw DataflowUserException.AudienceSnapshotCannotBeFound();
                }

                if (dfInstance.ContactTable == null)
                {
                    // Every snapshot column is read from the contact table, so nothing can proceed
                    // without it.
                    throw PelneRexException.WithMessage("Audience temp table not set");
                }

                AttributeGroup attributes = new AttributeGroup(new ResolutionLevel(dfInstance.ContactTable, dfInstance.ContactTable.GetColumn(dfTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName)));
                
                // Null when the contact table lacks the resolution key; the key column is then
                // left out and no index is built.
                DatabaseColumn column = dfInstance.ContactTable.GetColumn(dfTemplate.DefaultResolutionLevel.ResolutionKey.ColumnName);
                if (column != null)
                {
                    attributes.Add(new AttributeColumn(column));
                }

                // The primary key is added only when it is defined and differs from the key
                // column, or the key column is missing. For example, key "CustomerID" with primary
                // key "CustomerID" yields one column, not two.
                if (!string.IsNullOrEmpty(templateDefinition.ResolutionLevel.DefaultTable.PrimaryKey))
                {
                    if (column == null || templateDefinition.ResolutionLevel.DefaultTable.PrimaryKey != column.ColumnName)
                    {
                        DatabaseColumn primary = dfInstance.ContactTable.GetColumn(templateDefinition.ResolutionLevel.DefaultTable.PrimaryKey);
                        if (primary != null)
                        {
                            attributes.Add(new AttributeColumn(primary));
                        }
                    }
                }

                var nameColumn = new AttributeColumn(dfInstance.ContactTable.GetColumn(templateDefinition.SampleNameField));

                // A configured OutputFieldName renames the sample-name column and turns off
                // database naming so the given name is used as is.
                if (!string.IsNullOrWhiteSpace(defn.OutputFieldName))
                {
                    nameColumn.UseDBNaming = false;
                    nameColumn.Name = defn.OutputFieldName;
                }

                attributes.Add(nameColumn);

                // Metadata is included only when the definition asks for it and a metadata table
                // exists. Only default metadata items whose DB field name matches a column of the
                // metadata attribute group are added.
                if (defn.PersistMetadata && dfInstance.MetaDataTable != null)
                {
                    AttributeGroup metadataAttribs = dfInstance.MetaDataTable.GetAsAttributeGroup(templateDefinition.SampleIDField);
                
                    foreach (IMetaItem item in templateDefinition.DefaultMetadata)
                    {
                        IAttribute s_a = metadataAttribs.FirstOrDefault(a => a.DatabaseColumnName == item.DBFieldName);

                        if (s_a != null)
                        {
                            attributes.Add(s_a);
                        }
                    }

                    // The contact-to-metadata join on SampleIDField is added as a temporary join
                    // only if it is not already in the join list.
                    if (!dfInstance.QueryGenerator.JoinList.JoinExists(dfInstance.ContactTable.DatabaseID, dfInstance.ContactTable.TableName, dfInstance.MetaDataTable.TableName))
                    {
                        dfInstance.QueryGenerator.AddTemporaryJoin(dfInstance.ContactTable, dfInstance.ContactTable.GetColumn(templateDefinition.SampleIDField), dfInstance.MetaDataTable, dfInstance.MetaDataTable.GetColumn(templateDefinition.SampleIDField));
                    }
                }

                // The table name is upper-cased here, and the index and attribute-value steps
                // below use the same upper-cased name, so all three refer to one table.
                DataSamplerTable sampler = new DataSamplerTable(attributes, defn.SnapshotTableName.ToUpper(), false)
                {
                    OutputMode = eOutputMode.Snapshot,
                };

                // Restricts the snapshot to the rows coming into this action.
                sampler.Filters.Add(GetInputFilter());

                dfInstance.MainDatabase.Execute(dfInstance.QueryGenerator.GetDataSampleQueries(sampler));

                try
                {
                    // A unique index on the resolution key is attempted only when that column
                    // exists and the generator supports indexing. AddIndex reports whether to
                    // create the index and whether it is clustered.
                    if (column != null && dfInstance.QueryGenerator.IsIndexingSupported)
                    {
                        var idx = new DataSamplerIndex()
                        {
                            FieldName = column.ColumnName,
                            IsUnique = true
                        };

                        if (sampler.AddIndex(idx, out bool isClustered))
                        {
                            List<string> queries = new List<string>();

                            dfInstance.QueryGenerator.GetQueryStrings_IndexColumn
                                (queries, dfInstance.QueryGenerator.WriteSchema, defn.SnapshotTableName.ToUpper(),
                                new DatabaseIndex(idx.FieldName)
                                {
                                    IsClustered = isClustered,
                                    IsUnique = idx.IsUnique
                                });

                            dfInstance.MainDatabase.Execute(queries);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Index errors are logged and not rethrown, so the snapshot already written is
                    // kept.
                    LoggerHelper.HandleException(ex);
                }

                try
                {
                    DatabaseObjectsDataContext dbContext = new DatabaseObjectsDataContext(dfInstance.OperationalDatabase.ConnectionString);
                    // Flags every stored attribute value belonging to the snapshot table for
                    // refresh. Any error here is discarded without logging.
                    foreach (var attr in dbContext.db_AttributeValues.Where(attr => attr.TableName == defn.SnapshotTableName.ToUpper()))
                    {
                        attr.PendingRefresh = true;
                    }
                    dbContext.SubmitChanges();
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                // Errors from the main snapshot path are logged and rethrown to the caller.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// No result sets are produced for a snapshot action.
        /// </summary>
        protected override void GenerateReports()
        {
        }
    }
}
