/*
 * Pairs a visitor ID with a list of attributes for that visitor.
 */
namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class VisitorAttributeCollection
{
    public string? VisitorID { get; set; }
    public List<VisitorAttribute>? Parameters { get; set; }
}
