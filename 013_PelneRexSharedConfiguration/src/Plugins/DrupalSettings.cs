/*
 * Immutable settings record with a trace flag and request timeout that default to false and 0.
 */
#nullable enable


namespace PelneRex.Shared.Configuration.Plugins
{
    public record DrupalSettings
    {
        public bool EnableTrace { get; init; }

        public int RequestTimeout { get; init; }
    }
}
