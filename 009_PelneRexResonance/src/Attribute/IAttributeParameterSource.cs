/*
 * A serializable source that returns the attribute parameters it provides as a list.
 */
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    public interface IAttributeParameterSource : ISerializor
    {
        List<AttributeParameter> GetParameterAttributes();
    }
}
