/*
 * Links a serializable, orderable attribute to its parent definition table by static ID. It has an
 * attribute type of AttributeOnly or Parameter, an optional parameter, and an optional realtime
 * attribute with its JSON path.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Parameter;
using System;

namespace PelneRex.Resonance.DatabaseMapping
{
    public interface ISQLDefinitionAttribute : ISerializor, IOrderedObject
    {
        ISQLDefinitionTable Parent { get; set; }

        IAttribute Attribute { get; set; }

        Guid AttributeStaticID { get; set; }

        SQLAttributeType AttributeType { get; }

        IParameter? GetParameter();

        IAttribute? RealtimeAttribute { get; set; }

        bool ExcludeInNLModel { get; set; }

        string? RealtimeAttributeListJSONPath { get; set; }
    }
}
