namespace PelneRex.Resonance.Client.Pages
{
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.Process.Interactions.Offers;

    /// <summary>
    /// Page for offers; opening, creating and saving come from the generic serialized-object page.
    /// </summary>
    public class OfferClientPage : SerializorClientPage<Offer>
    {
    }
}
