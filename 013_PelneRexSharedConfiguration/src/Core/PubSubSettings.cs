/*
 * Chooses a cloud provider and carries the Azure settings, which start as a new instance.
 */
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Shared.Configuration.Core
{
    public record PubSubSettings
    {
        public CloudProvider Provider { get; set; }
        public AzurePubSubConfiguration AzureSettings { get; set; } = new();
    }
}
