/*
 * Holds one issued refresh token: its id, subject, client id and client Guid, its issue and expiry
 * times, and the protected ticket text.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class RefreshToken
    {
        public string ID { get; set; }
        public string Subject { get; set; }
        public string ClientId { get; set; }
        public Guid NORTALIAClientId { get; set; }
        public DateTime IssuedUtc { get; set; }
        public DateTime ExpiresUtc { get; set; }
        public string ProtectedTicket { get; set; }
    }
}
