using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Personalization;

/// <summary>
/// One named item of a page part's configuration (its Name is the serializor's).
/// </summary>
public interface IPagePartConfigurationItem : ISerializor
{
}
