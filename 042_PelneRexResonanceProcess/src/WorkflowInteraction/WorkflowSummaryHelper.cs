using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Shared.Diagnostics;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// This helper class is for the Summary Page
    /// </summary>
    public static class WorkflowSummaryHelper
    {
        /// <summary>
        /// Returns the five fields the summary page can search on. The FieldName strings are the
        /// keys that GetWorkflowSummaries and GetListenerWorkflowSummaries switch on, so renaming
        /// one here without changing those switches silently drops that filter.
        /// </summary>
        public static List<SearchField> GetWorkflowSummarySearchFields()
        {
            var fields = new List<SearchField>
            {
                new SearchField{Name="Workflow activation date", FieldName="Workflow activation date", FieldDataType=FieldDataType.DateTime},
                new SearchField{Name="Last activity event date", FieldName="Last activity event date",  FieldDataType=FieldDataType.DateTime},
                new SearchField{Name="Activity Status", FieldName="Activity Status",  FieldDataType=FieldDataType.Constrained, ConstrainedValues=Enum.GetNames(typeof(WorkflowInstanceStatus)).ToList()},
                new SearchField{Name="Interaction Status", FieldName="Interaction Status",  FieldDataType=FieldDataType.Constrained, ConstrainedValues=new List<string> {"Paused", "WaitingForTrigger", "Playing", "Completed",
                    "Stopped", "Pausing", "Stopping", "PauseRequested", "StopRequested", "ResumePlayRequested", "Failed", "PlayRequested", "WaitingNextTrigger", "RollBackRequested", "RollingBack", "RolledBack", "RollBackFailed", "TriggerDeactivated"
                }},
                new SearchField{Name="File name", FieldName="File name",  FieldDataType=FieldDataType.Constrained}
            };
            return fields;
        }

        /// <summary>
        /// Returns one page of file summaries; pageNumber is 1-based and pageSize must not be zero,
        /// because it divides the row count. The method may set
        /// searchDetails.IncludeUnexecutedInteractions to false, and that change stays visible to
        /// the caller. Each failure is logged and rethrown.
        /// </summary>
        public static WorflowSummarySearchResults GetWorkflowSummaries(string clusterConnection, string opsConnectionString, Guid clientID, WorkflowSummarySearchDetails searchDetails, int pageSize, string userName)
        {
            try
            {
                // Maps each WorkflowAssociationID to the file ID whose summary holds it, so the
                // status infos fetched at the end can be routed back; if two files share an
                // association, the last one written wins.
                var workflowLookup = default(Dictionary<Guid, Guid>);
                var results = new WorflowSummarySearchResults();
                var pageNumber = searchDetails.PageNumber;
                // Filled with the listener IN list under the wt alias, which the latest-instances
                // query uses; it stays empty when no listener activities are found, and later
                // steps test its length for that reason.
                var whereClause = new StringBuilder(128);
                // The same IN list under the w alias, for the subquery over the interaction
                // workflows table.
                var listenerQuery = string.Empty;
                List<WorkflowActivitySummary> listenerActivities = new List<WorkflowActivitySummary>();
                // The ops database holds files and workflows, while the listener lookup uses a
                // helper built from the cluster connection.
                IOpsDatabaseContextHelper helper = ContextHelper.GetContextHelper(opsConnectionString);
                // One parameter bag is shared by every command below, and each command is given
                // all of its entries, so names must stay unique across every criterion.
                var parameters = new Dictionary<string, object>();
                try
                {
                    // Runs before the filters are built because its results decide whether the
                    // listener IN list is ORed into them.
                    listenerActivities = GetListenerWorkflowSummaries(clusterConnection, clientID, searchDetails);
                    if (listenerActivities.Any())
                    {
                        whereClause.Append("wt.[WorkflowAssociationID] IN (");
                        var isFirst = true;
                        foreach (var sum in listenerActivities)
                        {
                            if (!isFirst)
                            {
                                whereClause.Append(",");
                            }
                            // Each GUID is quoted and joined with commas, giving for example
                            // wt.[WorkflowAssociationID] IN ('a…','b…').
                            whereClause.Append(String.Format("'{0}'", sum.WorkflowAssociationID.ToString()));
                            isFirst = false;
                        }
                        whereClause.Append(")");
                        // Re-aliases the list so it can sit inside the EXISTS subquery, which
                        // names the interaction workflows table w.
                        listenerQuery = whereClause.ToString().Replace("wt.[WorkflowAssociationID]", "w.[WorkflowAssociationID]");
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.HandleException(e, "Business Error");
                    throw;
                }

                // get the properties we are interested in
                var wfWhere = new StringBuilder(128);
                // The builders are kept apart because each lands in a different part of the SQL:
                // wfWhere and fnwhere filter the latest-instances table, wfwhere and nwfWhere the
                // interaction workflow branch, wdWhere and nwdWhere the data workflow branch,
                // nwfwhere the files themselves, and fwhere the unexecuted-interaction branch.
                var wfwhere = new StringBuilder(128);
                var wdWhere = new StringBuilder(128);
                var fwhere = new StringBuilder(128);
                var nwfWhere = new StringBuilder(128);
                var nwdWhere = new StringBuilder(128);
                var nwfwhere = new StringBuilder(128);
                var fnwhere = new StringBuilder(128);

                // Unexecuted interactions count as NotStarted, so if an Interaction Status filter
                // is given without NotStarted they are excluded. For example, "Playing" alone
                // turns the flag off, while "Playing" plus "NotStarted" leaves it on; with no
                // status filter it is left as it was.
                if (searchDetails.IncludeUnexecutedInteractions)
                {
                    var workflowCrits = searchDetails.SearchCriteria.Where(crit => crit.Field.Name == "Interaction Status" && crit.Value != null).ToList();
                    if (workflowCrits.Any())
                    {
                        if (workflowCrits.Where(crit => crit.Value.ToString().Equals("NotStarted", StringComparison.InvariantCultureIgnoreCase)).Any() == false)
                        {
                            searchDetails.IncludeUnexecutedInteractions = false;
                        }
                    }
                }

                // process the filters
                foreach (PelneRex.Shared.SearchCriteria crit in searchDetails.SearchCriteria)
                {
                    // Criteria with a null value are skipped, and field names not listed in the
                    // switch are ignored.
                    if (crit.Value != null)
                    {
                        switch (crit.Field.FieldName)
                        {
                            case "Workflow activation date":
                                WorkflowSummarySearchCriteriaProcessor.WorkflowActivationDate(wfWhere, crit, parameters);
                                break;
                            case "Last activity event date":
                                // A last-activity date filter applies in four places at once: the
                                // latest-instances table, interaction workflows, data workflows
                                // and unexecuted files.
                                WorkflowSummarySearchCriteriaProcessor.LastActivityEventDate(wfWhere, wfwhere, wdWhere, fwhere, crit, parameters);
                                break;
                            case "Activity Status":
                                WorkflowSummarySearchCriteriaProcessor.ActivityStatus(nwfWhere, nwdWhere, crit, parameters);
                                break;
                            case "Interaction Status":
                                WorkflowSummarySearchCriteriaProcessor.InteractionStatus(fnwhere, crit, parameters);
                                break;
                            case "File name":
                                WorkflowSummarySearchCriteriaProcessor.FileName(nwfwhere, crit, parameters);
                                break;
                        }
                    }
                }

                // summarise the workflows
                DataTable summariesDataTable = null;
                // Every step shares this connection because later queries read the tables created
                // earlier on it.
                using (var conn = helper.GetConnection())
                {
                    conn.Open();
                    try
                    {
                        var getlatestInstancesWhereClause = new System.Text.StringBuilder(128);

                        // The latest-instances filter joins the activation-date and
                        // interaction-status fragments with AND.
                        if (wfWhere.Length > 0)
                        {
                            getlatestInstancesWhereClause.Append(wfWhere.ToString());
                        }

                        if (fnwhere.Length > 0)
                        {
                            if (getlatestInstancesWhereClause.Length > 0)
                            {
                                getlatestInstancesWhereClause.Append(" AND ");
                            }
                            getlatestInstancesWhereClause.Append(fnwhere.ToString());
                        }

                        // With no filters at all no WHERE is written, so every instance is kept
                        // and the listener list is not needed here.
                        if (getlatestInstancesWhereClause.Length > 0)
                        {
                            if (listenerActivities.Any())
                            {
                                // Wraps the filters so listener workflows pass even when they fail
                                // them, giving "WHERE (date AND status) OR
                                // (wt.[WorkflowAssociationID] IN (...)) ".
                                getlatestInstancesWhereClause.Insert(0, "(");
                                getlatestInstancesWhereClause.Append(String.Format(") OR ({0})", whereClause));
                            }
                            getlatestInstancesWhereClause.Insert(0, "WHERE ");
                            getlatestInstancesWhereClause.Append(" ");
                        }

                        // Add LatestWfInstances Temp table
                        var fieldDefinitions = new List<OpsFieldDefinition> {
                            new OpsFieldDefinition { Name = "VersionControlID", IsNullable = false, Type = FieldType.GUID },
                            new OpsFieldDefinition { Name = "WorkflowAssociationID", IsNullable = false, Type = FieldType.GUID },
                            new OpsFieldDefinition { Name = "WorkflowAssociationInstanceID", IsNullable = false, Type = FieldType.Integer },
                            new OpsFieldDefinition { Name = "TriggeredTimestamp", IsNullable = false, Type = FieldType.DateTime }
                        };

                        string tableName;
                        // GetCreateTableScript reports the real table name through tableName, and
                        // the later SQL must use that name rather than "tmpLatestWorkflows".
                        using (var createTempTableCmd = helper.GetCommand(conn, helper.GetCreateTableScript("tmpLatestWorkflows", true, fieldDefinitions, out tableName)))
                        {
                            createTempTableCmd.CommandTimeout = 600;
                            createTempTableCmd.ExecuteNonQuery();
                        }

                        // For each file version chain and association it keeps the highest
                        // instance ID and the earliest trigger time. For example, instances 5 and
                        // 9 triggered at 10:00 and 11:00 give one row with 9 and 10:00.
                        var latestInstancesQry = "INSERT INTO " + tableName + " ( [VersionControlID], [WorkflowAssociationID], [WorkflowAssociationInstanceID], [TriggeredTimestamp])";
                        latestInstancesQry += " SELECT f.[VersionControlID], [WorkflowAssociationID], MAX([WorkflowAssociationInstanceID]) AS [WorkflowAssociationInstanceID], MIN([TriggeredTimestamp]) AS [TriggeredTimestamp]";
                        latestInstancesQry += $" FROM [op_InteractionWorkflows] wt Inner Join [op_Files] f ON wt.[InteractionID] = f.[ID] {getlatestInstancesWhereClause} Group By f.[VersionControlID], [WorkflowAssociationID] Order By f.[VersionControlID], [WorkflowAssociationID]";
                        // Queries are written in SQL Server syntax and passed through
                        // ConvertSQLServerQuery before running.
                        latestInstancesQry = helper.ConvertSQLServerQuery(latestInstancesQry);

                        using (var getlatestInstancesCmd = helper.GetCommand(conn, latestInstancesQry))
                        {
                            // All parameters are attached even if this query references only some
                            // of them.
                            foreach (var param in parameters)
                            {
                                getlatestInstancesCmd.Parameters.Add(helper.GetParameter(param.Key, param.Value, null));
                            }
                            getlatestInstancesCmd.CommandTimeout = 600;
                            getlatestInstancesCmd.ExecuteNonQuery();
                        }

                        // The file-name filter, kept with a leading "And" so it can follow the
                        // outer WHERE.
                        string wfFilter = "";
                        if (nwfwhere.Length > 0)
                        {
                            wfFilter = $"And ({nwfwhere}) ";
                        }

                        // The data workflow branch filter; while it stays empty, that UNION ALL
                        // branch is left out entirely.
                        string filterLastActivityDate = "";
                        if (wdWhere.Length > 0)
                        {
                            filterLastActivityDate = $"And {wdWhere} ";
                        }
                        if (nwdWhere.Length > 0)
                        {
                            filterLastActivityDate = $"{filterLastActivityDate} And ({nwdWhere}) ";
                        }

                        // The interaction workflow branch filter; each part starts with "And" so
                        // it can follow the subquery's own WHERE condition.
                        string nwdWFilter = "";
                        if (wfwhere.Length > 0)
                        {
                            nwdWFilter = $"And {wfwhere} ";
                        }
                        if (nwfWhere.Length > 0)
                        {
                            nwdWFilter = $"{nwdWFilter} And ({nwfWhere}) ";
                        }
                        string whereClauseStarted = nwdWFilter;
                        // Non-empty only when listener activities were found.
                        if (whereClause.Length > 0)
                        {
                            // Only apply the where clause against parent interactions
                            if (!string.IsNullOrWhiteSpace(nwdWFilter))
                            {
                                // TrimStart then Substring(4) removes the leading "And " so the
                                // filters can be ORed with the listener list. For example, with
                                // only a status filter, " And (S) " becomes "And ((S) ) OR
                                // w.[WorkflowAssociationID] IN (...))".
                                whereClauseStarted = $"And (({nwdWFilter.TrimStart().Substring(4)}) OR {listenerQuery})";
                            }
                            else
                            {
                                whereClauseStarted = $"And {listenerQuery} ";
                            }
                        }

                        // set up the from and where clause
                        var fromAndWhere = new StringBuilder(128);
                        // This FROM/WHERE text is shared by the count query and the page query, so
                        // both see the same rows.
                        fromAndWhere.Append("From [op_Files] f");

                        //Add folder join if there are permission restriction
                        if (searchDetails.ApplyFolderPermissions)
                        {
                            // Adds a join to folders under the alias fo, which the permission
                            // filter below refers to.
                            fromAndWhere.Append(FolderPermissionSqlBuilder.GetFolderJoin("f", "fo"));
                        }
                        // Only the latest version of each file is listed; older versions are
                        // reached through VersionControlID.
                        fromAndWhere.Append($" Where f.[IsLatest] = {helper.GetBoolConstant(true)} ");
                        if (!searchDetails.IncludeDeletedFiles)
                        {
                            fromAndWhere.Append($"And f.[IsDeleted] =  {helper.GetBoolConstant(false)} ");
                        }
                        fromAndWhere.Append(wfFilter);
                        if (searchDetails.ApplyFolderPermissions)
                        {
                            // The user name goes in as a parameter, for example as "@p3" when two
                            // parameters already exist.
                            var userNameParameter = AddQueryParameter(parameters, userName);
                            fromAndWhere.Append($"And {FolderPermissionSqlBuilder.GetFolderPermissionFilter(userNameParameter, helper, "fo")}");
                        }
                        // A file qualifies when its version chain has a latest instance in the
                        // temp table whose instance also passes the interaction workflow filter
                        // or, in the UNION ALL branch, the data workflow filter.
                        fromAndWhere.Append($"AND (EXISTS (Select 1 From {tableName} wt Where f.[VersionControlID] = wt.[VersionControlID] AND Exists ((Select [WorkflowAssociationInstanceID] From [op_InteractionWorkflows] w Where wt.[WorkflowAssociationInstanceID] = w.[WorkflowAssociationInstanceID] ");
                        fromAndWhere.Append(whereClauseStarted);
                        if (!string.IsNullOrEmpty(filterLastActivityDate))
                        {
                            fromAndWhere.Append(") UNION ALL (Select [WorkflowAssociationInstanceID] From [op_DataWorkflows] d Where wt.[WorkflowAssociationInstanceID] = d.[WorkflowAssociationInstanceID] ");
                            fromAndWhere.Append(filterLastActivityDate);
                        }
                        // These parentheses close the EXISTS subqueries; the final parenthesis
                        // below closes the "AND (" group, so the unexecuted branch is ORed inside
                        // it.
                        fromAndWhere.Append(")))");

                        // Adds interactions that never ran, meaning no version of the file appears
                        // in the interaction workflows table. This needs a last-activity date
                        // criterion, because fwhere is only filled from that filter.
                        if (searchDetails.IncludeUnexecutedInteractions && fwhere.Length > 0)
                        {
                            fromAndWhere.Append($" OR ({fwhere} And f.[Type] = 'Interaction' And Not Exists (Select 1 From [op_Files] v Where f.[VersionControlID] = v.[VersionControlID] And Exists (Select 1 From [op_InteractionWorkflows] vw Where v.[ID] = vw.[InteractionID])))");
                        }
                        fromAndWhere.Append(")");

                        // count how many fit that criteria in the first place
                        using (var cmd = helper.GetCommand(conn, "Select Count(*) " + helper.ConvertSQLServerQuery(fromAndWhere.ToString())))
                        {
                            foreach (var param in parameters)
                            {
                                cmd.Parameters.Add(helper.GetParameter(param.Key, param.Value, null));
                            }
                            cmd.CommandTimeout = 600;
                            // Pages are computed by integer division plus one: 45 rows at pageSize
                            // 20 give 45 / 20 = 2, plus 1 = 3 pages, and 0 rows give 1 page.
                            results.TotalNumberOfPages = (int)(Convert.ToInt64(cmd.ExecuteScalar()) / pageSize) + 1;
                        }

                        // Row bounds are 1-based and inclusive; page 3 of size 20 gives rows 41 to
                        // 60.
                        var getFileIDsStart = (pageNumber - 1) * pageSize + 1;
                        var getFileIDsEnd = ((pageNumber - 1) * pageSize) + pageSize;

                        fieldDefinitions = new List<OpsFieldDefinition> {
                            new OpsFieldDefinition { Name = "ID", IsNullable = false, Type = FieldType.GUID }
                        };
                        // Add tmp flowFiles
                        // we need to create the table and take the list of files
                        string flowFilesTableName;
                        using (var createTempTableCmd = helper.GetCommand(conn, helper.GetCreateTableScript("tmpflowFiles", true, fieldDefinitions, out flowFilesTableName)))
                        {
                            createTempTableCmd.CommandTimeout = 600;
                            createTempTableCmd.ExecuteNonQuery();
                        }
                        var getFileIDsQry = "INSERT INTO " + flowFilesTableName + " ([ID])";
                        getFileIDsQry += " Select [ID]";
                        // Files are numbered in name order, AddSelectLimit caps the inner select
                        // at the end bound, and the outer filter keeps rows from the start bound
                        // to the end bound.
                        getFileIDsQry += $" From ({helper.AddSelectLimit($"ROW_NUMBER() OVER (Order By f.[Name]) as RowNum, f.[ID] {fromAndWhere}", getFileIDsEnd)}) AS fr Where RowNum >= {getFileIDsStart.ToString()} AND RowNum <= {getFileIDsEnd.ToString()}";
                        getFileIDsQry = helper.ConvertSQLServerQuery(getFileIDsQry);
                        using (var cmd = helper.GetCommand(conn, getFileIDsQry))
                        {
                            foreach (var param in parameters)
                            {
                                cmd.Parameters.Add(helper.GetParameter(param.Key, param.Value, null));
                            }
                            cmd.CommandTimeout = 600;
                            cmd.ExecuteNonQuery();
                        }

                        //Workflows queued activities count
                        fieldDefinitions = new List<OpsFieldDefinition> {
                            new OpsFieldDefinition { Name = "WorkflowAssociationInstanceID", IsNullable = true, Type = FieldType.Integer },
                            new OpsFieldDefinition { Name = "NoQueued", IsNullable = true, Type = FieldType.Integer }
                        };

                        string tmpQueuedCount;

                        using (var createTempTableCmd = helper.GetCommand(conn, helper.GetCreateTableScript("tmpQueuedCount", true, fieldDefinitions, out tmpQueuedCount)))
                        {
                            createTempTableCmd.CommandTimeout = 600;
                            createTempTableCmd.ExecuteNonQuery();
                        }
                        var getQueuedActivityCount = "INSERT INTO " + tmpQueuedCount + " ([WorkflowAssociationInstanceID], [NoQueued])";
                        getQueuedActivityCount += " SELECT iaq.[WorkflowAssociationInstanceID], COUNT(CASE WHEN dwf.[ProcessAssociationID] IS NULL THEN 1 ELSE null END) as NoQueued";
                        getQueuedActivityCount += " FROM [op_InteractionActivityQueue] iaq";
                        getQueuedActivityCount += " LEFT OUTER JOIN [op_DataWorkflows] dwf ON dwf.[WorkflowAssociationInstanceID] = iaq.[WorkflowAssociationInstanceID] AND dwf.[ProcessAssociationID] = iaq.[ActivityID]";
                        getQueuedActivityCount += " LEFT OUTER JOIN [op_InteractionWorkflows] iwf ON iwf.[WorkflowAssociationInstanceID] = iaq.[WorkflowAssociationInstanceID]";
                        getQueuedActivityCount += " WHERE iwf.[Status] = 'Playing' ";
                        getQueuedActivityCount += " GROUP BY iaq.[WorkflowAssociationInstanceID]";
                        getQueuedActivityCount += " ORDER by iaq.[WorkflowAssociationInstanceID]";
                        getQueuedActivityCount = helper.ConvertSQLServerQuery(getQueuedActivityCount);
                        using (var cmd = helper.GetCommand(conn, getQueuedActivityCount))
                        {
                            foreach (var param in parameters)
                            {
                                cmd.Parameters.Add(helper.GetParameter(param.Key, param.Value, null));
                            }
                            cmd.CommandTimeout = 600;
                            cmd.ExecuteNonQuery();
                        }

                        // The final query repeats each file once per workflow and again per data
                        // workflow row. Ordering by name, ID and association keeps a file's rows
                        // together and matches the page order.
                        fromAndWhere = new StringBuilder(128);
                        // from that list, get the files
                        fromAndWhere.Append("Select f.[ID],f.[Name],f.[CreatedBy],f.[FolderID],f.[Description],f.[Type],f.[DateCreated],f.[DateModified],f.[ModifiedBy],f.[VersionMajor],f.[VersionMinor],f.[VersionControlID],f.[IsDeleted],f.[SubType],f.[WikiPageID],wt.[TriggeredTimestamp],wt.[WorkflowAssociationInstanceID],");
                        fromAndWhere.Append("w.[AssociationName],w.[WorkflowAssociationID],w.[DynamicStatus] as [WorkflowStatus],w.[TriggeredTimestamp] as [WorkflowTrigger],w.[LastEventTimestamp] as [WorkflowLastEvent],w.[IsSandBox] as [IsWorkflowTest],");
                        fromAndWhere.Append("d.[ProcessAssociationID],d.[DynamicStatus] as [DataflowStatus],d.[TriggeredTimestamp] as [DataflowTrigger],d.[LastEventTimestamp] as [DataflowLastEvent],d.[ActivityName],d.[ActivityType],d.[IsSandBox] as [IsDataflowTest], q.[NoQueued] as QueuedActivities  From [op_Files] f ");
                        fromAndWhere.Append("");
                        fromAndWhere.Append($"Inner Join {flowFilesTableName} wf On f.[ID] = wf.[ID] ");
                        // LEFT joins keep files that have no instance, such as unexecuted
                        // interactions, with NULL workflow columns.
                        fromAndWhere.Append($"LEFT Join {tableName} wt on f.[VersionControlID] = wt.[VersionControlID] ");
                        fromAndWhere.Append("LEFT Join [op_InteractionWorkflows] w on w.[WorkflowAssociationInstanceID] = wt.[WorkflowAssociationInstanceID] ");
                        fromAndWhere.Append("LEFT Join [op_DataWorkflows] d on w.[WorkflowAssociationInstanceID] = d.[WorkflowAssociationInstanceID] ");
                        fromAndWhere.Append($"LEFT JOIN {tmpQueuedCount} q on q.[WorkflowAssociationInstanceID] = w.[WorkflowAssociationInstanceID]");
                        fromAndWhere.Append("Order By f.[Name], f.[ID], w.[WorkflowAssociationID] ");

                        // Now, query to get the file and workflow instances and activities info
                        using (var getFWInstancesCmd = helper.GetCommand(conn, helper.ConvertSQLServerQuery(fromAndWhere.ToString())))
                        {
                            var ds = new DataSet();
                            getFWInstancesCmd.CommandTimeout = 600;
                            helper.GetDataAdapter(getFWInstancesCmd).Fill(ds);
                            // Copy keeps the table usable after the DataSet and the command are
                            // gone.
                            summariesDataTable = ds.Tables[0].Copy();
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.HandleException(e, "Business Error");
                        throw;
                    }
                }

                workflowLookup = new Dictionary<Guid, Guid>();

                // Distinct association IDs, used later to ask for live workflow status.
                var workflowAssociationIds = new List<Guid>();

                using (var ctx = ContextHelper.GetClientOpsContext(opsConnectionString))
                {
                    // Used only to load interaction definitions for files that never ran.
                    var dsCtx = new StorageDataContext(ctx);
                    foreach (DataRow dr in summariesDataTable.Rows)
                    {
                        var fileId = (Guid)dr["ID"];
                        // One file spans several rows, so the summary created for its first row is
                        // looked up and reused.
                        var sum = results.Results.Where(fS => fS.File.ID == fileId).FirstOrDefault();

                        if (null == sum) // then we need to create a file summary
                        {
                            sum = new WorkflowFileSummary();
                            var s = new FileStorageItem {
                                ID = fileId,
                                CreatedBy = (string)dr["CreatedBy"],
                                DateCreated = ((DateTime)dr["DateCreated"]).ToLocalTime(),
                                DateModified = ((DateTime)dr["DateModified"]).ToLocalTime(),
                                Description = (string)dr["Description"],
                                Name = (string)dr["Name"],
                                TypeName = (string)dr["Type"],
                                ModifiedBy = (string)dr["ModifiedBy"],
                                VersionControlID = (Guid)dr["VersionControlID"],
                                IsDeleted = (bool)dr["IsDeleted"]
                            };
                            s.SetVersion((int)dr["VersionMajor"], Convert.ToDecimal(dr["VersionMinor"]));
                            if (!System.DBNull.Value.Equals(dr["WikiPageID"])) { s.WikiPageID = (Guid)dr["WikiPageID"]; }
                            if (!System.DBNull.Value.Equals(dr["SubType"])) { s.SubTypeName = (string)dr["SubType"]; }
                            sum.File = s;
                            // Without an instance, the file's dates fall back to DateModified.
                            // With one, the first activation comes from the temp table, and the
                            // last activity starts at MinValue so the max comparisons below pick
                            // the real latest event date.
                            sum.SystemFirstActivationDate = s.DateModified;
                            if (!System.DBNull.Value.Equals(dr["TriggeredTimestamp"])) {
                                sum.SystemFirstActivationDate = (DateTime)dr["TriggeredTimestamp"];
                                sum.SystemLastActivityDate = DateTime.MinValue; // We don't know at this point and we don't want it to be part of the filter condition
                            } else { sum.SystemLastActivityDate = s.DateModified; }
                            sum.WorkflowAssociations = new List<WorkflowAssociationSummary>();
                            sum.ExecutedWorkflowCount = 0;
                            sum.ExecutedActivityCount = 0;
                            sum.ActiveWorkflowCount = 0;
                            sum.ActiveActivityCount = 0;
                            results.Results.Add(sum); // add a file summary
                        }

                        // A non-null instance ID means this row carries workflow data; otherwise
                        // the file never ran.
                        if (!System.DBNull.Value.Equals(dr["WorkflowAssociationInstanceID"])) // then we need to create a wf summary
                        {
                            var wfInstanceId = (int)dr["WorkflowAssociationInstanceID"];
                            // Dedupes on instance ID because every data workflow row repeats the
                            // same workflow columns.
                            var wfSummary = sum.WorkflowAssociations.Where(wS => wS.LatestWorkflowAssociationInstanceID == wfInstanceId).FirstOrDefault();
                            if (null == wfSummary)
                            {
                                // The direct cast expects WorkflowLastEvent to be non-null
                                // whenever an instance exists.
                                var lastActivityDate = (DateTime)dr["WorkflowLastEvent"];
                                wfSummary = new WorkflowAssociationSummary
                                {
                                    Activities = new List<WorkflowActivitySummary>(), // add a wf summary
                                    CurrentStatus = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), (string)dr["WorkflowStatus"]),
                                    LatestWorkflowAssociationInstanceID = wfInstanceId,
                                    SystemFirstActivationDate = (DateTime)dr["WorkflowTrigger"],
                                    SystemLastActivityDate = lastActivityDate,
                                    WorkflowAssociationID = (Guid)dr["WorkflowAssociationID"],
                                    IsTest = (bool)dr["IsWorkflowTest"],
                                    ActiveActivityCount = 0,
                                    ExecutedActivityCount = 0,
                                    QueuedActivityCount = 0
                                };
                                if (!System.DBNull.Value.Equals(dr["QueuedActivities"]))
                                {
                                    wfSummary.QueuedActivityCount = (int)dr["QueuedActivities"];
                                }

                                if (!System.DBNull.Value.Equals(dr["AssociationName"]))
                                {
                                    wfSummary.AssociationName = (string)dr["AssociationName"];
                                }
                                // The file's last activity is the latest across all its workflows
                                // and activities.
                                if (lastActivityDate > sum.SystemLastActivityDate) { sum.SystemLastActivityDate = lastActivityDate; }
                                sum.ExecutedWorkflowCount += 1;
                                // Is active
                                if (IsActive(wfSummary.CurrentStatus))
                                {
                                    sum.ActiveWorkflowCount += 1;
                                }
                                sum.QueuedActivityCount += wfSummary.QueuedActivityCount;

                                sum.WorkflowAssociations.Add(wfSummary);
                                if (!workflowAssociationIds.Contains(wfSummary.WorkflowAssociationID))
                                {
                                    workflowAssociationIds.Add(wfSummary.WorkflowAssociationID);
                                }
                                // Reassigned on every new workflow summary, so the lookup points
                                // at the file seen last for that association.
                                workflowLookup[wfSummary.WorkflowAssociationID] = sum.File.ID;
                                // Listener activities for this association are merged once, when
                                // its workflow summary is created. Each one counts as executed,
                                // may push both last-activity dates forward, and sets the
                                // workflow's status, so the last listener activity's status is the
                                // one that remains.
                                var listeneractivities = listenerActivities.Where(lActvy => lActvy.WorkflowAssociationID == wfSummary.WorkflowAssociationID).ToList();
                                if (listeneractivities.Any())
                                {
                                    foreach (var lActivity in listeneractivities)
                                    {
                                        lastActivityDate = lActivity.SystemLastActivityDate;
                                        if (lastActivityDate > sum.SystemLastActivityDate) { sum.SystemLastActivityDate = lastActivityDate; }
                                        if (lastActivityDate > wfSummary.SystemLastActivityDate) { wfSummary.SystemLastActivityDate = lastActivityDate; }
                                        sum.ExecutedActivityCount += 1;
                                        wfSummary.ExecutedActivityCount += 1;
                                        if (IsActive(lActivity.CurrentStatus))
                                        {
                                            sum.ActiveActivityCount += 1;
                                            wfSummary.ActiveActivityCount += 1;
                                        }
                                        wfSummary.CurrentStatus = lActivity.CurrentStatus;
                                        wfSummary.Activities.Add(lActivity);
                                    }
                                }
                            }

                            // A non-null ProcessAssociationID means the row also carries one data
                            // workflow activity.
                            if (!System.DBNull.Value.Equals(dr["ProcessAssociationID"])) // create activity info
                            {
                                var actLastActivityDate = (DateTime)dr["DataflowLastEvent"];
                                var activity = new WorkflowActivitySummary
                                {
                                    CurrentStatus = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), (string)dr["DataflowStatus"]),
                                    ActivityID = (Guid)dr["ProcessAssociationID"],
                                    SystemFirstActivationDate = (DateTime)dr["DataflowTrigger"],
                                    SystemLastActivityDate = actLastActivityDate,
                                    IsTest = (bool)dr["IsDataflowTest"],
                                    WorkflowAssociationID = (Guid)dr["WorkflowAssociationID"]
                                };
                                if (!System.DBNull.Value.Equals(dr["ActivityName"]))
                                {
                                    activity.ActivityName = (string)dr["ActivityName"];
                                }
                                if (!System.DBNull.Value.Equals(dr["ActivityType"]))
                                {
                                    activity.ActivityType = (string)dr["ActivityType"];
                                }
                                // Activities still WaitingForTrigger with no name are neither
                                // counted nor listed; any other activity is.
                                if (activity.CurrentStatus != WorkflowInstanceStatus.WaitingForTrigger || !String.IsNullOrEmpty(activity.ActivityName)) // ignore activities that don't have a name and status
                                {
                                    if (actLastActivityDate > sum.SystemLastActivityDate) { sum.SystemLastActivityDate = actLastActivityDate; }
                                    if (actLastActivityDate > wfSummary.SystemLastActivityDate) { wfSummary.SystemLastActivityDate = actLastActivityDate; }
                                    sum.ExecutedActivityCount += 1;
                                    wfSummary.ExecutedActivityCount += 1;
                                    if (IsActive(activity.CurrentStatus))
                                    {
                                        sum.ActiveActivityCount += 1;
                                        wfSummary.ActiveActivityCount += 1;
                                    }
                                    wfSummary.Activities.Add(activity);
                                }
                            }
                        }
                        else if (searchDetails.IncludeUnexecutedInteractions)
                        {
                            try
                            {
                                // Loads the interaction stored under the file's ID so its
                                // association definitions can be listed.
                                var interaction = (Interaction)dsCtx.GetSerializationObject(sum.File.ID, true, null, false);
                                foreach (var association in interaction.WorkflowAssociations)
                                {
                                    var wfSummary = new WorkflowAssociationSummary
                                    {
                                        Activities = new List<WorkflowActivitySummary>(),
                                        CurrentStatus = WorkflowInstanceStatus.NotStarted,
                                        LatestWorkflowAssociationInstanceID = 0,
                                        SystemFirstActivationDate = sum.FirstActivationDate,
                                        SystemLastActivityDate = sum.LastActivityDate,
                                        WorkflowAssociationID = association.ID,
                                        IsTest = true,
                                        ActiveActivityCount = 0,
                                        ExecutedActivityCount = 0,
                                        QueuedActivityCount = 0,
                                        AssociationName = association.Name
                                    };

                                    sum.WorkflowAssociations.Add(wfSummary);
                                    if (!workflowAssociationIds.Contains(wfSummary.WorkflowAssociationID))
                                    {
                                        workflowAssociationIds.Add(wfSummary.WorkflowAssociationID);
                                    }
                                    workflowLookup[wfSummary.WorkflowAssociationID] = sum.File.ID;
                                }
                            }
                            catch (Exception e)
                            {
                                LoggerHelper.HandleException(e, "Business Error");
                            }

                        }
                    }


                    // Filter out any rows that have a completed wf but no activities and if the workflows are empty then just delete the worklow
                    foreach (var sum in results.Results.ToList()) // use linq to get a list of rows to modify
                    {
                        if (sum.WorkflowAssociations.Any())
                        {
                            // Iterates over a copy so summaries can be removed from the live list
                            // during the loop.
                            foreach (var wfSummary in sum.WorkflowAssociations.ToList())
                            {
                                if (wfSummary.CurrentStatus == WorkflowInstanceStatus.Completed && wfSummary.Activities.Count == 0)
                                {
                                    sum.WorkflowAssociations.Remove(wfSummary);
                                }
                            }
                            if (!sum.WorkflowAssociations.Any()) {
                                results.Results.Remove(sum); 
                            }
                        }
                    }
                    // Only on request, because the live lookup below can be slow.
                    if (searchDetails.ReturnWorkflowInfos)
                    {

                        var ctxtest = new InteractionWorkflowDataContext(ctx, false);

                        // Asks for live status of every association found on this page, including
                        // NotStarted ones.
                        var infos = PlanFulfillmentHelper.GetInteractionStatus(clusterConnection, ctx, clientID, workflowAssociationIds);

                        foreach (var info in infos)
                        {
                            // Infos are routed through workflowLookup to the owning file and
                            // association; infos that no longer match a kept summary are skipped.
                            if (workflowLookup.ContainsKey(info.WorkflowAssociationID))
                            {
                                var summary = results.Results.Where(summary => summary.File.ID == workflowLookup[info.WorkflowAssociationID]).FirstOrDefault();
                                if (summary == null)
                                {
                                    continue;
                                }
                                var wSummary = summary.WorkflowAssociations.Where(wSummary => wSummary.WorkflowAssociationID == info.WorkflowAssociationID).FirstOrDefault();
                                if (wSummary == null)
                                {
                                    continue;
                                }
                                wSummary.WorkflowStatusDetails = info;
                                // The live status replaces the one from the database; the last
                                // activity date is replaced only when the info carries an event.
                                wSummary.CurrentStatus = info.Status;
                                if (info.LastEvent.HasValue)
                                    wSummary.LastActivityDate = info.LastEvent.GetValueOrDefault();

                                foreach(var activityInfo in info.ActivitiesStatus)
                                {
                                    if (activityInfo.Value is ActivityInfoInteraction)
                                    {
                                        // Results are fetched only for these activity types, and
                                        // only when the activity reports results that are not
                                        // loaded yet.
                                        if (activityInfo.Value.Type == "Offer" || activityInfo.Value.Type == "Export" || activityInfo.Value.Type == "Control" || activityInfo.Value.Type == "Decision" || activityInfo.Value.Type == "Message List" || activityInfo.Value.Type == "Operational")
                                        {
                                            var act = activityInfo.Value as ActivityInfoInteraction;
                                            if (act.HasResults && act.Results == null)
                                            {
                                                try
                                                {
                                                    act.Results = WorkflowHelper.GetActivityResults(clusterConnection, ctx, info.workflowAssociationInstanceID, act.ActivityID);
                                                } 
                                                catch (Exception e)
                                                {
                                                    // A failed fetch is logged and the remaining
                                                    // activities are still processed.
                                                    LoggerHelper.HandleException(e, "Business Error");
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                    // We are done
                    results.CurrentPage = pageNumber;
                    return results;
                }
            }
            catch (Exception e)
            {
                // Inner catches have already logged most errors, so one failure can be logged more
                // than once before it is rethrown.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        private static string AddQueryParameter(Dictionary<string, object> parameters, object value)
        {
            parameters.Add($"p{parameters.Count + 1}", value);
            return $"@p{parameters.Count}";
        }

        /// <summary>
        /// Reads operational listener activities for the client from the cluster database and
        /// returns at most one summary per workflow association. They are typed "Operational", and
        /// their status comes from the rolled-back and active flags.
        /// </summary>
        private static List<WorkflowActivitySummary> GetListenerWorkflowSummaries(string clusterConnection, Guid clientID, WorkflowSummarySearchDetails searchDetails)
        {
            try
            {
                var listenerWfWhere = new StringBuilder(128);
                var listenerWdWhere = new StringBuilder(128);
                var listenerOWhere = new StringBuilder(128);
                var listenerwfwhere = new StringBuilder(128);


                IOpsDatabaseContextHelper helper = ContextHelper.GetContextHelper(clusterConnection);

                // process the filters
                foreach (PelneRex.Shared.SearchCriteria crit in searchDetails.SearchCriteria)
                {
                    if (crit.Value != null)
                    {
                        switch (crit.Field.FieldName)
                        {
                            case "Workflow activation date":
                                WorkflowSummarySearchCriteriaProcessor.ListenerWorkflowActivationDate(listenerWfWhere, crit);
                                break;
                            case "Last activity event date":
                                WorkflowSummarySearchCriteriaProcessor.ListenerLastActivityEventDate(listenerWdWhere, listenerOWhere, crit);
                                break;
                            case "Activity Status":
                            case "Interaction Status":
                                // Both status fields share one handler; a non-null result from it
                                // is returned at once and no query runs.
                                var result = WorkflowSummarySearchCriteriaProcessor.ListenerStatus(listenerwfwhere, crit, helper);
                                if (result != null)
                                {
                                    return result;
                                }
                                break;
                        }
                    }
                }

                // set up the where clause
                var whereClause = new StringBuilder($"WHERE w.[ClientID] = '{clientID.ToString()}'");
                if (listenerWfWhere.Length > 0)
                {
                    whereClause.Append(" AND " + listenerWfWhere.ToString());
                }

                if (listenerwfwhere.Length > 0)
                {
                    whereClause.Append(" AND ");
                    whereClause.Append(listenerwfwhere.ToString());
                }
                var listenerQuery = string.Empty;

                // The date filter and its extra join are applied only when both date builders were
                // filled; with only one filled, no date filter is used.
                if (listenerOWhere.Length > 0 && listenerWdWhere.Length > 0)
                {
                    // join an extra table
                    listenerQuery = " LEFT JOIN [nortalia_OperactionalActivitiesResults] d on w.[ID] = d.[TriggerInfoID]";
                    whereClause.Append(" AND ((");
                    whereClause.Append(listenerWdWhere.ToString());
                    whereClause.Append(") OR (");
                    whereClause.Append(listenerOWhere.ToString());
                    whereClause.Append("))");
                }

                var summaries = new List<WorkflowActivitySummary>();

                using (var conn = helper.GetConnection())
                {
                    conn.Open();

                    DataTable rowsDataTable = null;

                    // The inner join keeps only each association's rows from its latest
                    // activation. The join text goes in as {1} before the WHERE in {0}.
                    using (var getFilesCmd = helper.GetCommand(conn, helper.ConvertSQLServerQuery(string.Format("SELECT w.[WorkflowAssociationID], w.[ActivityID], w.[ActivityName], w.[IsSandbox], w.[IsActive], w.[IsRolledBack], w.[DateActivated], w.[DateLastActivated], w.[DateLastDeactivated] FROM [nortalia_OperactionalActivities] w INNER JOIN (Select wt.[WorkflowAssociationID], MAX(wt.[DateLastActivated]) AS [DateLastActivated] FROM [nortalia_OperactionalActivities] wt GROUP BY wt.[WorkflowAssociationID]) AS t ON w.[WorkflowAssociationID] = t.[WorkflowAssociationID] AND w.[DateLastActivated] = t.[DateLastActivated]{1} {0}", whereClause.ToString(), listenerQuery))))
                    {
                        var ds = new DataSet();
                        getFilesCmd.CommandTimeout = 600;
                        helper.GetDataAdapter(getFilesCmd).Fill(ds);
                        rowsDataTable = ds.Tables[0].Copy();
                    }

                    foreach (DataRow dr in rowsDataTable.Rows)
                    {
                        var summary = new WorkflowActivitySummary
                        {
                            ActivityID = (Guid)dr["ActivityID"],
                            ActivityType = "Operational",
                            IsTest = (bool)dr["IsSandbox"],
                            SystemFirstActivationDate = (DateTime)dr["DateActivated"],
                            WorkflowAssociationID = (Guid)dr["WorkflowAssociationID"],
                            SystemLastActivityDate = DateTime.UtcNow
                        };

                        if (!System.DBNull.Value.Equals(dr["ActivityName"]))
                        {
                            summary.ActivityName = (string)dr["ActivityName"];
                        }

                        bool isRolledBack = (bool)dr["IsRolledBack"];
                        bool isActive = (bool)dr["IsActive"];
                        // Rolled back takes precedence over active, and the deactivation date is
                        // used only when it is present.
                        if (isRolledBack)
                        {
                            summary.CurrentStatus = WorkflowInstanceStatus.RolledBack;
                            if (!System.DBNull.Value.Equals(dr["DateLastDeactivated"])) { summary.SystemLastActivityDate = (DateTime)dr["DateLastDeactivated"]; }
                        }
                        else if (isActive)
                        {
                            summary.CurrentStatus = WorkflowInstanceStatus.Activated;
                        }
                        else
                        {
                            summary.CurrentStatus = WorkflowInstanceStatus.Deactivated;
                            if (!System.DBNull.Value.Equals(dr["DateLastDeactivated"])) { summary.SystemLastActivityDate = (DateTime)dr["DateLastDeactivated"]; }
                        }
                        // Ties on the latest activation date can return several rows per
                        // association; only the first one is kept.
                        if (!summaries.Any(w => w.WorkflowAssociationID == summary.WorkflowAssociationID))
                        {
                            summaries.Add(summary);
                        }
                    }
                }
                return summaries;

            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns false for the seven terminal or test-end statuses listed and true for every
        /// other value, including Deactivated and NotStarted and any member added to the enum
        /// later.
        /// </summary>
        private static bool IsActive(WorkflowInstanceStatus status)
        {
            switch (status)
            {
                case WorkflowInstanceStatus.Completed:
                case WorkflowInstanceStatus.Expired:
                case WorkflowInstanceStatus.TestFailed:
                case WorkflowInstanceStatus.TestStopped:
                case WorkflowInstanceStatus.TestCompleted:
                case WorkflowInstanceStatus.Terminated:
                case WorkflowInstanceStatus.RolledBack:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Maps each operator to its mirror image. For example, MoreThan gives "&lt;" and
        /// LessThanOrEqualTo gives "&gt;=". NotEqualTo gives "&lt;&gt;". Anything else gives "=".
        /// </summary>
        private static string GetOperator(ExpressionOperator op)
        {
            switch (op)
            {
                case ExpressionOperator.MoreThan:
                    return "<";
                case ExpressionOperator.MoreThanOrEqualTo:
                    return "<=";
                case ExpressionOperator.LessThan:
                    return ">";
                case ExpressionOperator.LessThanOrEqualTo:
                    return ">=";
                case ExpressionOperator.NotEqualTo:
                    return "<>";
                default:
                    return "=";
            }
        }
    }
}
