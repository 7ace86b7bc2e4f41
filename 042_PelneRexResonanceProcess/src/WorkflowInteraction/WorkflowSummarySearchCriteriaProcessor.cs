/*
 * Turns single search criteria into SQL filter fragments and appends them to StringBuilders that
 * the caller supplies. Values are bound as named parameters collected in a shared dictionary. Each
 * public method joins its fragment to any text already in a builder with " AND " or " OR ", so a
 * caller can invoke it once per criterion and combine the builders afterwards. AddQueryParameter
 * numbers parameters from the dictionary's count, so every call for one query must share the same
 * dictionary. The Listener methods instead write dates into the SQL as quoted text, and
 * ListenerStatus maps a status name onto boolean column tests.
 */
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using System.Diagnostics.CodeAnalysis;
using System.Text;
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    internal static class WorkflowSummarySearchCriteriaProcessor
    {
        public static void WorkflowActivationDate(StringBuilder filterWAD, SearchCriteria criteria, Dictionary<string, object> parameters)
        {
            // A value that is not a DateTime is skipped silently, leaving both the builder and the
            // parameters unchanged.
            if (criteria.Value is DateTime == false)
            {
                return;
            }

            if (filterWAD.Length > 0)
            {
                filterWAD.Append(" AND ");
            }

            // The date is bound as given, with no UTC conversion, unlike the date in
            // LastActivityEventDate.
            var woParam = AddQueryParameter(parameters, criteria.Value);
            filterWAD.Append($"wt.[TriggeredTimestamp] {GetOperator(criteria.Operator)} {woParam}");
        }

        public static void LastActivityEventDate(StringBuilder filterWAD, StringBuilder filterWLED, StringBuilder filterDLED, StringBuilder filterFLED, SearchCriteria criteria, Dictionary<string, object> parameters)
        {
            if (criteria.Value is DateTime == false)
            {
                return;
            }

            if (filterWLED.Length > 0)
            {
                filterWLED.Append(" AND ");
            }

            if (filterDLED.Length > 0)
            {
                filterDLED.Append(" AND ");
            }

            if (filterFLED.Length > 0)
            {
                filterFLED.Append(" AND ");
            }

            // One UTC parameter feeds all three fragments. For example, with an empty dictionary,
            // w., d. and f. all compare against @p1.
            var woParam = AddQueryParameter(parameters, ((DateTime)criteria.Value).ToUniversalTime());
            filterWLED.Append($"w.[LastEventTimestamp] {GetOperator(criteria.Operator)} {woParam}");
            filterDLED.Append($"d.[LastEventTimestamp] {GetOperator(criteria.Operator)} {woParam}");
            filterFLED.Append($"f.[DateModified] {GetOperator(criteria.Operator)} {woParam}");

            // Only for > and >= is filterWAD narrowed as well. A trigger row passes if its own
            // last event, its file's modified date, or any data-workflow row for the same instance
            // meets the bound.
            if (criteria.Operator is ExpressionOperator.MoreThan or ExpressionOperator.MoreThanOrEqualTo)
            {
                if (filterWAD.Length > 0)
                {
                    filterWAD.Append(" AND ");
                }

                filterWAD.Append($"(wt.[LastEventTimestamp] {GetOperator(criteria.Operator)} {woParam} OR f.[DateModified] {GetOperator(criteria.Operator)} {woParam} OR EXISTS (Select 1 From [op_DataWorkflows] d Where wt.[WorkflowAssociationInstanceID] = d.[WorkflowAssociationInstanceID] And d.[LastEventTimestamp] {GetOperator(criteria.Operator)} {woParam}))");
            }
        }

        public static void ActivityStatus(StringBuilder filterWStatus, StringBuilder filterDStatus, SearchCriteria criteria, Dictionary<string, object> parameters)
        {
            // Status criteria are joined with OR, whereas date criteria are joined with AND, so
            // adding another status widens the match instead of narrowing it.
            if (filterWStatus.Length > 0)
            {
                filterWStatus.Append(" OR ");
            }

            if (filterDStatus.Length > 0)
            {
                filterDStatus.Append(" OR ");
            }

            var woParam = AddQueryParameter(parameters, criteria.Value.ToString()!);
            filterWStatus.Append($"w.[DynamicStatus] {GetOperator(criteria.Operator)} {woParam}");
            // The workflow and data-workflow fragments reuse the same parameter, so both filters
            // test the same status value.
            filterDStatus.Append($"d.[DynamicStatus] {GetOperator(criteria.Operator)} {woParam}");
        }

        public static void InteractionStatus(StringBuilder filterIAStatus, SearchCriteria criteria, Dictionary<string, object> parameters)
        {
            if (filterIAStatus.Length > 0)
            {
                filterIAStatus.Append(" OR ");
            }

            var woParam = AddQueryParameter(parameters, criteria.Value.ToString()!);
            filterIAStatus.Append($"wt.[DynamicStatus] {GetOperator(criteria.Operator)} {woParam}");
        }

        public static void FileName(StringBuilder filterName, SearchCriteria criteria, Dictionary<string, object> parameters)
        {
            if (filterName.Length > 0)
            {
                filterName.Append(" OR ");
            }

            criteria.Value.ToString();
            // The value is wrapped in % wildcards so it matches anywhere in the name; "report" is
            // bound as "%report%".
            var fwParam = AddQueryParameter(parameters, $"%{criteria.Value}%");
            filterName.Append($"f.[Name] LIKE {fwParam}");
        }

        public static void ListenerWorkflowActivationDate(StringBuilder filterWAD, SearchCriteria criteria)
        {
            if (criteria.Value is DateTime == false)
            {
                return;
            }

            if (filterWAD.Length > 0)
            {
                filterWAD.Append(" AND ");
            }

            // The "s" sortable format gives yyyy-MM-ddTHH:mm:ss, written as a quoted literal.
            // Unlike ListenerLastActivityEventDate, the value is not converted to UTC first.
            var nWAD = ((DateTime)criteria.Value).ToString("s");
            filterWAD.Append(string.Format("w.[DateActivated] {0} '{1}'", GetOperator(criteria.Operator), nWAD));
        }

        public static void ListenerLastActivityEventDate(StringBuilder filterWLED, StringBuilder filterDLED, SearchCriteria criteria)
        {
            if (criteria.Value is DateTime == false)
            {
                return;
            }

            if (filterWLED.Length > 0)
            {
                filterWLED.Append(" AND ");
            }

            if (filterDLED.Length > 0)
            {
                filterDLED.Append(" AND ");
            }

            var nWLED = ((DateTime)criteria.Value).ToUniversalTime().ToString("s");
            filterWLED.Append(string.Format("w.[DateLastActivated] {0} '{1}'", GetOperator(criteria.Operator), nWLED));
            // Data rows that have no DateUpdated are kept whatever the bound is.
            filterDLED.Append(string.Format("(d.[DateUpdated] IS NULL OR d.[DateUpdated] {0} '{1}')", GetOperator(criteria.Operator), nWLED));
        }

        public static List<WorkflowActivitySummary>? ListenerStatus(StringBuilder filterIAStatus, SearchCriteria criteria, IOpsDatabaseContextHelper opsHelper)
        {
            var status = criteria.Value.ToString()!;
            bool? isActive = null;
            bool? isRolledBack = null;
            // Status names are mapped onto IsActive and IsRolledBack tests. A name not listed
            // leaves both flags null, so nothing is appended.
            switch (status)
            {
                case "Activated":
                case "Playing":
                    isActive = true;
                    break;
                case "Completed":
                case "Stopped":
                    isActive = false;
                    break;
                case "RolledBack":
                    isRolledBack = true;
                    break;
                case "Expired":
                case "NotStarted":
                case "Failed":
                case "Paused":
                case "PauseRequested":
                    // For these statuses the method returns an empty, non-null list and leaves the
                    // filter untouched, which lets the caller tell them apart from the null
                    // returned below.
                    return new List<WorkflowActivitySummary>();
            }

            if (isActive.HasValue || isRolledBack.HasValue)
            {
                if (filterIAStatus.Length > 0)
                {
                    filterIAStatus.Append(" OR ");
                }

                // Activated and Playing test only IsActive, whatever the rollback state.
                if (isActive.HasValue && isActive!.Value)
                {
                    filterIAStatus.Append($"w.[IsActive] = {opsHelper.GetBoolConstant(true)}");
                }
                else if (isActive.HasValue && isActive.Value == false && isRolledBack.HasValue == false)
                {
                    // Completed and Stopped require a row that is both inactive and not rolled
                    // back.
                    filterIAStatus.Append($"(w.[IsActive] = {opsHelper.GetBoolConstant(false)} AND w.[IsRolledBack] = {opsHelper.GetBoolConstant(false)})");
                }
                else
                {
                    // This branch is reached only for RolledBack, because isActive stays null in
                    // that case.
                    filterIAStatus.Append($"w.[IsRolledBack] = {opsHelper.GetBoolConstant(true)}");
                }
            }

            // Null is returned both when a filter was appended and when the status was not
            // recognised.
            return null;
        }

        private static string AddQueryParameter(Dictionary<string, object> parameters, object value)
        {
            // The key is built from Count+1 before the add, and the return reads Count after it,
            // so the two agree. For example, with two entries the key "p3" is stored and "@p3" is
            // returned. Keys carry no @; only the SQL reference does.
            parameters.Add($"p{parameters.Count + 1}", value);
            return $"@p{parameters.Count}";
        }

        private static string GetOperator(ExpressionOperator op)
        {
            switch (op)
            {
                case ExpressionOperator.LessThan:
                    return "<";
                case ExpressionOperator.LessThanOrEqualTo:
                    return "<=";
                case ExpressionOperator.MoreThan:
                    return ">";
                case ExpressionOperator.MoreThanOrEqualTo:
                    return ">=";
                case ExpressionOperator.NotEqualTo:
                    return "<>";
            }

            // ExpressionOperator values without a case above, Equals among them, fall back to "=".
            return "=";
        }
    }
}
