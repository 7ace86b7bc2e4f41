/*
 * Carries the details of one execution as a JSON object whose properties are written under short
 * names, such as "wai" for WorkflowAssociationId. Because this is a sealed record, two details
 * holding equal values compare equal.
 */
using Newtonsoft.Json;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    [JsonObject]
    public sealed record ExecutionDetail
    {
        /// <summary>
        /// These JSON names define the serialized form, so changing one stops JSON written under
        /// the old name from binding to the property.
        /// </summary>
        [JsonProperty(PropertyName = "wai")]
        public string WorkflowAssociationId { get; set; }

        [JsonProperty(PropertyName = "ed")]
        public DateTime ExecutionDate { get; set; }

        [JsonProperty(PropertyName = "ci")]
        public string CampaignId { get; set; }

        [JsonProperty(PropertyName = "ji")]
        public string JobId { get; set; }

        [JsonProperty(PropertyName = "au")]
        public bool AllowUpdate { get; set; }

        [JsonProperty(PropertyName = "dw")]
        public string DefaultTable { get; set; }

        [JsonProperty(PropertyName = "rs")]
        public string ResolutionKey { get; set; }

        [JsonProperty(PropertyName = "sc")]
        public string TableSchema { get; set; }

    }
}
