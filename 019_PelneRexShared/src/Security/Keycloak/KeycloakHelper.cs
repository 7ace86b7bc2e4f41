/*
 * Parses a roles claim given as JSON text and reports whether its roles array holds the fixed
 * cluster-admin role name. A missing or non-array roles property gives false. Parse failures are
 * logged, handled and rethrown.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelneRex.Shared.Security.Keycloak
{
	public static class KeycloakHelper
	{
        public static bool IsClusterAdmin(string rolesClaim)
		{
			try
			{
                var jsonObject = JObject.Parse(rolesClaim);
                var rolesProp = jsonObject.Property("roles");
                if (rolesProp?.Value is JArray rolesArray)
                {
                    // Matching is exact and case-sensitive on each element's string form.
                    return rolesArray.Any(r => r.ToString() == "nortalia-cluster-admin");
                }
            }
            catch (Exception ex)
			{
				LoggerHelper.Log($"Error parising keycloak role claim, {rolesClaim}. {ex.Message}",TraceEventType.Error);
				ex.HandleException();
				throw;
			}
			return false;
		}
	}

}
