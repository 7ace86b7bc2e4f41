using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// A content asset of an offer (text, file, image, smart asset): the shared content members of
    /// IDigitalContent, plus whether the asset holds localisation text.
    /// </summary>
    public interface IDigitalContentWithAttrbutes : IDigitalContent
    {
        bool IsLocalisationContent { get; }
    }
}
