/*
 * Describes one client: its name, status, icon and colors, the connection strings for its
 * operational, warehouse, read-only and audit databases, and its warehouse, import and PII vault
 * schemas. It also lists the client's user links and execution schedules, and both
 * NortaliaUsersInClient and NortaliaExecutionSchedule point back to a client.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaClients
    {
        public Guid ClientID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string OperationalConnection { get; set; }
        public string DataWarehouseConnection { get; set; }
        public string ReadOnlyDataWarehouseConnection { get; set; }
        public string AdditionalWarehouseConnections { get; set; }
        public string ConnectionConfiguration { get; set; }
        public string AuditConnection { get; set; }
        public string DatabaseSuffix { get; set; }
        public string Status { get; set; }
        public string DataWarehouseSchema { get; set; }        
        public string DataWarehouseWriteSchema { get; set; }
        public string DataWarehouseAdditionalReadSchema { get; set; }
        public bool DataWarehouseUseReadonlyDB { get; set; }
        public string DataWarehouseReadonlyDatabaseName { get; set; }
        public string DataWarehouseWriteDatabaseName { get; set; }
        /// <summary>
        /// Timeout in whole minutes, so fractions of a minute cannot be stored.
        /// </summary>
        public int DataWarehouseTimeoutMinutes { get; set; }
        public byte[] Icon { get; set; }
        /// <summary>
        /// Colors are nullable ints, so null means no color is set.
        /// </summary>
        public int? PrimaryColor { get; set; }
        public int? SecondaryColor { get; set; }
        public string DatabaseMode { get; set; }
        /// <summary>
        /// Null when no in-situ database id is set, as with the same field on AuxiliaryDatabase.
        /// </summary>
        public int? InSituDatabaseId { get; set; }
        public Guid? MercuryClientId { get; set; }
        public bool DataWarehouseUseAgent { get; set; }
        public string DataImportSchema { get; set; }
        public string PIIVaultSchema { get; set; }

        /// <summary>
        /// Join rows to users, each holding a NortaliaClient link back to this client.
        /// </summary>
        public List<NortaliaUsersInClient> NortaliaUsersInClient { get; set; }

        public List<NortaliaExecutionSchedule> NortaliaExecutionSchedules { get; set; }
    }
}
