using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// One of the values that a metadata item constrained by a list may take. The item that
    /// holds the list sets itself as the value's parent when the value is added.
    /// </summary>
    public class ContrainedValueItem
    {
        /// <summary>
        /// The allowed value (for string metadata, the text).
        /// </summary>
        [SerializorProperty("v")]
        public object Value { get; set; }

        /// <summary>
        /// The metadata item whose list holds this value; not serialized.
        /// </summary>
        public IParameter Parent { get; set; }

        public override string ToString()
        {
            return Value?.ToString() ?? string.Empty;
        }
    }
}
