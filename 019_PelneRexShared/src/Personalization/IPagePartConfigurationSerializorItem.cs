/*
 * Page-part configuration item that is itself serializable and wraps another serializable value.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Personalization;

public interface IPagePartConfigurationSerializorItem : IPagePartConfigurationItem, ISerializor
{
    ISerializor Value { get; set; }
}
