namespace PelneRex.Resonance.Web.Shared.Queues
{
    public enum MessageBodyType
    {
        XML,

        JSON,

        String,
        Unknown
    }
}
