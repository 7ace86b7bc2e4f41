namespace PelneRex.Resonance.Web.Shared.Queues
{
    public enum MessageBodyType
    {
        XML,

        JSON,

        String,
        /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
        Unknown
    }
}
