using Newtonsoft.Json;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules.Execution;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Services
{
    /// <summary>
    /// Provides methods for retrieving reporting related data.
    /// </summary>
    public class ReportsService : ServiceBase
    {
        /// <summary>
        /// Pulls the latest selection widget results from the web server.
        /// </summary>
        public static SelectionResults GetLatestSelectionWidgetResults(Guid versionControlID, ReportFrequency frequency, Resonance.Attribute.AttributeAggregate.AggregateFunction function, string functionColumnName, int maxResultsCount)
        {
            // A null, empty or whitespace column name drops both the function and the column from
            // the query, so the aggregate function is ignored.
            if (String.IsNullOrWhiteSpace(functionColumnName))
            {
                return ServiceBase.PerformAPIWebRequest<SelectionResults>(String.Format("api/Reports/Widgets/SelectionCount/{0}/{1}?maxResults={2}", versionControlID.ToString(), frequency.ToString(), maxResultsCount), Resonance.Web.Shared.APIRequestVerb.Get);
            }
            // The column name is inserted without URL encoding, so it should not contain
            // characters such as '&', '#' or '?' that would alter the query string.
            return ServiceBase.PerformAPIWebRequest<SelectionResults>(String.Format("api/Reports/Widgets/SelectionCount/{0}/{1}?function={2}&functionColumnName={3}&maxResults={4}", versionControlID.ToString(), frequency.ToString(), function.ToString(), functionColumnName, maxResultsCount), Resonance.Web.Shared.APIRequestVerb.Get);
        }

        /// <summary>
        /// Pulls the persisted selection widget results from the web server.
        /// </summary>
        public static List<SelectionResults> GetPersistedSelectionWidgetResults(string exekey)
        {
            // The execution key travels in the POST body rather than the URL path.
            return ServiceBase.PerformAPIWebRequest<List<SelectionResults>>("api/Reports/Widgets/SelectionCount", Resonance.Web.Shared.APIRequestVerb.Post, exekey);
        }

        /// <summary>
        /// Pulls the persisted chart results for specific insight from the web server.
        /// </summary>
        public static Analyze.AnalyzeResults GetPersistedChartResults(string exekey)
        {
            return ServiceBase.PerformAPIWebRequest<Analyze.AnalyzeResults>("api/Reports/Widgets/Charts", Resonance.Web.Shared.APIRequestVerb.Post, exekey);
        }

        /// <summary>
        /// Pulls the channel overview widget results from the web server.
        /// </summary>
        public static List<FulfillmentStateResults> GetChannelOverviewResults(ChannelOverviewArgs arguments)
        {
            // Must run before the request so the reporting metrics are serialized into the
            // arguments sent in the POST body.
            arguments.SerializeReportingMetrics();

            var results = ServiceBase.PerformAPIWebRequest<IEnumerable<FulfillmentStateResults>>(
                "api/Reports/Widgets/ChannelOverview",
                Resonance.Web.Shared.APIRequestVerb.Post,
                arguments);

            // Copies the response into a new list; if the request returns null, this constructor
            // throws ArgumentNullException instead of returning an empty list.
            return new List<FulfillmentStateResults>(results);
        }
    }
}
