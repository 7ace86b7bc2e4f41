using System;
using System.Collections.Generic;
using PelneRex.Resonance.ClusterShared.Database.Models;

namespace PelneRex.Resonance.ClusterShared.Deployment
{
    /// <summary>
    /// Describes changes to an existing client, matched by ClientID, which has no default and stays
    /// null until set. Each bool flag is off by default, so a freshly built update changes users,
    /// groups and auxiliary configuration only when asked. A null ConfigValuesToUpdate is distinct
    /// from an empty list.
    /// </summary>
    public class ClientUpdate
    {
        /// <summary>
        /// The client ID this update applies to.
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// List of configuration values to update
        /// </summary>
        public List<string>? ConfigValuesToUpdate { get; set; }

        /// <summary>
        /// The configuration for file, and folder upating.
        /// </summary>
        public ClientUpdateFileSystem FileSystem { get; set; } = new ClientUpdateFileSystem();

        /// <summary>
        /// Whether to update the users associated with this client.
        /// </summary>
        public bool Users { get; set; }

        /// <summary>
        /// Whether to update the user groups associated with this client.
        /// </summary>
        public bool UserGroups { get; set; }

        /// <summary>
        /// Whether to update the auxiliary Database Configuration.
        /// </summary>
        public bool AuxiliaryDatabaseConfiguration { get; set; }

        /// <summary>
        /// Whether to offer to update the offer history configuration for auto enrollment.
        /// </summary>
        public bool OfferHistoryConfiguration { get; set; }

        /// <summary>
        /// The file path to the tenant file to update.
        /// </summary>
        public string? TemplateTenantFilePath { get; set; }
    }

    /// <summary>
    /// File system part of a client update. FileMinimumDateModified is nullable, so leaving it null
    /// sets no date limit, while UpdateFilesAndFolders defaults to false and nothing is touched
    /// unless it is set.
    /// </summary>
    public class ClientUpdateFileSystem
    {
        /// <summary>
        /// When true, this will update client folders and files on the file system
        /// with any missing files.
        /// </summary>
        public bool UpdateFilesAndFolders { get; set; }

        /// <summary>
        /// The minimum modified date of files to update
        /// </summary>
        public DateTime? FileMinimumDateModified { get; set; }
    }
}
