/*
 * Shared string keys for the upload-tracking collection and its fields: the execution id, the
 * channel ids, the send date, the distribution details and the distributed flag.
 */
namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    public static class CommonNames
    {
        public const string LiveRampTrackingCollectionName = "LiveRampUploadTracking";
        public const string LiveRampNortaliaExecutionId = "NORTALIAExecutionID";

        public const string ChannelExecutionId = "ChannelExecutionID";
        public const string ChannelId = "ChannelID";
        public const string DateSent = "DateSent";
        public const string DistributeDetails = "DistributeDetails";
        public const string IsDistributed = "IsDistributed";
    }
}
