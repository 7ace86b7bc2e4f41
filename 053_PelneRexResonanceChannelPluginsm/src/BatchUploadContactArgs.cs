namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Represents the arguments required to perform a batch upload of contact events to the mPulse platform.
    /// </summary>
    /// <remarks>This class encapsulates all necessary information for batch uploading contact events,
    /// including channel configuration, action instance details, and the path to the event queue file. Instances of
    /// this class are typically populated and supplied to batch upload operations to ensure all required parameters
    /// are available for successful execution.</remarks>
    internal class BatchUploadContactArgs
    {
        /// <summary>
        /// Gets or sets the configuration details for the mPulse channel.
        /// </summary>
        public ChannelmPulse Channel { get; set; }

        /// <summary>
        /// Gets or sets the action instance associated with the MPulse system.
        /// </summary>
        /// <remarks>This property is typically used to access or modify the details of a specific MPulse action
        /// instance, such as its configuration or execution state.</remarks>
        public ActionInstanceMPulse ActionInstance { get; set; }

        /// <summary>
        /// Gets or sets the file path to the event upload queue used for batching event data before upload.
        /// </summary>
        public string EventUploadQueuePath { get; set; }
    }
}
