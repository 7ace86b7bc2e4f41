using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ClientFramework.OfferDesigner
{
    /// <summary>
    /// A designer that edits one offer template.
    /// </summary>
    public interface IOfferTemplateDesigner
    {
        IOfferTemplate OfferTemplate { get; set; }
    }
}
