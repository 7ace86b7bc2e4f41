/*
 * Runs the Bitly connectivity check as a single test item named with the shared ConnectToBitly
 * resource. The item starts as a success. If the adaptor's HasConnectivity call throws, the item
 * becomes a failure carrying the exception message, and that single result is also the overall
 * result.
 */
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using SharedResources = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.WebAdapters.BitlyClient;

/// <summary>
/// Reports whether the adaptor's access token reaches the Bitly API.
/// </summary>
public class ConnectivityTesterBitly : ConnectivityTesterBase
{
    public ConnectivityTesterBitly(BitlyAdaptor adaptor) : base(adaptor)
    {
        // Kept typed as BitlyAdaptor so that HasConnectivity can be called; the base receives the
        // same adaptor.
        Adaptor = adaptor;
    }

    private BitlyAdaptor Adaptor { get; }

    public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
    {
        var item = new ConnectivityTestItem { Name = SharedResources.ConnectToBitly, Result = eConnectivityResult.Success };
        try
        {
            Adaptor.HasConnectivity();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            item.Result = eConnectivityResult.Fail;
            item.Message = ex.Message;
        }
        overallResult = item.Result;
        return new List<ConnectivityTestItem> { item };
    }
}
