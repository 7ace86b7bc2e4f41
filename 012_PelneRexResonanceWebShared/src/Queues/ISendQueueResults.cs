using System;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    public interface ISendQueueResults
    {
        Int32 ErrorCount { get; set; }

        String LastErrorMessage { get; set; }
    }
}
