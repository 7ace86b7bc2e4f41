/*
 * Pairs a document definition with a decision filter, a join ID and an exclude flag. Every member
 * is settable.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    public interface IExternalCollectionFilter
    {
        Guid ID { get; set; }
        IDocumentDefinition Definition { get; set; }
        string JoinID { get; set; }
        DocumentDatabaseDecision Decisions { get; set; }
        bool IsExclude { get; set; }
    }
}
