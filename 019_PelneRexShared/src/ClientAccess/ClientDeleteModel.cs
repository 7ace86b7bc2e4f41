using System;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// The outcome of removing a tenant: which tenant, whether it was removed and, when not, why.
    /// </summary>
    public class ClientDeleteModel
    {
        public Guid ClientID { get; set; }

        public string TenantName { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
