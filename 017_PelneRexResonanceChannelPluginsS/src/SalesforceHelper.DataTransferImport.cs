using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;
using System.Xml.Linq;
using System.IO;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    // The header positions of a CSV answer, under the name of the method that reads them.
    using RetrieveCSVHeaderColumnPosition = CSVHeaderInfo;
  internal sealed partial class SalesforceHelper
  {
    /// <summary>
    /// This function gets the Fulfillment State Result of the existing leads or contact Ids and updates the states in the Data warehouse tables of associated execution records.
    /// </summary>
    /// <param name="dcRecords">Data connector result records - all related execution records for a single job collected from Salesforce</param>
    ///  <param name="errors">Errors that occurred during import will be placed in this list.</param>
    public void ImportSalesforceDataTransfer(ChannelSalesforce channel, Client client, DatabaseAdapterObjects databaseObjects, XElement elemDetails, string campaignMemberLookupTableName, List<ExecutionRecord> dcRecords, string opsConnectionString, out List<Exception> errors)
    {
      try
      {
        // This is assigned before any early return, so callers always get a list, even when there
        // are no records or no results.
        errors = new List<Exception>();

        bool isUpdatedFieldAvailable = false;

        // A year of 1900 from GetLastSyncDate means no stored last-sync value. The block below
        // then falls back to the earliest execution date.
        DateTime lastSync = GetLastSyncDate(elemDetails, "lastSynchDt");
        if (dcRecords is null)
        {
          return;
        }

        // If the last sync date is 1900, key value is not available, take the earliest execution date
        if (lastSync.Year == 1900)
        {
          // Now is only a starting bound. Any execution date earlier than it replaces it, so with
          // an empty list of records it would stay as now.
          lastSync = DateTime.Now; // set date to now

          // Iterate through lost of records, determine earliest execution date
          foreach (var record in dcRecords)
          {
            if (lastSync > record.Details.ExecutionDate)
            {
              lastSync = record.Details.ExecutionDate;
            }
          }

          // The fallback is built from local times and converted to UTC here, so it matches the
          // UTC modified dates read from the results further down.
          lastSync = lastSync.ToUniversalTime();
        }

        var updateDataTable = new DataTable();

        var firstCampaignMemberLookupMapping = channel.SalesforceFieldMappings.FirstOrDefault(s => s?.Attribute?.DatabaseColumnName == AdditionalColumnsForRelationalTable.CampaignMemberLinkField);
        var memberFieldList = new StringBuilder(128);
        var cols = new List<DataColumn>
        {
          // Add at the front: we use the address key the same way we do in a regular import.
          new DataColumn
          {
            ColumnName = "AddressKey",
            DataType = typeof(string)
          },
          // Add the results table so we know which table to perform the update on.
          new DataColumn
          {
            ColumnName = "ResultsTableName",
            DataType = typeof(string)
          },
          new DataColumn
          {
            ColumnName = "ExecutionId",
            DataType = typeof(string)
          },
        };
        DataColumn[]? newColumns = null;

        if (channel.AllowUpdate)
        {
          // Check for the updated time column - we can do a smarter update if we have this.
          var updatedTimeField = channel.SalesforceFieldMappings.FirstOrDefault(c => c.Attribute?.IsUpdatedDateCandidate == true);
          if (updatedTimeField?.Attribute != null)
          {
            if (updatedTimeField.Attribute.DatabaseTable.Name == firstCampaignMemberLookupMapping?.Attribute.DatabaseTable.Name)
            {
              cols.Add(new DataColumn
              {
                ColumnName = updatedTimeField.Attribute.DatabaseColumnName,
                DataType = typeof(string),
                MaxLength = updatedTimeField.Attribute.Length
              });
              isUpdatedFieldAvailable = true;
            }
          }

          // Append member fields to the member options.
          var baseCount = cols.Count;
          memberFieldList.Append(GetSalesforceMappingFieldList(channel, cols));
          // The slice holds only the columns that GetSalesforceMappingFieldList appended. For
          // example, with 4 base columns (3 fixed plus the updated-time column) growing to 6, this
          // takes GetRange(4, 2). Their order must match the order of the member values that
          // follow LastModifiedDate in each CSV row.
          newColumns = cols.GetRange(baseCount, cols.Count - baseCount).ToArray();
          foreach (var c in cols)
          {
            // The table gets columns only when AllowUpdate is set. Otherwise no rows are ever
            // added, and the flushes pass an empty table.
            updateDataTable.Columns.Add(c);
          }
        }

        List<string> executionIds = new List<string>();

        foreach (var record in dcRecords)
        {
          executionIds.Add(record.ExecutionId);
        }

        // Avoid processing empty dcRecords
        if (!executionIds.Any())
        {
          return;
        }

        // The empty list is passed as an argument to the query, and the member field list sets
        // which extra fields are requested. A query error is recorded, and whatever streams came
        // back are still processed.
        var csvDataStreams = client.GetSalesForceFulfillmentStateResult(((SalesforceObjectEnum)(channel.SalesForceObjectID)), lastSync, new List<int>(), memberFieldList, executionIds, out Exception? queryError);

        if (queryError != null)
        {
          errors.Add(queryError);
        }

        if (csvDataStreams is null || csvDataStreams.Count <= 0)
        {
          return;
        }

        // Read each result in all the streams returned for relevant fields
        var leadStatus = "Contact";
        // These values carry over from row to row. If a row lacks the status or modified-date
        // column, the previous row's value, or the initial value, is used.
        var lastModifiedDate = DateTime.Now;
        var workflowsToUpdate = new Dictionary<string, long>();
        foreach (var csvDataStream in csvDataStreams)
        {
          // Disposing the reader also disposes the underlying stream.
          using (var reader = new StreamReader(csvDataStream.Value))
          {
            int updatesBatchCount = 0;
            string[]? memberFields = null;
            RetrieveCSVHeaderColumnPosition? headerInfo = null;
            if (!reader.EndOfStream)
            {
              var line = reader.ReadLine();

              /* check if the query returns 'Records not found for this query' message
               *
               */
              if ("Records not found for this query".Equals(line, StringComparison.InvariantCultureIgnoreCase) || string.IsNullOrWhiteSpace(line))
              {
                // A stream that holds only this message or a blank first line has no header, so
                // the whole stream is skipped.
                continue;
              }

              // Get the header of the csv file and obtain the field positions
              RetrieveCSVHeaderColumnPosition(line, out headerInfo);

              if (headerInfo is not null
                && headerInfo.FieldCount != 0)
              {
                while (!reader.EndOfStream)
                {
                  line = reader.ReadLine();
                  string sfId = string.Empty;
                  string[] values = SalesforceCSVParser.Instance.Tokenize(line);

                  //only interested if the column counts match
                  if (headerInfo.FieldCount == values.Length)
                  {

                    //  * Get the Salesforce Id from the result
                    //  */

                    if (headerInfo.Id is not null
                      && headerInfo.Id >= 0
                      && values[(int)headerInfo.Id] is not null)
                    {
                      sfId = values[(int)headerInfo.Id];
                    }

                    //  * Obtain Lead Status for Lead object types
                    //  * Contact Status for contact object types (HardCoded for now, we can implement if needed from job details)
                    //  */

                    if (headerInfo.LeadStatusPosition is not null
                      && headerInfo.LeadStatusPosition >= 0)
                    {
                      leadStatus = values[(int)headerInfo.LeadStatusPosition];
                    }

                    //  * Get Modified Date of the result
                    //  */
                    if (headerInfo.LastModifiedDatePosition is not null
                      && headerInfo.LastModifiedDatePosition >= 0)
                    {
                      if (values[(int)headerInfo.LastModifiedDatePosition] is not null)
                      {
                        lastModifiedDate = DateTime.Parse(values[(int)headerInfo.LastModifiedDatePosition]).ToUniversalTime();
                      }

                      // Every value after the LastModifiedDate position is treated as a member
                      // field. Row values are matched to newColumns by position, and the length
                      // check below drops rows where the counts differ.
                      memberFields = values.Where((s, i) => i > headerInfo.LastModifiedDatePosition).ToArray();
                    }

                    // lastModifiedDate preferrably should be the max of the just modified lastModifiedDate
                    // however using a time stamp from the record means we can start importing before any DC processing
                    // has occurred (as we can't know for sure when we have the relevant SF result).
                    lastSync = lastModifiedDate;

                    /** Get all the executionIds which need to be updated in db
                    *
                    */
                    var executionMappings = GetExecutionIdsDataTransfer(channel, databaseObjects, client, campaignMemberLookupTableName, sfId);
                    if (executionMappings != null)
                    {
                      foreach (var sfIdRpExeIdMatch in executionMappings)
                      {
                        var rpChannelExecutionId = sfIdRpExeIdMatch.Value;
                        // SingleOrDefault throws if two records share an execution id.
                        var record = dcRecords.Where(r => r.ExecutionId == rpChannelExecutionId).SingleOrDefault();
                        if (record is null)
                        {
                          continue;
                        }

                        // Counts are kept per workflow association id, one for each matched
                        // execution mapping. They feed the "Updated Records" metric later.
                        if (!workflowsToUpdate.ContainsKey(record.Details.WorkflowAssociationId))
                        {
                          workflowsToUpdate.Add(record.Details.WorkflowAssociationId, 1);
                        }
                        else
                        {
                          workflowsToUpdate[record.Details.WorkflowAssociationId]++;
                        }

                        if (record != null)
                        {
                          var activityTablePrefix = record.Details.DefaultTable;

                          if (channel.AllowUpdate)
                          {
                            if (memberFields is not null
                                  && memberFields.Any()
                                  && newColumns is not null
                                  && newColumns.Any()
                                  && memberFields.Length == newColumns.Length)
                            {
                              // We have at least one (max of two) member fields to update.
                              var rowValues = new List<object?>() { sfIdRpExeIdMatch.Key, activityTablePrefix, rpChannelExecutionId };
                              // When the updated-time column is present, it sits fourth in the
                              // table, right after the three fixed columns. The value placed there
                              // must keep that position so the following member values line up.
                              if (isUpdatedFieldAvailable)
                              {
                                rowValues.Add(lastModifiedDate);
                              }
                              for (int i = 0; i < memberFields.Length; i++)
                              {
                                rowValues.Add(GetDataBaseOnDataColumnType(memberFields[i], newColumns[i]));
                              }
                              updateDataTable.Rows.Add(rowValues.ToArray());
                            }
                          }
                          // The count rises for each matched record, whether or not a row was
                          // added to the table.
                          updatesBatchCount++;
                        }
                      }
                    }
                    //Flush it to DB when data is more than 3k
                    if (updatesBatchCount > 3000)
                    {
                      UpdateDataWarehouseDataTransfer(updateDataTable, dcRecords, firstCampaignMemberLookupMapping, databaseObjects);
                      updateDataTable.Rows.Clear();
                      updatesBatchCount = 0;
                    }
                  } // end checking length
                }
              }
            }

            // Flush out anything left.
            if (updatesBatchCount > 0 && updatesBatchCount <= 3000)
            {
              try
              {
                UpdateDataWarehouseDataTransfer(updateDataTable, dcRecords, firstCampaignMemberLookupMapping, databaseObjects);
              }
              catch (Exception updateExc)
              {
                errors.Add(updateExc);
              }
              finally
              {
                updateDataTable.Rows.Clear();
              }
            }
          }
        }

        // Update the List Synch cumulative records
        using (var timeCtx = ContextHelper.GetClientOpsContext(opsConnectionString, false, false))
        {
          // Counts are saved before the last-sync date is updated.
          this.UpdateListSyncResult(timeCtx, workflowsToUpdate);
          timeCtx.SaveChanges();
        }
        // Reset the last updated time -- this needs to be set for the next data transfer connector to run - we're using a timestamp based on the member.
        SetLastSyncDate(elemDetails, "lastSynchDt", lastSync);
      }
      catch (Exception ex)
      {
        PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
        throw;
      }
    }
    /// <summary>
    /// Update the list sync result cumulative item within this instance.
    /// </summary>
    private void UpdateListSyncResult(ClientOpsContext opsContext, Dictionary<string, long> workflowsToUpdate)
    {
      try
      {
        if (workflowsToUpdate is null)
        {
          return; //there are no records to update.
        }

        foreach (var workflowMatch in workflowsToUpdate)
        {
          var workflowAssociationId = workflowMatch.Key;
          // new Guid throws FormatException for a key that is not a valid GUID. The exception is
          // logged and rethrown.
          var listSynchDB = opsContext.ListSynchs.Where(l => l.WorkflowAssociationID == new Guid(workflowAssociationId)).FirstOrDefault();
          if (listSynchDB != null)
          {
            var item = new ListSynchItem
            {
              ListDetails = listSynchDB
            };
            var cumulative = item.CumulativeResults;
            if (cumulative is null)
            {
              // This returns from the whole method, so workflows later in the dictionary are left
              // unchanged for this run.
              return;
            }

            if (!cumulative.SupportsOutboundResults)
            {
              cumulative.SupportsOutboundResults = true;
            }

            if (cumulative.OutboundResults is null)
            {
              cumulative.OutboundResults = new ListSynchCumulativeResult();
            }

            if (!cumulative.OutboundResults.TotalCount.HasValue)
            {
              cumulative.OutboundResults.TotalCount = 0;
            }

            // The set is named outbound, but its rows are added to the inbound cumulative results.
            var outboundResult = new Process.Base.ProcessInstance.ResultSet
            {
              Name = "Data Connector Inbound",
              LabelTitle = "Name",
              ValueTitle = "Count"
            };

            outboundResult.AddRow("Updated Records", workflowMatch.Value);

            if (outboundResult.Rows.Any())
            {
              if (!cumulative.SupportsInboundResults)
              {
                cumulative.SupportsInboundResults = true;
              }
              if (cumulative.InboundResults is null)
              {
                cumulative.InboundResults = new ListSynchCumulativeResult();
              }
              if (cumulative.InboundResults.Metrics is null)
              {
                cumulative.InboundResults.Metrics = new List<ListSyncMetric>();
              }
              if (!cumulative.InboundResults.TotalCount.HasValue)
              {
                cumulative.InboundResults.TotalCount = 0;
              }

              foreach (var row in outboundResult.Rows)
              {
                // Metrics are matched by name and added to. For example, an existing "Updated
                // Records" count of 10 plus 5 gives 15, and TotalCount rises by the same 5.
                var existingMetric = cumulative.InboundResults.Metrics.FirstOrDefault(m => m.Name == row.Label);
                if (existingMetric == null)
                {
                  cumulative.InboundResults.Metrics.Add(new ListSyncMetric()
                  {
                    Name = row.Label,
                    Count = row.Value
                  });
                }
                else
                {
                  existingMetric.Count += row.Value;
                }
                cumulative.InboundResults.TotalCount = cumulative.InboundResults.TotalCount + row.Value;
              }
            }
            // This only changes the tracked entity. It is written when the caller calls
            // SaveChanges.
            listSynchDB.CumulativeResults = JsonConvert.SerializeObject(cumulative);
          }
        }
      }
      catch (Exception ex)
      {
        PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
        throw;
      }
    }
  }
}
