using PelneRex.Resonance.Web.Shared.ModelService.Models.InSitu;

namespace PelneRex.Shared.DatabaseTrust;

/// <summary>
/// Health information of a database object: its trust index and the level that index falls in.
/// Both stay null until the object has been measured.
/// </summary>
public class InSituHealthObject
{
    public int? TrustIndex { get; set; }

    public TrustIndexLevel? TrustIndexLevel { get; set; }
}
