/*
 * Reads users from the Keycloak admin interface with blocking HTTP calls. Every admin request
 * first fetches a new access token with the client-credentials grant and sends it as a Bearer
 * header, so each public call makes two requests. A 404 from an admin call becomes null: the
 * single-user lookups then return no user, and GetUsers returns an empty list. Any other failure
 * status throws from EnsureSuccessStatusCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Security.Keycloak
{
    /// <summary>
    /// Reads users through the Keycloak admin REST interface of the configured realm. It signs in
    /// with the client credentials of the settings (the client needs the realm's view-users role).
    /// </summary>
    public class KeycloakUserManagementClient
    {
        /// <summary>
        /// One HttpClient is shared by all instances, so connections are reused across calls and
        /// across clients.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        private readonly KeycloakUserManagementSettings _settings;

        public KeycloakUserManagementClient(UserManagementSettings settings)
        {
            _settings = settings.Keycloak;
        }

        /// <summary>
        /// A trailing slash on the configured address is dropped, so the joined paths have exactly
        /// one separator.
        /// </summary>
        private string Address => _settings.Address.TrimEnd('/');

        private string GetAccessToken()
        {
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "client_credentials",
                ["client_id"] = _settings.ClientId ?? string.Empty,
                ["client_secret"] = _settings.ClientSecret ?? string.Empty,
            });
            // A missing client id or secret is sent as an empty value, and the realm is escaped so
            // it stays a single path segment.
            using var response = _httpClient.PostAsync($"{Address}/realms/{Uri.EscapeDataString(_settings.Realm)}/protocol/openid-connect/token", form).GetAwaiter().GetResult();
            response.EnsureSuccessStatusCode();
            var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            return JObject.Parse(body).Value<string>("access_token");
        }

        private string GetAdmin(string relativePath)
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, $"{Address}/admin/realms/{Uri.EscapeDataString(_settings.Realm)}/{relativePath}");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", GetAccessToken());
            using var response = _httpClient.SendAsync(request).GetAwaiter().GetResult();
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return null;
            }
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }

        public User GetUser(Guid userID)
        {
            var body = GetAdmin($"users/{userID}");
            return body == null ? null : JsonConvert.DeserializeObject<KeycloakUser>(body)?.ToUser();
        }

        public User GetUser(string username)
        {
            var body = GetAdmin($"users?exact=true&username={Uri.EscapeDataString(username ?? string.Empty)}");
            // exact=true limits the search to the exact username, and the first item of the
            // returned list is taken; an empty list gives null.
            return body == null ? null : JsonConvert.DeserializeObject<List<KeycloakUser>>(body)?.FirstOrDefault()?.ToUser();
        }

        public List<User> GetUsers()
        {
            var body = GetAdmin("users?max=-1");
            // A null body and a null deserialized list both become an empty result.
            return (JsonConvert.DeserializeObject<List<KeycloakUser>>(body ?? "[]") ?? new List<KeycloakUser>()).Select(u => u.ToUser()).ToList();
        }
    }
}
