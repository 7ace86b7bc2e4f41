/*
 * Batch arguments for event uploads that turn RPContactID tracking on and carry a nested string
 * map of cached mobile contacts.
 */
using PelneRex.Shared;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class EventUploadBatchQueueArgs : BatchArgsBase
    {
        public override bool TrackLastRPContactID { get; set; } = true;

        public Dictionary<string, Dictionary<string, string>> CachedContactsMobile { get; set; }
    }
}
