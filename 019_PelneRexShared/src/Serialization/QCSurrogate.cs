namespace PelneRex.Shared.Serialization;

/// <summary>
/// Stand-in that carries a serializor object in its serialized XML form, as produced by
/// ISerializor.GetSurrogate.
/// </summary>
public class QCSurrogate
{
    public string Xml { get; set; }
}
