namespace PelneRex.Azure.Shared.AzureQueue
{
    /// <summary>
    /// Different Azure Queue Type
    /// </summary>
    public enum AzureQueueType
    {
        /// <summary>
        /// The numbers are explicit so stored values keep their meaning if members are reordered.
        /// </summary>
        ServiceBus = 0,
        Storage = 1
    }
}
