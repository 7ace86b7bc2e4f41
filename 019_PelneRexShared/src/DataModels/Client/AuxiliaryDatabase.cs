/*
 * Describes an extra database tied to a client, with its type, connection string, schema and
 * configuration, an optional plugin, and flags for export, anonymity, PII vault and agent use.
 */
using System;

namespace PelneRex.Shared.DataModels.Client
{
    public class AuxiliaryDatabase
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Null when no plugin is linked.
        /// </summary>
        public Guid? PluginID { get; set; }
        public string DatabaseType { get; set; }
        public string ConnectionString { get; set; }
        public string Schema { get; set; }
        public string ConnectionConfiguration { get; set; }
        public bool IsAuxExportViaDM { get; set; }
        public string DMConnectionName { get; set; }
        public bool IsAuxExportEnabled { get; set; }
        public bool IsAnonymous { get; set; }
        public bool IsPIIVault { get; set; }
        public bool UseDatabaseAgent { get; set; }
        public string AnonymousDBConfig { get; set; }
        /// <summary>
        /// Null when no in-situ database id is set.
        /// </summary>
        public int? InSituDatabaseId { get; set; }
    }
}
