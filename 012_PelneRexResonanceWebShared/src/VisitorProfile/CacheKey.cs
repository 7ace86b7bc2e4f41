namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// One of the visitor's keys (name and value) as stored with a message history entry.
    /// </summary>
    public class CacheKey
    {
        public string KeyName { get; set; }

        public string KeyValue { get; set; }
    }
}
