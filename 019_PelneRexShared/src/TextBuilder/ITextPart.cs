using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TextBuilder
{
    /// <summary>
    /// An part of a text-building define one contiguous unit of a string that can be constructed and composed with other <see cref="ITextPart"/> instances.
    /// </summary>
    [SerializorType("tp", "T")]
	public partial interface ITextPart : IOrderedObject
	{
        /// <summary>
        /// A string describing what the <see cref="ITextPart"/> instance will evaluate to.
        /// </summary>
		string Text { get; }

        /// <summary>
        /// The builder this part belongs to (weakly referenced)
        /// </summary>
        TextBuilder Builder { get; set; }

        /// <summary>
        /// Build a peek ahead result that may or may not use up a current count value
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        string PeekText(TextContext context);
	}
}
