/*
 * Runs a Google Analytics connectivity check by putting the adaptor passed to the base class into
 * test mode and requesting metric results for a placeholder execution. It reports two items. The
 * connection item is always marked Success. Only the metric item, and with it the overall result,
 * can turn to Error.
 */
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using Languages = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Google.Shared.GoogleAnalytics;

public class ConnectivityTesterGoogleAnalytics : ConnectivityTesterBase
{
    public ConnectivityTesterGoogleAnalytics(GoogleAnalyticsAdaptor adaptor) : base(adaptor)
    {
    }

    public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
    {
        try
        {
            var result = new List<ConnectivityTestItem>();
            overallResult = eConnectivityResult.Success;

            var connectsiteTest = new ConnectivityTestItem { Name = Languages.ConnectToGoogleAnalytics, Result = eConnectivityResult.Success };
            result.Add(connectsiteTest);

            var metricTest = new ConnectivityTestItem { Name = Languages.ValidateMetrics, Result = eConnectivityResult.Success };
            result.Add(metricTest);

            try
            {
                // The cast expects the base connection object to be this adaptor type; if it is
                // not, the cast throws and the inner catch records it as a metric failure.
                var adaptor = (GoogleAnalyticsAdaptor)_connectionObject;

                adaptor.IsTest = true;
                adaptor.GetMetricResults(new ChannelExecution { ChannelExecutionID = 0, ExecutionDate = DateTime.UtcNow });
            }
            catch (Exception e)
            {
                // The error message goes onto the metric item and the overall result. The
                // exception is not rethrown, so the caller still gets the list.
                metricTest.Result = eConnectivityResult.Error;
                metricTest.Message = e.Message;
                overallResult = eConnectivityResult.Error;
            }

            return result;
        }
        catch (Exception e)
        {
            // Only failures outside the metric request reach this point; they are handled and then
            // rethrown.
            e.HandleException("Business Error");
            throw;
        }
    }
}
