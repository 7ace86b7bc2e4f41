/*
 * Defines workflow AI records whose properties carry matching Newtonsoft.Json and
 * SerializorProperty names, so both serializers use the same keys. The attribute form adds
 * audience, offer and export template IDs.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    /// <summary>
    /// Shared fields for workflow AI entries, also the base of WorkflowAIItem.
    /// </summary>
    public class WorkflowAIBase : SerializorBase
    {
        [JsonProperty("Name")]
        [SerializorProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("AttributeID")]
        [SerializorProperty("AttributeID")]
        public Guid AttributeID { get; set; }

        [JsonProperty("InteractionActivityType")]
        [SerializorProperty("InteractionActivityType")]
        public string InteractionActivityType { get; set; }

        [JsonProperty("Value")]
        [SerializorProperty("Value")]
        public string Value { get; set; }



    }

    /// <summary>
    /// Refers to the audience, offer and export template by Guid only; unset IDs stay Guid.Empty.
    /// </summary>
    public class WorkflowAIAttribute : WorkflowAIBase
    {

        [JsonProperty("AudienceID")]
        [SerializorProperty("AudienceID")]
        public Guid AudienceID { get; set; }

        [JsonProperty("OfferID")]
        [SerializorProperty("OfferID")]
        public Guid OfferID { get; set; }

        [JsonProperty("ExportTemplateID")]
        [SerializorProperty("ExportTemplateID")]
        public Guid ExportTemplateID { get; set; }
    }
}
