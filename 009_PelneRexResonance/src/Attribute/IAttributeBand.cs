/*
 * Declares a serializable, orderable attribute band with a default flag, a settable serializable
 * parent and a copy method. It can also add a document-database decision item for a named field
 * and its data type.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Attribute
{
    public interface IAttributeBand : ISerializor, IOrderedObject
    {
        bool IsDefault { get; set; }

        ISerializor Parent { get; set; }

        IAttributeBand Copy();

        void AddDocDecisionItem(
            DocumentDatabaseDecision decision,
            string fieldName,
            ColumnDataType dataType);
    }
}
