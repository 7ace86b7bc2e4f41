/*
 * Holds two optional tracking identifiers, a channel execution ID and an RPContactID, either of
 * which may be null.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class OutboundOfferTrackingDetails
{
    [Description("Interaction Channel Execution ID")]
    public int? ChannelExecutionID { get; set; }

    [Description("Interaction RPContactID")]
    public string RPContactID { get; set; }
}
