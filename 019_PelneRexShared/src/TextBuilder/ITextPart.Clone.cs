/*
 * Part of the partial ITextPart interface, adding a Clone that returns an ITextPart.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TextBuilder;

public partial interface ITextPart : IOrderedObject, ISerializor
{
    ITextPart Clone();

}
