/*
 * Immutable settings record with one init-only retry-attempt limit that defaults to 10.
 */
#nullable enable


namespace PelneRex.Shared.Configuration.Plugins
{
    public record BitlySettings
    {
        public int MaxApiCallRetryAttemptsDefault { get; init; } = 10;
    }
}
