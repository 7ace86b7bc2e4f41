/*
 * Compile-time defaults for the adapter: service and local endpoints, with every optional feature
 * switched off.
 */
namespace PelneRex.Resonance.WebAdapters.Rebrandly;

public static class RebrandlyDefaultSettings
{
    public const string BaseUrl = "http://rebrandly";
    public const bool ReuseProvisionedShortUrlsDefault = false;
    public const bool IsAppendExecutionIdEnabled = false;
    public const bool IsTestModeEnabled = false;
    public const string LocalHostUrl = "https://localhost:7286";
}
