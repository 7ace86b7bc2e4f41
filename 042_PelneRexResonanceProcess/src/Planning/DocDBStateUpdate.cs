/*
 * Groups the document updates to apply for one definition and notes whether they are a
 * suppression.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Planning
{
    public class DocDBStateUpdate
    {
        public Guid DefinitionID { get; set; }
        public IDocumentDefinition DBDefinition { get; set; }
        public bool IsSuppression { get; set; } = false;
        /// <summary>
        /// Starts as an empty list, so callers can add items without a null check.
        /// </summary>
        public List<DocumentUpdateItem> Updates { get; set; } = new List<DocumentUpdateItem>();
    }
}
