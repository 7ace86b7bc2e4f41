using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.ContentManagement;

/// <summary>
/// The display options of a piece of embedded content (an attribute's format, a recommendation's
/// rank, ...), stored with the content that embeds it.
/// </summary>
public interface IContentFormat : ISerializor
{
}
