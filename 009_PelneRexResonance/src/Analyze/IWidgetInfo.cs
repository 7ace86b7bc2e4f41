using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// Serializable information that a widget caches after running on the server.
    /// </summary>
    public interface IWidgetInfo : ISerializor
    {
    }
}
