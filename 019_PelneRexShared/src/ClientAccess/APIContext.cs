using System;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// The caller of an API request: the client and cluster it works in, the user it acts for and
    /// where the request came from, for permission checks and the audit trail.
    /// </summary>
    [Serializable]
    public class APIContext
    {
        /// <summary>
        /// Connection string of the cluster's client access database; with <see cref="ClientID"/> it
        /// resolves the client's connection strings.
        /// </summary>
        public string ClusterConnectionString { get; set; }

        /// <summary>
        /// ID of the client the request works in.
        /// </summary>
        public Guid ClientID { get; set; }

        /// <summary>
        /// ID of the user the request acts for.
        /// </summary>
        public Guid UserID { get; set; }

        /// <summary>
        /// Name of the user the request acts for; written to audit items and "changed by" fields.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// True when the user is a cluster administrator.
        /// </summary>
        public bool IsClusterAdmin { get; set; }

        /// <summary>
        /// True when the user is held by an external user store rather than the client's own.
        /// </summary>
        public bool IsExternalUser { get; set; }

        /// <summary>
        /// False turns off the audit items of the request (for instance for calls made by a job).
        /// </summary>
        public bool SupportsAuditing { get; set; } = true;

        /// <summary>
        /// IP address of the machine the request came from, for the audit trail.
        /// </summary>
        public string AuditClientIP { get; set; }

        /// <summary>
        /// Host name of the machine the request came from, for the audit trail.
        /// </summary>
        public string AuditClientHostName { get; set; }
    }
}
