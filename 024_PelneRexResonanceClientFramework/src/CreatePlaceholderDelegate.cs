using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Creates the placeholder object of a file type (saved and linked from a chooser).
    /// </summary>
    public delegate ISerializor CreatePlaceholderDelegate();
}
