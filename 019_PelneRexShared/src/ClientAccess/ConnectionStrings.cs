namespace PelneRex.Shared.ClientAccess
{
    using System;
    using System.Collections.Generic;
    using PelneRex.Resonance.Web.Shared.ModelService;
    using PelneRex.Shared;
    using PelneRex.Shared.Configuration.Core;
    using PelneRex.Shared.DataModels.Client;

    [Serializable]
    public class ConnectionStrings
    {
        public Guid ClientID { get; set; }

        public string ClientName { get; set; }

        public OperationalDatabaseTypes OperationalDatabaseType { get; set; }

        public string ClientAccess { get; set; }
        
        public string OperationDatabase { get; set; }

        public string AuditDatabase { get; set; }

        public string DefaultSchema { get; set; }

        public string WriteSchema { get; set; }

        public List<string> AdditionalSchema { get; set; }

        public bool UseReadonlyDatabase { get; set; }

        public string ReadonlyDatabaseName { get; set; }

        public string WriteDatabaseName { get; set; }
         
        public string DataWarehouse { get; set; }
        
        public string ReadonlyDataWarehouse { get; set; }
        public int DataWarehouseTimeout { get; set; }

        /// <summary>
        /// This is a workaround for Npgsql lack of support for independately negotiated and renewed connections.
        /// </summary>
        public string SystemLoggingDatabase { get; set; }

        /// <summary>
        /// The list of additional data warehouse connections for supporting message queue handlers..
        /// Since EF doesn't provide a great way to manage multiple connections against the same db object context,
        /// The alternative is to add additional connection strings to the mix.  This allows a given queue handler 
        /// to have its own connection string, for processing.  This is mostly useful for the missing file type of events.
        /// </summary>
        public List<string> AdditionalDataWarehouseConnections { get; set; }
        
        public string ConnectionParameters { get; set; }
        
        public ClientDatabaseMode DatabaseMode { get; set; }

        public bool UseDatabaseAgent { get; set; }
        
        public int? InSituDatabaseId { get; set; }

        public Guid? MercuryClientIdOverride { get; set; }

        /// <summary>
        /// The override wins when set; otherwise the client's own ID is used.
        /// </summary>
        public Guid MercuryClientID => this.MercuryClientIdOverride ?? this.ClientID;

        public string DataImportSchema { get; set; }

        public string PIIVaultSchema { get; set; }

        public InSituClient InSituClient
        {
            get
            {
                // Without a configured address there is no client, and callers must handle null.
                if (string.IsNullOrWhiteSpace(AppSettingsConfig.MercurySettings?.Address))
                {
                    return null;
                }
                return new InSituClient(AppSettingsConfig.MercurySettings.Address, AppSettingsConfig.MercurySettings.Username, AppSettingsConfig.MercurySettings.Password, this.MercuryClientID.ToString());
            }
        }

        /// <summary>
        /// A file output writer set up for this tenant's output location.
        /// </summary>
        public FileOutputWriter GetFileOutputWriter()
        {
            var fileOutputWriter = new FileOutputWriter();
            fileOutputWriter.Initialize(this);
            return fileOutputWriter;
        }

        public bool IsReadonlyDatabaseMode
        {
            get
            {
                // Read-only mode needs the flag plus the write database, read-only database and
                // read-only warehouse names. If any name is blank, the flag alone has no effect.
                return this.UseReadonlyDatabase &&
                    !string.IsNullOrWhiteSpace(this.WriteDatabaseName) &&
                    !string.IsNullOrWhiteSpace(this.ReadonlyDatabaseName) &&
                    !string.IsNullOrWhiteSpace(this.ReadonlyDataWarehouse);
            }
        }

        public ConnectionStrings Clone()
        {
            // The lists AdditionalSchema and AdditionalDataWarehouseConnections are shared by
            // reference, not copied. OperationalDatabaseType is carried into the clone like the
            // other values.
            return new ConnectionStrings
            {
                ClientID = this.ClientID,
                ClientName = this.ClientName,
                OperationalDatabaseType = this.OperationalDatabaseType,
                AuditDatabase = this.AuditDatabase,
                ClientAccess = this.ClientAccess,
                DataWarehouse = this.DataWarehouse,
                ReadonlyDataWarehouse = this.ReadonlyDataWarehouse,
                DataWarehouseTimeout = this.DataWarehouseTimeout,
                OperationDatabase = this.OperationDatabase,
                SystemLoggingDatabase = this.SystemLoggingDatabase,
                AdditionalDataWarehouseConnections = this.AdditionalDataWarehouseConnections,
                ConnectionParameters = this.ConnectionParameters,
                DatabaseMode = this.DatabaseMode,
                InSituDatabaseId = this.InSituDatabaseId,
                MercuryClientIdOverride = this.MercuryClientIdOverride,
                UseDatabaseAgent = this.UseDatabaseAgent,
                DefaultSchema = this.DefaultSchema,
                WriteSchema = this.WriteSchema,
                AdditionalSchema = this.AdditionalSchema,
                UseReadonlyDatabase = this.UseReadonlyDatabase,
                ReadonlyDatabaseName = this.ReadonlyDatabaseName,
                WriteDatabaseName = this.WriteDatabaseName,
                DataImportSchema = this.DataImportSchema,
                PIIVaultSchema = this.PIIVaultSchema,
            };
        }

        public TenantQueueInstance GetQueueInstance(string taskName)
        {
            // The queue is tied to the operation database, not to the client ID.
            return new TenantQueueInstance(this.OperationDatabase, taskName);
        }
    }
}
