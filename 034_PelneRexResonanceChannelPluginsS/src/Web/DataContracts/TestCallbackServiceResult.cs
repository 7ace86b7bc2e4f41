/*
 * Reports two checks side by side, queue and external content. Each has an enabled flag, a status
 * text and an optional error message.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

public class TestCallbackServiceResult
{
    public bool QueueEnabled { get; set; }
    public String QueueStatus { get; set; }
    public String? QueueErrorMessage { get; set; }
    
    public bool ExternalContentEnabled { get; set; }
    public String ExternalContentStatus { get; set; }
    public String? ExternalContentErrorMessage { get; set; }
}
