/*
 * Immutable settings record with one init-only API call retry period that defaults to 10.
 */
#nullable enable


namespace PelneRex.Shared.Configuration.Plugins
{
    public record ExactTargetSettings
    {
        public int ApiCallRetryPeriod { get; init; } = 10;
    }
}
