/*
 * Counts interaction workflow runs per time bucket, split into sandbox (test) and production
 * counts. GetRunCounts checks the search, gets SQL text and its parameters from
 * BuildRunCountsQuery, and runs the query on the ops database through the context helper. It then
 * folds the returned rows into one bucket per start time, in ascending order. BuildRunCountsQuery
 * fills the parameter dictionary while it appends each clause, so placeholder names and values
 * stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static class WorkflowRunCountsHelper
    {
        public static RunCountsResults GetRunCounts(string opsConnectionString, RunCountsSearchDetails searchDetails)
        {
            // Validate search details.
            if (searchDetails == null)
            {
                throw new ArgumentNullException(nameof(searchDetails));
            }

            // Both options filter on the joined file, so only one may be given. A whitespace-only
            // NameContains counts as not given.
            if (searchDetails.InteractionID.HasValue && !string.IsNullOrWhiteSpace(searchDetails.NameContains))
            {
                throw new ArgumentException("InteractionID and NameContains are mutually exclusive.", nameof(searchDetails));
            }

            try
            {
                // Create the result.
                var result = new RunCountsResults
                {
                    FromDateUTC = searchDetails.FromDateUTC,
                    ToDateUTC = searchDetails.ToDateUTC,
                    Granularity = searchDetails.Granularity,
                    IsSandBox = searchDetails.IsSandBox
                };

                // Build the query.
                var opsHelper = ContextHelper.GetContextHelper(opsConnectionString);
                string query;
                Dictionary<string, object> queryParameters;
                // The text uses placeholders @p1, @p2 and so on, matching the keys p1, p2 in
                // queryParameters.
                query = BuildRunCountsQuery(searchDetails, opsHelper, out queryParameters);

                using (var opsConnection = opsHelper.GetConnection())
                {
                    opsConnection.Open();
                    using (var cmd = opsHelper.GetCommand(opsConnection, opsHelper.ConvertSQLServerQuery(query)))
                    {
                        foreach (var parameter in queryParameters)
                        {
                            // Each dictionary entry becomes one command parameter, named by its
                            // key without the @.
                            cmd.Parameters.Add(opsHelper.GetParameter(parameter.Key, parameter.Value, null));
                        }
                        // CommandTimeout is in seconds, so the query may run for up to ten
                        // minutes.
                        cmd.CommandTimeout = 600;

                        var rtn = new DataSet();
                        opsHelper.GetDataAdapter(cmd).Fill(rtn);
                        var table = rtn.Tables[0];
                        var rows = new Dictionary<DateTime, RunCountBucket>();
                        foreach (DataRow row in table.Rows)
                        {
                            // Rows whose bucket start is null are skipped.
                            if (DBNull.Value.Equals(row["BucketStart"]))
                            {
                                continue;
                            }

                            var bucketStart = Convert.ToDateTime(row["BucketStart"]);
                            var isSandBox = Convert.ToBoolean(row["IsSandBox"]);
                            var runCount = Convert.ToInt32(row["RunCount"]);

                            // The query groups by bucket and IsSandBox, so one bucket start can
                            // come back in two rows. Both rows merge into one bucket: for example,
                            // a sandbox row of 3 and a production row of 5 give TestCount 3 and
                            // ProductionCount 5.
                            if (!rows.TryGetValue(bucketStart, out var bucket))
                            {
                                bucket = new RunCountBucket { BucketStartUTC = bucketStart };
                                rows.Add(bucketStart, bucket);
                            }

                            if (isSandBox)
                            {
                                bucket.TestCount += runCount;
                            }
                            else
                            {
                                bucket.ProductionCount += runCount;
                            }
                        }

                        // Only buckets with at least one run appear, and gaps are not filled.
                        // Dictionary order is not relied on.
                        result.Buckets = rows.Values
                            .OrderBy(bucket => bucket.BucketStartUTC)
                            .ToList();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any failure is logged and rethrown unchanged.
                LoggerHelper.LogException("WorkflowRunCountsHelper.GetRunCounts failed", ex);
                throw;
            }
        }

        internal static string BuildRunCountsQuery(
            RunCountsSearchDetails searchDetails,
            IOpsDatabaseContextHelper opsHelper,
            out Dictionary<string, object> parameters)
        {
            var queryParameters = new Dictionary<string, object>();
            parameters = queryParameters;

            // The same expression is used in both Select and Group By, so both bucket the
            // timestamp the same way.
            var bucketExpression = opsHelper.GetDateBucketExpression("w.[TriggeredTimestamp]", searchDetails.Granularity);
            // The file join is needed for the interaction or name filter, and for the folder join,
            // which hangs off alias f. Being an inner join, it drops runs with no matching file
            // row.
            var needsFileJoin = searchDetails.InteractionID.HasValue || !string.IsNullOrWhiteSpace(searchDetails.NameContains) || searchDetails.ApplyFolderPermissions;
            var query = new StringBuilder(512);
            query.Append($"Select {bucketExpression} As [BucketStart], w.[IsSandBox], Count(*) As [RunCount] ");
            query.Append("From [op_InteractionWorkflows] w ");

            if (needsFileJoin)
            {
                query.Append("Inner Join [op_Files] f On w.[InteractionID] = f.[ID] ");
            }

            if (searchDetails.ApplyFolderPermissions)
            {
                query.Append(FolderPermissionSqlBuilder.GetFolderJoin("f", "fo").TrimStart());
                query.Append(' ');
            }

            // Call order fixes the numbering. p1 is the type, p2 and p3 are the dates, then comes
            // the interaction or name, then the statuses, and the user name comes last.
            var workflowTypeParameter = AddQueryParameter(queryParameters, "Interaction");
            // The clock value is kept and only its Kind is cleared; no time-zone conversion
            // happens.
            var fromDateParameter = AddQueryParameter(queryParameters, DateTime.SpecifyKind(searchDetails.FromDateUTC, DateTimeKind.Unspecified));
            var toDateParameter = AddQueryParameter(queryParameters, DateTime.SpecifyKind(searchDetails.ToDateUTC, DateTimeKind.Unspecified));

            query.Append($"Where w.[WorkflowType] = {workflowTypeParameter} ");
            // The range is half-open: a run at exactly ToDateUTC falls outside, so adjacent ranges
            // never count a run twice.
            query.Append($"And w.[TriggeredTimestamp] >= {fromDateParameter} And w.[TriggeredTimestamp] < {toDateParameter} ");

            if (searchDetails.IsSandBox.HasValue)
            {
                // The sandbox filter is written into the text as the provider's constant, not as a
                // parameter.
                query.Append($"And w.[IsSandBox] = {opsHelper.GetBoolConstant(searchDetails.IsSandBox.Value)} ");
            }

            if (searchDetails.InteractionID.HasValue)
            {
                var interactionParameter = AddQueryParameter(queryParameters, searchDetails.InteractionID.Value);
                // One parameter is used twice, so a run matches by its own interaction ID or by
                // the file's VersionControlID.
                query.Append($"And (w.[InteractionID] = {interactionParameter} Or f.[VersionControlID] = {interactionParameter}) ");
            }
            else if (!string.IsNullOrWhiteSpace(searchDetails.NameContains))
            {
                var nameParameter = AddQueryParameter(queryParameters, $"%{searchDetails.NameContains}%");
                query.Append($"And f.[Name] Like {nameParameter} ");
            }

            if (searchDetails.Statuses != null && searchDetails.Statuses.Count > 0)
            {
                var statusParameters = searchDetails.Statuses
                    .Select(status => AddQueryParameter(queryParameters, status.ToString()))
                    .ToList();
                // Each status gets its own parameter. With only dates set and two statuses, this
                // reads In (@p4, @p5). A non-null DynamicStatus overrides Status.
                query.Append($"And Coalesce(w.[DynamicStatus], w.[Status]) In ({string.Join(", ", statusParameters)}) ");
            }

            if (searchDetails.ApplyFolderPermissions)
            {
                // A null user name is sent as an empty string.
                var userNameParameter = AddQueryParameter(queryParameters, searchDetails.UserName ?? string.Empty);
                query.Append($"And {FolderPermissionSqlBuilder.GetFolderPermissionFilter(userNameParameter, opsHelper, "fo")}");
            }

            query.Append($"Group By {bucketExpression}, w.[IsSandBox]");
            return query.ToString();
        }

        private static string AddQueryParameter(
            Dictionary<string, object> parameters,
            object value)
        {
            // Keys follow the count, so every parameter must be added through here to avoid
            // clashes.
            var key = $"p{parameters.Count + 1}";
            parameters.Add(key, value);
            return $"@{key}";
        }
    }
}
