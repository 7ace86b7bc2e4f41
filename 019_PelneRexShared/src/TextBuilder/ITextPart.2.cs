using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TextBuilder;

/// <summary>
/// A piece of generated text; PeekText previews it against a context.
/// </summary>
public interface ITextPart : IOrderedObject, ISerializor
{
    TextBuilder Builder { get; set; }
    string Text { get; }
    string PeekText(TextContext context);
    /// <summary>
    /// Clone yields an independent copy of this part.
    /// </summary>
    ITextPart Clone();

}
