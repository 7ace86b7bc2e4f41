/*
 * A workflow AI entry that carries the audience and offer objects themselves, plus a file storage
 * item ID.
 */
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;
using System;
using Newtonsoft.Json;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public class WorkflowAIItem : WorkflowAIBase
    {

        /// <summary>
        /// Both object references are nullable and may be left unset.
        /// </summary>
        [JsonProperty("Audience")]
        [SerializorProperty("Audience")]
        public IAudience? Audience { get; set; }

        [JsonProperty("Offer")]
        [SerializorProperty("Offer")]
        public Offer? Offer { get; set; }

        [JsonProperty("FileStorageItemID")]
        [SerializorProperty("FileStorageItemID")]
        public Guid FileStorageItemID { get; set; }
    }
}
