namespace PelneRex.Resonance.WebAdapters.Rebrandly;

using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;

public class ConnectivityTesterRebrandly : ConnectivityTesterBase
{
    public ConnectivityTesterRebrandly(RebrandlyAdaptor adaptor) : base(adaptor)
    {
        Adaptor = adaptor;
    }

    private RebrandlyAdaptor Adaptor { get; }

    /// <summary>
    /// This method is used to check if all configuration options have been set and the adaptor can connect to the external application.
    /// A health check item will be added for each configuration item that is checked.
    /// </summary>
    public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
    {
        try
        {
            overallResult = eConnectivityResult.Success;
            var list = new List<ConnectivityTestItem>();

            // Both selections are checked before any network call, so a missing workspace and a
            // missing domain are each reported in the same run.
            if (Adaptor.Workspace == null)
                list.Add(new()
                {
                    Name = "Adaptor validation",
                    Message = "No selected workspace.",
                    Result = eConnectivityResult.Fail
                });

            if (Adaptor.Domain == null)
                list.Add(new()
                {
                    Name = "Adaptor validation",
                    Message = "No selected domain.",
                    Result = eConnectivityResult.Fail
                });

            // Any validation failure returns here without contacting the service, and the overall
            // result is Fail.
            if (list.Count > 0)
            {
                overallResult = eConnectivityResult.Fail;
                return list;
            }

            // Blocks on the async check. A timeout or a non-HTTP error is not turned into a Fail
            // item: it surfaces as an exception, which is logged and rethrown below.
            var isConnected = Adaptor.HasConnectivityAsync().ConfigureAwait(false).GetAwaiter().GetResult();

            overallResult = isConnected ? eConnectivityResult.Success : eConnectivityResult.Fail;

            list.Add(new() { Name = "Connect to Rebrandly", Result = overallResult });

            return list;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
