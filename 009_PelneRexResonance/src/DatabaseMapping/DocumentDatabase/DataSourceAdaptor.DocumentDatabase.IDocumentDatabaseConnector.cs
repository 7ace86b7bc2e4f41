/*
 * Defines a document-database connection. Connect takes one parameter string, and the connector
 * carries its database ID, trace log and context, and a configuration dictionary. It builds a
 * catalog job result for a named collection and hands out execution contexts for a document
 * definition, for no definition, or for a realtime definition.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    public interface IDocumentDatabaseConnector
    {
        void Connect(string param);

        /* This project assumes that databaseID is always defined per IDocumentDatabaseConnector. */
        Guid DatabaseID { get; set; }

        SQLTraceLog? TraceLog { get; set; }
        string? TraceContext { get; set; }

        Dictionary<string, object?> ConfigurationValues { get; set; }

        /// <summary>
        /// Nullable, so callers must handle a collection that yields no catalog result.
        /// </summary>
        DocumentDatabaseCatalogJobResult? BuildJSONDocumentDefinition(
            string collectionName,
            int attributeValueLimit);

        IExecutionContext GetNewExecutionContext(
            IDocumentDefinition definition);

        IExecutionContext GetNewExecutionContextNoDefinition();

        IExecutionContext GetRealtimeCollectionExecutionContext(
            DocumentDatabaseDefinition realtimeDef);

        ValidationResult Validate();
    }
}
