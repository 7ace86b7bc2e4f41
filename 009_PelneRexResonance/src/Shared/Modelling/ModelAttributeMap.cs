using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// One input of a model: the model's field name and the attribute whose value is sent for it.
    /// </summary>
    public class ModelAttributeMap : SerializorBase
    {
        /// <summary>
        /// The name of the model's input field.
        /// </summary>
        [SerializorProperty("fld")]
        public string ModelFieldName { get; set; } = string.Empty;

        [SerializorProperty("attr", IsDynamic = true)]
        public IAttribute Attribute { get; set; }
    }
}
