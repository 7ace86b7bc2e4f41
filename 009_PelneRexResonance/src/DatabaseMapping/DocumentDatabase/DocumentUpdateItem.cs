using PelneRex.Resonance.Decisions;
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// One upsert against a document collection: the document to match (by its key element, or by
    /// a filter rule for many documents), the fields to set and the arrays to push to.
    /// </summary>
    [Serializable]
    public class DocumentUpdateItem
    {
        /// <summary>The key value of the document to update (or create).</summary>
        public object? KeyValue { get; set; }

        /// <summary>The key element the document is matched on.</summary>
        public DocumentUpdateElement? LookupElement { get; set; }

        /// <summary>The rule that picks the documents of an update-many item.</summary>
        public DocumentDatabaseDecision? LookupFilter { get; set; }

        /// <summary>The item updates every document that LookupFilter matches.</summary>
        public bool IsUpdateManyItem { get; set; }

        /// <summary>An update-many item creates the keyed document when none matches.</summary>
        public bool IsKey { get; set; }

        /// <summary>SetItems replace the whole document rather than only the fields named.</summary>
        public bool IsEntireDocUpdate { get; set; }

        /// <summary>Fields set on the document.</summary>
        public DocumentElementList SetItems { get; } = new DocumentElementList();

        /// <summary>Array fields, each with the embedded document pushed to it.</summary>
        public DocumentElementList PushItems { get; } = new DocumentElementList();
    }
}
