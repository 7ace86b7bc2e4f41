/*
 * Pairs a trigger key string with one EventListener record.
 */
namespace PelneRex.Resonance.Web.Shared.Events
{
    public record EventTrigger
    {
        public string TriggerKey { get; set; }

        public EventListener Listener { get; set; }
    }
}
