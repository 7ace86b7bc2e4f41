/*
 * Collects the send jobs recorded over the last 30 days for each channel execution it is given,
 * reading them from relational tables or from a document store depending on the adapter's mode. In
 * relational mode it first calls ImportSendIds, then builds one data-sampler query per execution.
 * It picks the send-ID lookup table while an execution is still running and the tracking table
 * once it is Completed. In document mode it builds a decision filter per execution and reads
 * SendID and DateSent attribute pairs. A failure for one execution is logged and skipped, so the
 * result holds whatever the other executions produced.
 */
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.QueryGenerator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.Decisions;
using System.ServiceModel;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Returns one ExactTargetSendJob per qualifying row, tagged with the execution's ID and
        /// results table name; an empty activeFulfillmentActivities gives an empty list.
        /// opsConnection is only used in document mode.
        /// </summary>
        public static List<ExactTargetSendJob> GetSendIDs(String opsConnection, ChannelExactTargetEmail channel, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, XElement elemDetails)
        {
            try
            {
                // Shared accumulator for both branches; jobs from every execution are appended
                // here in loop order.
                List<ExactTargetHelper.ExactTargetSendJob> exactTargetSendJobs = new List<ExactTargetHelper.ExactTargetSendJob>();
                if (!databaseObjects.IsDocumentDatabaseMode)
                {
                    // Runs before any lookup query in relational mode and outside the
                    // per-execution try, so an exception here reaches the outer catch and is
                    // rethrown rather than skipped.
                    ExactTargetHelper.ImportSendIds(channel, databaseObjects, activeFulfillmentActivities, elemDetails);
                    IQueryGenerator queryGenerator = databaseObjects.QueryGenerator;
                    IDatabaseAccess databaseAccess = databaseObjects.DatabaseAccess;
                    foreach (ChannelExecution channelExecution in activeFulfillmentActivities)
                    {
                        try
                        {
                            // Any status other than Completed, including values that match no enum
                            // member, takes the lookup-table path.
                            if (channelExecution.ExecutionStatus != ChannelExecutionStatus.Completed.ToString())
                            {
                                // Fetched inside the loop, so a failure here is confined to this
                                // execution's try block.
                                DatabaseTable sendIdLookupTable = ExactTargetHelper.GetSendIdLookupTable(databaseObjects);
                                AttributeColumn sendIdColumn = new AttributeColumn(sendIdLookupTable.GetColumn("SendID"));
                                AttributeColumn channelExecutionIdColumn = new AttributeColumn(sendIdLookupTable.GetColumn("ChannelExecutionID"));
                                AttributeColumn dateSentColumn = new AttributeColumn(sendIdLookupTable.GetColumn("DateSent"));
                                AttributeColumn channelIdColumn = new AttributeColumn(sendIdLookupTable.GetColumn("ChannelID"));
                                // The selected columns are SendID and DateSent, which are exactly
                                // the two fields read back from each row below.
                                AttributeGroup attributeGroup = new AttributeGroup(sendIdLookupTable.GetAsDefaultResolutionLevel("SendID"))
                                  {
                                    sendIdColumn,
                                    dateSentColumn
                                  };
                                SelectionRule selectionRule = new SelectionRule(string.Empty, attributeGroup.ResolutionLevel);
                                CriteriaList criteriaList = new CriteriaList(string.Empty, sendIdLookupTable);
                                selectionRule.AddCriteria(criteriaList);
                                // The three criteria in this list are all applied to the query:
                                // this execution's GUID, this channel's ID as a string, and a sent
                                // date within the window.
                                criteriaList.Add(new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(channelExecutionIdColumn, new PelneRex.Resonance.Attribute.AttributeConstant(channelExecution.ChannelExecutionID, PelneRex.Resonance.DatabaseObjects.ColumnDataType.GUID)));
                                criteriaList.Add(new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(channelIdColumn, new PelneRex.Resonance.Attribute.AttributeConstant(channel.ID.ToString(), PelneRex.Resonance.DatabaseObjects.ColumnDataType.String)));
                                // The cutoff is local time minus 30 days, so a job run at noon
                                // keeps a row sent 30 days earlier at 12:00 and drops one sent at
                                // 11:59.
                                criteriaList.Add(new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(dateSentColumn, new PelneRex.Resonance.Attribute.AttributeConstant(DateTime.Now.AddDays(-30.0), PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime), PelneRex.Resonance.SelectionRules.CriterionOperator.GreaterThanEqualTo));
                                PelneRex.Resonance.DataSampler.DataSamplerSelect dataSamplerSelect = new PelneRex.Resonance.DataSampler.DataSamplerSelect(attributeGroup);
                                // No deduplication, so two identical SendID and DateSent rows
                                // yield two identical jobs.
                                dataSamplerSelect.DeduplicationRule = PelneRex.Resonance.DataSampler.eDeduplicationRule.NoDeduplication;
                                PelneRex.Resonance.DataSampler.DataSamplerSelect sampler = dataSamplerSelect;
                                sampler.Filters.Add(selectionRule);
                                // The sampler becomes generated query text, which is executed as a
                                // single DataTable; every row is held in memory before the loop
                                // starts.
                                foreach (DataRow row in (InternalDataCollectionBase) databaseAccess.GetDatatable(queryGenerator.GetDataSampleQueries(sampler)).Rows)
                                {
                                    // Rows missing either value are skipped. A SendID that
                                    // int.Parse rejects, or a DateSent that is not a DateTime,
                                    // throws into the per-execution catch, so the rest of that
                                    // execution's rows are lost while rows already added stay in
                                    // the list.
                                    if (row["SendID"] != DBNull.Value && row["DateSent"] != DBNull.Value)
                                        exactTargetSendJobs.Add(new ExactTargetHelper.ExactTargetSendJob()
                                        {
                                            ChannelExecutionID = channelExecution.ChannelExecutionID,
                                            ResultsTableName = channelExecution.ResultsTableName,
                                            SendID = int.Parse(row["SendID"].ToString()),
                                            DateSent = (DateTime) row["DateSent"]
                                        });
                                }
                            }
                            else
                            {
                                // Completed executions are read from the tracking table instead of
                                // the lookup table, using the same column names.
                                DatabaseTable mustTrackingTable = ExactTargetHelper.GetTrackingTable(databaseObjects);
                                AttributeColumn sendIdColumn = new AttributeColumn(mustTrackingTable.GetColumn("SendID"));
                                AttributeColumn channelExecutionIdColumn = new AttributeColumn(mustTrackingTable.GetColumn("ChannelExecutionID"));
                                AttributeColumn dateSentColumn = new AttributeColumn(mustTrackingTable.GetColumn("DateSent"));
                                AttributeGroup attributeGroup = new AttributeGroup(mustTrackingTable.GetAsDefaultResolutionLevel("SendID"))
                                  {
                                    sendIdColumn,
                                    dateSentColumn
                                  };
                                SelectionRule selectionRule = new SelectionRule(string.Empty, attributeGroup.ResolutionLevel);
                                CriteriaList criteriaList = new CriteriaList(string.Empty, mustTrackingTable);
                                selectionRule.AddCriteria(criteriaList);
                                criteriaList.Add(new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(channelExecutionIdColumn, new PelneRex.Resonance.Attribute.AttributeConstant(channelExecution.ChannelExecutionID, PelneRex.Resonance.DatabaseObjects.ColumnDataType.GUID)));
                                // Unlike the lookup-table query, this one has no ChannelID
                                // criterion, so it matches on execution ID and date only.
                                criteriaList.Add(new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(dateSentColumn, new PelneRex.Resonance.Attribute.AttributeConstant(DateTime.Now.AddDays(-30.0), PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime), PelneRex.Resonance.SelectionRules.CriterionOperator.GreaterThanEqualTo));
                                PelneRex.Resonance.DataSampler.DataSamplerSelect dataSamplerSelect = new PelneRex.Resonance.DataSampler.DataSamplerSelect(attributeGroup);
                                dataSamplerSelect.DeduplicationRule = PelneRex.Resonance.DataSampler.eDeduplicationRule.NoDeduplication;
                                PelneRex.Resonance.DataSampler.DataSamplerSelect sampler = dataSamplerSelect;
                                sampler.Filters.Add(selectionRule);
                                foreach (DataRow row in (InternalDataCollectionBase) databaseAccess.GetDatatable(queryGenerator.GetDataSampleQueries(sampler)).Rows)
                                {
                                    if (row["SendID"] != DBNull.Value && row["DateSent"] != DBNull.Value)
                                        exactTargetSendJobs.Add(new ExactTargetHelper.ExactTargetSendJob()
                                        {
                                            ChannelExecutionID = channelExecution.ChannelExecutionID,
                                            ResultsTableName = channelExecution.ResultsTableName,
                                            SendID = int.Parse(row["SendID"].ToString()),
                                            DateSent = (DateTime) row["DateSent"]
                                        });
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs and continues with the next execution; the list is still
                            // returned even if every execution fails.
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }
                else
                {
                    // Document mode skips ImportSendIds and has no status split: every execution
                    // is queried against the send-ID lookup document.
                    foreach (ChannelExecution channelExecution in activeFulfillmentActivities)
                    {
                        try
                        {
                            // Resolved once per execution and shared by the decision and the
                            // execution context, so both filter the same document type.
                            IDocumentDefinition sendIdLookupDcumentDefinition = ExactTargetHelper.GetSendIDLookupDcumentDefinition();
                            DocumentDatabaseDecision databaseDecision = new DocumentDatabaseDecision()
                            {
                                DocumentDefinition = sendIdLookupDcumentDefinition
                            };
                            // Each decision item is passed an empty nullable Guid as its second
                            // argument, alongside the field name, the value and the operator.
                            databaseDecision.AddDecisionItem("ChannelExecutionID", new Guid?(), channelExecution.ChannelExecutionID, DecisionAttributeNumericOperator.IsEqualTo);
                            databaseDecision.AddDecisionItem("ChannelID", new Guid?(), channel.ID.ToString(), DecisionAttributeNumericOperator.IsEqualTo);
                            // This cutoff is computed from UtcNow, whereas the relational branch
                            // uses local time, so the two windows differ by the server's UTC
                            // offset.
                            databaseDecision.AddDecisionItem("DateSent", new Guid?(), DateTime.UtcNow.AddDays(-30.0), DecisionAttributeNumericOperator.IsGreaterThanOrEqualTo);
                            IExecutionContext newExecutionContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(sendIdLookupDcumentDefinition);
                            newExecutionContext.AddFilterRule(databaseDecision);
                            DataReaderOptions readerOptions1 = new DataReaderOptions();
                            readerOptions1.Attributes.Add(new PelneRex.Resonance.Attribute.AttributeParameter()
                            {
                                Name = "SendID"
                            });
                            // readerOptions2 is the same object as readerOptions1, so the options
                            // carry SendID first and DateSent second. The row handling below
                            // depends on that order, taking the first attribute as SendID and the
                            // last as DateSent.
                            DataReaderOptions readerOptions2 = readerOptions1;
                            readerOptions2.Attributes.Add(new PelneRex.Resonance.Attribute.AttributeParameter()
                            {
                                Name = "DateSent"
                            });
                            // Reads every matching row through opsConnection; each yielded row is
                            // a list of attributes in the requested order.
                            foreach (List<DataReaderAttribute> dataReaderAttributeList in newExecutionContext.ReadAllRows(opsConnection, readerOptions2, 100000))
                            {
                                // SendID must arrive as a string. Rows whose first value is null
                                // or numeric are dropped silently rather than raising an error.
                                if (dataReaderAttributeList.Count > 0 && dataReaderAttributeList.First<DataReaderAttribute>().Value is string)
                                {
                                    int sendId;
                                    // TryParse keeps a non-numeric SendID from throwing: "12345"
                                    // becomes 12345, while "abc" skips the row.
                                    if (int.TryParse((string) dataReaderAttributeList.First<DataReaderAttribute>().Value, out sendId))
                                    {
                                        // If a row held only one attribute, Last would return the
                                        // SendID string, which fails the DateTime test below and
                                        // drops the row.
                                        object dateSentValue = dataReaderAttributeList.Last<DataReaderAttribute>().Value;
                                        if (dateSentValue is DateTime)
                                        {
                                            DateTime dateSent = (DateTime) dateSentValue;
                                            exactTargetSendJobs.Add(new ExactTargetHelper.ExactTargetSendJob()
                                            {
                                                ChannelExecutionID = channelExecution.ChannelExecutionID,
                                                ResultsTableName = channelExecution.ResultsTableName,
                                                SendID = sendId,
                                                DateSent = dateSent
                                            });
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Same per-execution isolation as the relational branch: the error is
                            // logged and the remaining executions are still read.
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }
                // Jobs keep execution order, and within an execution they keep row order.
                return exactTargetSendJobs;
            }
            catch (Exception ex)
            {
                // Failures outside the per-execution blocks, such as ImportSendIds, are logged and
                // then rethrown with their original stack, so the caller receives no partial list.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
