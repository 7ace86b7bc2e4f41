/*
 * Holds init-only inputs for uploading a contact batch: the channel, the action instance, import
 * IDs for contacts, email group subscriptions and custom object data, the custom object ID and a
 * client ID.
 */
namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    /// <summary>
    /// Batch upload contact arguments
    /// </summary>
    internal class BatchUploadContactArgs
    {
        public ChannelEloqua? Channel { get; init; }

        public ActionInstanceEloqua? ActionInstance { get; init; }

        public string? ContactImportId { get; init; }

        public string? ContactEmailGroupSubscriptionImportId { get; init; }

        public string? CustomObjectId { get; init; }

        public string? CustomObjectImportId { get; init; }

        public Guid? ClientID { get; init; }
    }
}
