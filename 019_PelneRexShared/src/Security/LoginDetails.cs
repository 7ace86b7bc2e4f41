/*
 * Data contracts describing a logged-in session: the current user, server version, license,
 * realtime connection settings, recovery folder state and inactivity timeout.
 */
using System.Runtime.Serialization;

namespace PelneRex.Shared.Security
{
    /// <summary>
    /// Contains the security / authentication details about the current user.
    /// </summary>
    [DataContract]
    public class LoginDetails
    {
        public LoginDetails()
        {
        }

        [DataMember]
        public User? CurrentUser { get; set; }

        [DataMember]
        public string? ServerVersion { get; set; }

        [DataMember]
        public string? ApplicationSupportURL { get; set; }

        [DataMember]
        public LicenseDetail? License { get; set; }

        [DataMember]
        public VSTSBuildType VSTSBuildType { get; set; }

        [DataMember]
        public RealtimeSettings? RealtimeDetails { get; set; }

        [DataMember]
        public DateTime? LastAuditedLoginUTC { get; set; }
        /// <summary>
        /// Not serialized; converts the transmitted UTC value to the local time of the machine
        /// reading it, and stays null when no audited login is recorded.
        /// </summary>
        public DateTime? LastAuditedLogin { get { return LastAuditedLoginUTC?.ToLocalTime(); } }

        [DataMember]
        public Guid RecoveryFolderID { get; set; }

        [DataMember]
        public bool HasRecentFilesInRecovery { get; set; }

        [DataMember]
        public string? ExternalUserManagementURI { get; set; }

        [DataMember]
        public int InactiveMinutesBeforeLogout { get; set; }
    }

    /// <summary>
    /// Whether realtime updates are enabled, and the API address to reach them at.
    /// </summary>
    [DataContract]
    public class RealtimeSettings
    {
        public RealtimeSettings()
        {
        }

        [DataMember]
        public bool IsRealtimeEnabled { get; set; }

        [DataMember]
        public string? RealtimeAPIAddress { get; set; }
    }
}
