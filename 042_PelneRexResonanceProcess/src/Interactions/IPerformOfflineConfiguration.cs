/*
 * Offline configuration contract. IChannel extends it, and its default
 * PerformOfflineChannelConfiguration forwards the operation type and arguments here.
 */
namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// Represents IPerformOfflineConfiguration.
    /// </summary>
    public interface IPerformOfflineConfiguration
    {
        bool IsOfflineConfigurationSupported { get; }
        string PerformOfflineConfiguration(string opsConnectionString, string operationType, string arguments);
    }
}
