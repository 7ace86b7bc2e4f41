/*
 * Holds a trigger key with its event name, listener events text, update date and active flag.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class opQueueListenerEvents
    {

        public System.Guid TriggerKey { get; set; }

        public string EventName { get; set; }

        public string ListenerEvents { get; set; }

        public System.DateTime DateUpdated { get; set; }

        public bool IsActive { get; set; }
    }
}
