/*
 * These data-contract classes form a tree that reports one interaction run. SummaryResults is the
 * root and holds one SummaryActivityResult per activity. Each activity result can carry a single
 * dataflow result and a list of fulfillment results. The dataflow result holds block-level counts
 * and named outputs. Outputs are SummaryResultOutput nodes, which nest through Breakdowns, and
 * fulfillments reuse the same node type for their per-state outputs. Most list members start as
 * empty lists, so callers can append without creating them first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class SummaryResults
    {
        [DataMember]
        public Guid InteractionID { get; set; }
        [DataMember]
        public string InteractionName { get; set; }
        [DataMember]
        public string InteractionDescription { get; set; }
        [DataMember]
        public DateTime DateStarted { get; set; }
        [DataMember]
        public DateTime DateCompleted { get; set; }
        /// <summary>
        /// This is a non-nullable int here, unlike the nullable field of the same name in
        /// StateResultItem, so an unset value reads as zero.
        /// </summary>
        [DataMember]
        public int WorkflowAssociationInstanceID { get; set; }

        [DataMember]
        public string TriggerName { get; set; }
        [DataMember]
        public string TriggerType { get; set; }
        [DataMember]
        public bool IsSandbox { get; set; }

        [DataMember]
        public List<SummaryActivityResult> ActivityResults { get; set; } = new List<SummaryActivityResult>();
    }

    [DataContract]
    public class SummaryActivityResult
    {
        [DataMember]
        public string ActivityName { get; set; }
        [DataMember]
        public string ActivityType { get; set; }
        [DataMember]
        public string OutputType { get; set; }
        [DataMember]
        public long TotalCount { get; set; }
        [DataMember]
        public string ActivityInput { get; set; }
        [DataMember]
        public string ActivityInputType { get; set; }
        [DataMember] 
        public List<string> ActivityInputs { get; set; } = new List<string>();
        [DataMember]
        public DateTime DateStarted { get; set; }
        [DataMember]
        public DateTime DateCompleted { get; set; }
        /// <summary>
        /// Unlike the lists in this class, this has no initializer, so it stays null until
        /// assigned.
        /// </summary>
        [DataMember]
        public SummaryResultDataflow DataflowResults { get; set; }
        [DataMember]
        public List<SummaryResultFulfillment> FulfillmentResults { get; set; } = new List<SummaryResultFulfillment>();
    }

    [DataContract]
    public class SummaryResultDataflow
    {
        [DataMember]
        public long TotalPasses { get; set; }
        /// <summary>
        /// Each entry ties one input name to one output name, with a count and optional sub-counts.
        /// </summary>
        [DataMember]
        public List<SummaryResultBlockOutput> Blocks { get; set; } = new List<SummaryResultBlockOutput>();
        [DataMember]
        public List<SummaryResultOutput> Outputs { get; set; } = new List<SummaryResultOutput>();
        [DataMember]
        //Output activities have 3 outputs, so use this for holding the extra 2 values, not incl. TotalCount
        public List<string> AdditionalOutputDetails { get; set; } = new List<string>();
    }

    [DataContract]
    public class SummaryResultOutput
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public long Count { get; set; }
        [DataMember]
        //Output activities have 3 outputs, so use this for holding the extra 2 values, not incl. TotalCount
        public List<string> AdditionalOutputValues { get; set; } = new List<string>();
        /// <summary>
        /// This is recursive: each breakdown is itself a SummaryResultOutput, so counts can nest to
        /// any depth.
        /// </summary>
        [DataMember]
        public List<SummaryResultOutput> Breakdowns { get; set; } = new List<SummaryResultOutput>();
    }

    [DataContract]
    public class SummaryResultBlockOutput
    {
        [DataMember]
        public string OutputName { get; set; }
        [DataMember]
        public string InputName { get; set; }
        [DataMember]
        public long OutputCount { get; set; }
        /// <summary>
        /// There is no initializer, so this is null unless set; check it before reading or adding.
        /// </summary>
        [DataMember]
        public Dictionary<string, long> SubCounts { get; set; }
    }

    [DataContract]
    public class SummaryResultFulfillment
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ChannelName { get; set; }
        [DataMember]
        public long Count { get; set; }
        [DataMember]
        //Output activities have 3 outputs, so use this for holding the extra 2 values, not incl. TotalCount
        public List<string> AdditionalOutputValues { get; set; } = new List<string>();
        /// <summary>
        /// This reuses SummaryResultOutput, so each per-state count may carry its own nested
        /// breakdowns.
        /// </summary>
        [DataMember]
        public List<SummaryResultOutput> StateOutputs { get; set; } = new List<SummaryResultOutput>();
    }
}
