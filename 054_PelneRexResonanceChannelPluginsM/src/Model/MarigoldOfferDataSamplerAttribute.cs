/*
 * Extends OfferDataSamplerAttribute with an AttributeId Guid that can be set only during object
 * initialization.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class MarigoldOfferDataSamplerAttribute : OfferDataSamplerAttribute
    {
        public Guid AttributeId { get; init; }
    }
}
