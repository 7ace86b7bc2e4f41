namespace PelneRex.Shared.Queues
{
    /// <summary>
    /// The days a message sent from a platform stays on its queue before it expires (the daysExpiry
    /// of IQueueInstance.SendMessage). Web: a web form's submission, kept 7 days as the form
    /// submission task sends it on.
    /// </summary>
    public static class QueuePlatform
    {
        public const int Web = 7;
    }
}
