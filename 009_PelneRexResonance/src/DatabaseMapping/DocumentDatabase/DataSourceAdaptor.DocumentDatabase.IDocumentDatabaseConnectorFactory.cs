/*
 * Produces document-database connectors for one database and connection parameter string, and can
 * clone itself. It keeps execution contexts in a concurrent dictionary keyed by definition ID so a
 * session can reuse them.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    public interface IDocumentDatabaseConnectorFactory : IDataSourceAdaptor
    {
        string? ConnectionParameters { get; set; }

        Guid DatabaseID { get; set; }

        IDocumentDatabaseConnector GetDatabaseConnector();

        IDocumentDatabaseConnectorFactory Clone();

        SQLTraceLog? TraceLog { get; set; }
        string? TraceContext { get; set; }

        /// <summary>
        /// Name used in caller cache key (internal to the job that use an
        /// instance of this connector)
        /// </summary>
        string CacheKeyName { get; }

        /* TTL Backend Support */
        bool IsTTLSupported { get; }

        /* Database cache support */
        List<string> DatabaseCacheInstructions { get; }

        List<string> ConfigurationSettings { get; }

        Dictionary<string, object?> ConfigurationValues { get; set; }

        /* Session support */

        ConcurrentDictionary<Guid, IExecutionContext> SessionContexts { get; set; }

        /// <summary>
        /// GetSessionContext may return null, while SetSessionContext takes the whole definition
        /// and has a non-nullable context as its result.
        /// </summary>
        IExecutionContext? GetSessionContext(Guid definitionID);

        IExecutionContext SetSessionContext(IDocumentDefinition definition);

        /// <summary>
        /// defaultKeyName may be null, but the returned name is non-nullable.
        /// </summary>
        string GetKeyName(string? defaultKeyName);

        void CleanUp();
    }
}
