/*
 * Holds the series of a count widget and runs them. For each series it loads the stored rule from
 * the operation database, optionally combines it with a filter rule, counts the rows, and records
 * the status, count and time. Failures are caught per series, so one broken rule doesn't stop the
 * others. The results go back as a persisted collection tagged with the execution key.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Execution
{
    /// <summary>
    /// A count results widget: the selection rules (series) whose counts it shows. Its server
    /// run (CountWidgetRuleVisualizationJob) counts each series' rule, narrowed by a filter.
    /// </summary>
    public partial class CountResultsWidget : SerializorBase
    {
        private OrderedCollection<CountResultSeries> _countResultSeriesList = new OrderedCollection<CountResultSeries>();

        [SerializorProperty("sLst")]
        public OrderedCollection<CountResultSeries> CountResultSeriesList
        {
            get { return _countResultSeriesList; }
            set
            {
                // Assigning the same collection instance raises no change notification.
                if (ReferenceEquals(_countResultSeriesList, value))
                {
                    return;
                }
                _countResultSeriesList = value;
                RaisePropertyChanged("CountResultSeriesList");
            }
        }

        /// <summary>
        /// Counts each series' selection rule on the database, with the filter's criteria added
        /// when one is given; a series whose count fails is marked failed with its message.
        /// </summary>
        public ISerializor ExecuteServerJob(DatabaseConnectionDetails connectionDetails, IDatabaseRule filter, string executionKey, bool customFilterProvided)
        {
            var results = new List<SelectionResults>();
            // One storage context serves every series and is disposed when the method returns.
            using var storageContext = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase);
            foreach (var series in CountResultSeriesList)
            {
                // The result is built before the try block, so a failure can still be recorded
                // against the series ID.
                var result = new SelectionResults { SeriesID = series.ID, ScheduledExecutionDate = DateTime.Now, Results = new List<ResultItem>() };
                try
                {
                    // A series with no stored rule is skipped outright. The continue bypasses
                    // results.Add, so the series gets no result at all, not even a failed one.
                    if (series.FileStorageItemID == null)
                    {
                        continue;
                    }
                    // A loaded object that is not a database rule, or that yields no selection
                    // rule, ends up null here and fails the series through the exception below.
                    var rule = (storageContext.GetSerializationObject(series.FileStorageItemID.Value, true) as IDatabaseRule)?.GetSelectionRule();
                    if (rule == null)
                    {
                        throw new InvalidOperationException("The series' selection rule could not be loaded");
                    }
                    // Falls back to the rule's own ID when it has no version control ID.
                    result.VersionControlID = rule.VersionControlID ?? rule.ID;
                    if (filter != null)
                    {
                        // Wraps the series rule and the filter's rule as the two children of a new
                        // rule that keeps the series rule's name and resolution level.
                        var combined = new SelectionRule(rule.Name, rule.ResolutionLevel);
                        combined.Add(rule);
                        combined.Add(filter.GetSelectionRule());
                        rule = combined;
                    }
                    // Each count query is generated and run separately, so a failure is confined
                    // to its own series.
                    var query = connectionDetails.DatabaseObjects.QueryGenerator.GetCountQueryString(rule, true);
                    result.LatestCount = connectionDetails.DatabaseObjects.DatabaseAccess.GetCount(query);
                    result.LastExecutionDateUTC = DateTime.UtcNow;
                    result.Status = CountStatus.Active;
                }
                catch (Exception ex)
                {
                    // Only the status and message are set here; the count and the execution time
                    // are left unset.
                    result.Status = CountStatus.Failed;
                    result.LastErrorMessage = ex.Message;
                }
                results.Add(result);
            }

            // The collection always includes every result gathered above, failed ones among them.
            var collection = new CountResultsPersistedCollection { ExecutionKey = executionKey };
            collection.SetResults(results);
            return collection;
        }
    }
}
