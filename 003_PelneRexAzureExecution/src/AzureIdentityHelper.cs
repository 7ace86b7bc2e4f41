using Azure.Core;
using Azure.Identity;

namespace PelneRex.Azure.Execution
{
    /// <summary>
    /// The credential the Azure connectors sign in with when no key or connection secret is configured:
    /// the default Microsoft Entra chain (environment, workload or managed identity, developer tools).
    /// </summary>
    public static class AzureIdentityHelper
    {
        private static readonly TokenCredential DefaultCredential = new DefaultAzureCredential();

        /// <summary>One shared credential, so its tokens are cached across the callers.</summary>
        public static TokenCredential GetDefaultCredential() => DefaultCredential;
    }
}
