/*
 * Holds a serializer reference and six boolean flags as plain settable properties; nothing here
 * checks or combines them.
 */
namespace PelneRex.Shared.Serialization;

public class DynamicDependendObject
{
	/// <summary>
	/// This is null until a caller assigns it.
	/// </summary>
	public ISerializor SerializorObject { get; set; }

	public bool IsLooseDependency { get; set; }

	public bool IsLoadOnDemand { get; set; }

	public bool IsLoadDependenciesDisabled { get; set; }

	public bool IsLoadSeperateDependency { get; set; }

	public bool IsPartialLoad { get; set; }

	public bool IsIgnoreIfPartial { get; set; }
}
