/*
 * Fetches plugin lists and an upgrade check from the server's Plugins routes through ServiceBase.
 */
using PelneRex.Shared.Plugins;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class PluginAPIService : ServiceBase
    {
        /// <summary>
        /// Posts the requested plugin types as the body, and adds ClientSession's NoSQL mode flag
        /// as isDocumentDBMode in the query string.
        /// </summary>
        public static List<PluginInfo> GetPlugins(List<string> pluginTypes)
        {
            return PerformAPIWebRequest<List<PluginInfo>>($"{"api/Plugins"}?isDocumentDBMode={ClientSession.IsInAnyNoSQLDatabaseMode.ToString()}", verb: Web.Shared.APIRequestVerb.Post, data: pluginTypes);
        }

        public static List<PluginInfo> GetExternalContentToolPlugins()
        {
            return PerformAPIWebRequest<List<PluginInfo>>("api/Plugins/GetExternalContentToolPlugins");
        }

        public static ClientUpgradeCheckResult IsUpgradeRequired(string currentVersion)
        {
            // The current version is appended as the value of the currentVersion query argument.
            return PerformAPIWebRequest<ClientUpgradeCheckResult>("api/Plugins/UpgradeCheck?currentVersion=" + currentVersion);
        }
    }
}
