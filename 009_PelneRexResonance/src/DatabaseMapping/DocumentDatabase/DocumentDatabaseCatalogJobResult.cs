using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The catalog a connector built from a collection's documents
    /// (IDocumentDatabaseConnector.BuildJSONDocumentDefinition), returned as a client job's results.
    /// </summary>
    [Serializable]
    public class DocumentDatabaseCatalogJobResult : SerializorBase, IClientJobResults
    {
        [SerializorProperty("cn")]
        public string? CollectionName { get; set; }

        /// <summary>The catalog (a DocumentDatabaseObject) as JSON.</summary>
        [SerializorProperty("jdd")]
        public string? JSONDocumentDefinition { get; set; }

        public bool IsPagingSupported => false;

        public IClientJobResults? GetResultsForPage(string opsConnection, int pageNumber) => this;
    }
}
