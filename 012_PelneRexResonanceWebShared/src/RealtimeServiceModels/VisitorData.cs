/*
 * Minimal visitor record holding visitor, device and session IDs.
 */
namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VisitorData : IVisitor
{
    public VisitorData()
    {
    }

    /// <summary>
    /// Copies only VisitorID and DeviceID from the source, leaving SessionID unset; a null source
    /// throws ArgumentNullException.
    /// </summary>
    public VisitorData(IVisitor source)
    {
        if (source == null)
            throw new ArgumentNullException(nameof(source));
        this.VisitorID = source.VisitorID;
        this.DeviceID = source.DeviceID;
    }

    public string? VisitorID { get; set; }

    public string? DeviceID { get; set; }

    public string? SessionID { get; set; }
}
