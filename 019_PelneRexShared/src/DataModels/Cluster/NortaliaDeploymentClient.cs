/*
 * Collects the input for creating a client, using data annotations that reject missing values,
 * with defaults for the id, schema and database mode.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaDeploymentClient
    {
        [Required(ErrorMessage = "Unique Client Name is required")]
        public string ClientName { get; set; }

        [Required(ErrorMessage = "Unique Client Description is required")]
        public string ClientDescription { get; set; }

        [Required(ErrorMessage ="Unique Client Database Suffix is required")]
        public string ClientDatabaseSuffix { get; set; }

        /// <summary>
        /// A new Guid is made for each instance, so every form starts with its own id unless one is
        /// assigned.
        /// </summary>
        public Guid ClientID { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Starts as "dbo", so Required fails only if the value is cleared to null, empty or
        /// whitespace.
        /// </summary>
        [Required(ErrorMessage = "ClientData Warehouse Schema is required")]
        public string ClientDataWarehouseSchema { get; set; } = "dbo";

        /// <summary>
        /// Starts as "SQL", so this check fails only if the user clears it.
        /// </summary>
        [Required(ErrorMessage = "Database Mode is required")]
        public string ClientDatabaseMode { get; set; } = "SQL";
    }
}
