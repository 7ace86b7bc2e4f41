namespace PelneRex.Shared.HealthCheck;

/// <summary>
/// One check of a connectivity test: what was checked, its result and, when it did not pass, why.
/// </summary>
public class ConnectivityTestItem
{
    public string Name { get; set; }

    public eConnectivityResult Result { get; set; }

    public string Message { get; set; }
}
