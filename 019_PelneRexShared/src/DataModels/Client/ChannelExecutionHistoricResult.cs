/*
 * Holds one past reading of a named state for a channel execution, tied to a date ID, with the
 * current value, an optional earlier value and a link to the parent execution.
 */
using System;

namespace PelneRex.Shared.DataModels.Client;

public class ChannelExecutionHistoricResult
{
    public int ID { get; set; }
    public int ChannelExecutionID { get; set; }
    public Guid StateID { get; set; }
    public string StateName { get; set; }
    public int DateID { get; set; }
    public decimal CurrentValue { get; set; }
    public DateTime DateLastUpdated { get; set; }
    public string StateCategory { get; set; }
    /// <summary>
    /// Nullable, so a reading can exist without an earlier value to compare against.
    /// </summary>
    public decimal? PreviousValue { get; set; }

    public ChannelExecution ChannelDetails { get; set; }
}
