/*
 * Joins the content, parameter and change contracts, and adds text preview calls: one taking
 * preview parameters and a date format, two taking an argument object.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public interface ITextContentContainer : IContentContainer, IParameterContainer, IChangeableContent
    {
        string GetTextPreview(List<PreviewParameter> previewValues, string dateFormat);
        string GetTextPreview(TextPreviewParameters args);
        string GetUserPreview(TextPreviewParameters args);
    }
}
