using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Security.Keycloak
{
	public static class KeycloakSettingsExtension
	{
		public static string GetUserManagementURI(this KeycloakUserManagementSettings settings)
		{
			return $"{settings.Address?.TrimEnd('/')}/realms/{settings.Realm}/account";
		}
	}
}
