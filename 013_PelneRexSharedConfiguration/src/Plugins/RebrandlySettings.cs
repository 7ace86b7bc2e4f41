/*
 * Holds the Rebrandly plugin options. Only BaseUrl has a non-default value, and the three flags
 * start false.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public class RebrandlySettings
{
    public string BaseUrl { get; init; } = "http://rebrandly";

    public bool ReuseProvisionedShortUrlsDefault { get; init; }

    public bool IsAppendExecutionIdEnabled { get; init; }

    public bool IsTestModeEnabled { get; init; }
}
