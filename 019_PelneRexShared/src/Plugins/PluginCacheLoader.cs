namespace PelneRex.Shared.Plugins
{
    /// <summary>
    /// Keeps one process-wide plugin cache that resolves assemblies from the cluster database.
    /// </summary>
    public static class PluginCacheLoader
    {
        #region PlugIn Loader

        private static PluginCache _cache = null;

        /// <summary>
        /// Initialize the plugin cache.
        /// </summary>
        /// <param name="clusterConnectionString">Connection string to the cluster database.</param>
        public static void InitializeCache(string clusterConnectionString)
        {
            // creates the cache on the first call and re-points it to the new cluster on every later call.
            // This mainly facilitates logging out and logging back in to a new cluster with the client.
            if (_cache == null)
            {
                // Only one cache is ever created, so only one resolve handler is registered no
                // matter how many times this is called.
                _cache = new PluginCache(clusterConnectionString);
            }
            else
            {
                _cache.ConnectionString = clusterConnectionString;
            }
        }

        #endregion PlugIn Loader
    }
}
