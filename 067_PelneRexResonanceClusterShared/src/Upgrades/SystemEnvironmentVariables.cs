/*
 * Bundles per-service settings and OpenID Connect provider definitions, and renders them as JSON
 * in two shapes. GetEnvVarsJson returns one object per service, keyed by flat environment-variable
 * names, and writes the OIDC providers into the InteractionAPI object as indexed keys.
 * GetAppSettingsJson builds a single nested appsettings-style object for one service type: it
 * starts with the general settings, then adds that service's settings to the same object. Each
 * EnvironmentVariables section supplies its own content through its two matching methods.
 */
using PelneRex.Shared.Configuration.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace PelneRex.Resonance.ClusterShared.Upgrades
{
    public record SystemEnvironmentVariables
    {
        public EnvironmentVariables General { get; set; }

        public EnvironmentVariables ExecutionService { get; set; }

        public EnvironmentVariables QueueReaderService { get; set; }

        public EnvironmentVariables InteractionAPI { get; set; }

        public List<OIDCConfiguration> OIDCConfigurations { get; set; }

        /// <summary>
        /// Every section starts out non-null so the JSON methods can dereference each property
        /// directly; setting any of them to null later would make those methods throw.
        /// </summary>
        public SystemEnvironmentVariables()
        {
            General = new EnvironmentVariables();
            ExecutionService = new EnvironmentVariables();
            QueueReaderService = new EnvironmentVariables();
            InteractionAPI = new EnvironmentVariables();
            OIDCConfigurations = new List<OIDCConfiguration>();
        }

        public JsonObject GetEnvVarsJson()
        {
            try
            {
                // Populate the config values for each service
                var json = new JsonObject
                {
                    { "General", this.General.GetEnvVarsJson() },
                    { "Execution", this.ExecutionService.GetEnvVarsJson() },
                    { "QueueReader", this.QueueReaderService.GetEnvVarsJson() }
                };

                // The API object is kept in a variable because the OIDC keys are added to it after
                // it has been placed in the result. JsonObject holds the node itself, so those
                // later additions still appear in the returned JSON.
                var api = this.InteractionAPI.GetEnvVarsJson();
                json.Add("InteractionAPI", api);

                // Add any custom OIDC configurations
                if (this.OIDCConfigurations.Any())
                {
                    // The list index becomes the provider's position in each key, so the second
                    // provider yields Authentication__OpenIdProviders__1__Name. Double underscores
                    // are how .NET configuration reads nested sections and array items from
                    // environment variables.
                    for (var x = 0; x < this.OIDCConfigurations.Count; x++)
                    {
                        var oidcConf = this.OIDCConfigurations[x];
                        // Blank or whitespace-only strings are left out rather than written as
                        // empty values, while the boolean flags below are written for every
                        // provider. JsonObject.Add throws if a key already exists in the API
                        // object.
                        if (!string.IsNullOrWhiteSpace(oidcConf.Name))
                            api.Add($"Authentication__OpenIdProviders__{x}__Name", oidcConf.Name);
                        if (!string.IsNullOrWhiteSpace(oidcConf.AuthorizationHost))
                            api.Add($"Authentication__OpenIdProviders__{x}__AuthorizationHost", oidcConf.AuthorizationHost);
                        if (!string.IsNullOrWhiteSpace(oidcConf.ClientID))
                            api.Add($"Authentication__OpenIdProviders__{x}__ClientID", oidcConf.ClientID);
                        if (!string.IsNullOrWhiteSpace(oidcConf.Audience))
                            api.Add($"Authentication__OpenIdProviders__{x}__Audience", oidcConf.Audience);
                        if (!string.IsNullOrWhiteSpace(oidcConf.RedirectURL))
                            api.Add($"Authentication__OpenIdProviders__{x}__RedirectURL", oidcConf.RedirectURL);
                        api.Add($"Authentication__OpenIdProviders__{x}__EnableRefreshTokens", oidcConf.EnableRefreshTokens);
                        if (oidcConf.CustomScopes?.Any() == true)
                        {
                            // Each scope gets its own indexed key, so two scopes on provider 0
                            // yield ...__0__CustomScopes__0 and ...__0__CustomScopes__1.
                            for (var s = 0; s < oidcConf.CustomScopes.Count; s++)
                            {
                                api.Add($"Authentication__OpenIdProviders__{x}__CustomScopes__{s}", oidcConf.CustomScopes[s]);
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(oidcConf.LogoutIdTokenParameter))
                            api.Add($"Authentication__OpenIdProviders__{x}__LogoutIdTokenParameter", oidcConf.LogoutIdTokenParameter);
                        api.Add($"Authentication__OpenIdProviders__{x}__ValidateIssuer", oidcConf.ValidateIssuer);
                        api.Add($"Authentication__OpenIdProviders__{x}__ValidateAudience", oidcConf.ValidateAudience);
                    }
                }

                return json;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public JsonObject GetAppSettingsJson(AppSettingsType appSettingsType)
        {
            try
            {
                // Converts the above to a structured json to be used as an appsettings.json file
                var json = new JsonObject();

                // Add the general service configurations
                this.General.GetAppSettingsJson(json);

                // Only these service types add a further section, and NodeManager reuses the
                // execution service settings. Any other value returns the general settings alone.
                switch (appSettingsType)
                {
                    case AppSettingsType.ExecutionService:
                    case AppSettingsType.NodeManager:
                        // Add the execution service configurations
                        this.ExecutionService.GetAppSettingsJson(json);
                        break;
                    case AppSettingsType.QueueReader:
                        // Add the query queue reader configurations
                        this.QueueReaderService.GetAppSettingsJson(json);
                        break;
                    case AppSettingsType.InteractionAPI:
                        // Add the API configurations
                        this.InteractionAPI.GetAppSettingsJson(json);

                        // Add any custom OIDC configurations
                        if (this.OIDCConfigurations.Any())
                        {
                            // The Authentication section is created only when at least one
                            // provider exists. Add throws if the API settings already wrote an
                            // Authentication key.
                            var auth = new JsonObject();
                            json.Add("Authentication", auth);

                            JsonArray openIdProviders = new JsonArray();
                            auth.Add("OpenIdProviders", openIdProviders);

                            foreach (var oidcConf in this.OIDCConfigurations)
                            {
                                // Each provider is serialized with default options and then
                                // reparsed into a node. Its property names therefore come from the
                                // OIDCConfiguration type, not from the flat keys built in
                                // GetEnvVarsJson.
                                openIdProviders.Add(JsonNode.Parse(JsonSerializer.Serialize(oidcConf)));
                            }
                        }
                        break;
                }

                return json;

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
