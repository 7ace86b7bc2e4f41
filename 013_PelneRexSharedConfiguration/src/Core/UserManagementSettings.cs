/*
 * Mutable records choosing how users are managed: native management starts on, external starts
 * off, and Keycloak details sit in a nested record that stays null unless set.
 */
namespace PelneRex.Shared.Configuration.Core
{
    using PelneRex.Shared.Configuration.Security;

    public record class UserManagementSettings
    {
        public bool UseNativeUserManagement { get; set; } = true;

        public bool UseExternalUserManagement { get; set; }

        public KeycloakUserManagementSettings? Keycloak { get; set; }

        /// <summary>
        /// Takes the enum's default value unless set.
        /// </summary>
        public UserManagementProvider ExternalUserManagementProvider { get; set; }
    }

    public record class KeycloakUserManagementSettings
    {
        public string? Address { get; set; }

        public string? Realm { get; set; }

        public string? ClientId { get; set; }

        public string? ClientSecret { get; set; }
    }
}
