/*
 * Holds the current value of one named state for a channel execution, with an optional earlier
 * value and optional breakdown text, marked for data-contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.DataModels.Client;

[DataContract]
public class ChannelExecutionResult
{
    [DataMember]
    public int ID { get; set; }
    [DataMember]
    public int ChannelExecutionID { get; set; }
    [DataMember]
    public Guid StateID { get; set; }
    [DataMember]
    public string StateName { get; set; }
    [DataMember]
    public decimal CurrentValue { get; set; }
    [DataMember]
    public DateTime DateLastUpdated { get; set; }
    [DataMember]
    public string StateCategory { get; set; }
    [DataMember]
    public decimal? PreviousValue { get; set; }
    [DataMember]
    public string? BreakdownResults { get; set; }

    /// <summary>
    /// Has no DataMember attribute, so DataContractSerializer leaves this reference out of
    /// serialized output.
    /// </summary>
    public ChannelExecution ChannelDetails { get; set; }
}
