/*
 * Carries a finished load back from the worker: the loaded messages and whether they go after or
 * before the list the caller already has. It also carries the caller's callback and any failure,
 * which is captured here instead of being thrown.
 */
namespace PelneRex.Resonance.ClientFramework.Pulses
{
    using PelneRex.Shared.Audit;
    using System;
    using System.Collections.Generic;

    public class LoadPulseMessagesResponse
    {
        public LoadPulseMessagesResponse(Guid senderID)
        {
            this.SenderID = senderID;
            this.LoadedMessages = [];
            this.AppendToExisting = false;
            this.InsertBeforeExisting = false;
        }

        public Guid SenderID { get; }

        public List<PulseMessage> LoadedMessages { get; set; }

        public bool AppendToExisting { get; set; }

        public bool InsertBeforeExisting { get; set; }

        public PulseMessagesLoadedHandler PulseMessagesLoaded { get; set; }

        public bool RequestFailed { get; set; }

        public Exception RequestException { get; set; }
    }
}
