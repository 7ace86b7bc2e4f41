/*
 * Groups the triggers listed under one event name, as a record.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Events
{
    public record EventListenerCollection
    {
        public string EventName { get; set; }

        public List<EventTrigger> EventListeners { get; set; }
    }
}
