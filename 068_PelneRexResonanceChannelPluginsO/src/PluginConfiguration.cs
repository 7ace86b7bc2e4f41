using PelneRex.Plugins.Configuration;

namespace PelneRex.Plugins
{
    /// <summary>
    /// The plugins' configuration: the cluster-wide settings, read from the operational database.
    /// </summary>
    public static class PluginConfiguration
    {
        private static IPluginClusterSettings? _clusterSettings;

        public static IPluginClusterSettings ClusterSettings => _clusterSettings ??= new PluginClusterSettings();
    }
}
