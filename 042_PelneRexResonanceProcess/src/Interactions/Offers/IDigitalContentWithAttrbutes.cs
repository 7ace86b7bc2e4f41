using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// A content asset of an offer (text, file, image, smart asset, link): the shared content
    /// members of IDigitalContent.
    /// </summary>
    public interface IDigitalContentWithAttrbutes : IDigitalContent
    {
    }
}
