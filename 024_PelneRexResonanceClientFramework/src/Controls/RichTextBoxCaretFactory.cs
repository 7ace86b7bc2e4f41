using Telerik.Windows.Documents.UI;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// The caret factory that RichTextEditor gives its rich text box. The caret itself is drawn by the rich text
    /// box (the Telerik stand-in draws none), so the factory holds nothing of its own.
    /// </summary>
    public class RichTextBoxCaretFactory : ICaretFactory
    {
    }
}
