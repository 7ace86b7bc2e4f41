using System;
using PelneRex.Resonance.ClusterShared.Database.Models;

namespace PelneRex.Resonance.ClusterShared.Deployment
{
    /// <summary>
    /// Describes one client to deploy. Only DataWarehouse, StartupConfiguration and ClientID get
    /// defaults; ClientID is a fresh GUID string per instance unless a value is assigned, so two
    /// deployments built without one never share an ID. Name has no default and stays null until
    /// set.
    /// </summary>
    public class ClientDeployment
    {
        /// <summary>
        /// The name of the client.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The client unique ID
        /// </summary>
        public string ClientID { get; set; } = System.Guid.NewGuid().ToString();

        /// <summary>
        /// A user-friendly description of the client.
        /// </summary>
        public string? Description { get; set; }

        /// <summary>
        /// The default name suffix to use for client databases.
        /// </summary>
        public string? DatabaseSuffix { get; set; }

        /// <summary>
        /// Settings related to the client data warehouse.
        /// </summary>
        public DatabaseSettings DataWarehouse { get; set; } = new DatabaseSettings();

        /// <summary>
        /// The tenant to base the deployment off of.
        /// </summary>
        public TenantTemplateType TemplateTenant { get; set; }

        /// <summary>
        /// If a tenant file is specified in TemplateTenant, and a specific tenant is requested.
        /// </summary>
        public string? TemplateTenantFiles { get; set; }

        /// <summary>
        /// The GUID of the specific tenant to use as a template.
        /// </summary>
        public Guid? SpecifyTemplateTenant { get; set; }

        /// <summary>
        /// Whether or not to use existing databases.
        /// </summary>
        public bool UseExistingDatabases { get; set; }

        /// <summary>
        /// The interaction database name.
        /// </summary>
        public string? InteractionDatabaseName { get; set; }

        /// <summary>
        /// The interaction audit database name.
        /// </summary>
        public string? InteractionAuditDatabaseName { get; set; }

        /// <summary>
        /// Settings used when the client first starts.
        /// </summary>
        public ClientConfiguration StartupConfiguration { get; set; } = new ClientConfiguration();
    }
}
