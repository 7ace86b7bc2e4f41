using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.DigitalContent
{
    /// <summary>
    /// A content insert's designer, loaded from a client plugin and shown by the content editor's tool bar.
    /// </summary>
    public interface IContentInsertDesigner : IUserInterfacePlugin
    {
        IContentInsert ContentInsert { get; set; }

        string Title { get; }

        bool IsEditAllowed { get; }

        bool IsViewFileInfoAllowed { get; }

        bool IsChooserAllowed { get; }

        void SetTextContent(ITextContent topLevelTextContent, ITextContent currentTextContent);
    }
}
