/*
 * Sends decision requests to a remote realtime service over HTTP and turns its JSON replies into
 * typed results. RequestSerializedDecisionResult builds the JSON body, then
 * PerformAPIWebRequestJSON, PerformAPIWebRequest, GetHttpResponse and GetHttpResponseAsync carry
 * it through, blocking on each async call. GetClient lazily builds one HttpClient whose default
 * headers carry either a bearer token fetched by SetOAuthToken or a static key, and replaces it
 * when the token is about to expire. Non-success responses become InteractionException, and
 * HandleErrorResponse turns the body of a 400 reply into readable text.
 */
using System.Data;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelneRex.Resonance.Web.Shared.RealtimeService;

public class RealtimeServiceClient
{
    /// <summary>
    /// Static, so client creation is serialized across every instance of the class, not just this
    /// one.
    /// </summary>
    private static readonly object _locker = new();
    private readonly RealtimeServiceDetails _serviceDetails;
    /// <summary>
    /// Null until the first GetClient call; after a token renewal the whole client is replaced
    /// rather than having its headers changed.
    /// </summary>
    private HttpClient _httpClient = null;
    /// <summary>
    /// UTC time set by SetOAuthToken; null means no token has been fetched yet, which forces a
    /// renewal in credentials mode.
    /// </summary>
    private DateTime? _tokenExpiry = null;

    /// <summary>
    /// Placed between the trimmed service address and the endpoint path, so a ServiceAddress of
    /// "x/" with "smart-assets/serialized" gives "x/api/v2/smart-assets/serialized".
    /// </summary>
    private string APIPrefixURI => "/api/v2/";

    public RealtimeServiceClient(RealtimeServiceDetails serviceDetails)
    {
        _serviceDetails = serviceDetails;
    }

    /// <summary>
    /// The request config's properties become the top-level JSON fields and serializedDecision is
    /// nested under "DynamicContent"; JObject.Add throws if requestConfig already serializes a
    /// property with that name.
    /// </summary>
    public List<DecisionResult> RequestSerializedDecisionResult(SerializedDecisionRequest requestConfig, JObject serializedDecision)
    {
        try
        {
            var message = JObject.FromObject(requestConfig);
            message.Add("DynamicContent", serializedDecision);

            // The catch only rethrows, so HTTP, status and JSON errors all reach the caller
            // unchanged.
            return PerformAPIWebRequestJSON<List<DecisionResult>>("smart-assets/serialized", APIRequestVerb.Post, message.ToString());
        }
        catch (Exception)
        {
            throw;
        }
    }

    private HttpClient GetClient()
    {
        try
        {
            // On the first call the client is built and returned at once, so the token expiry
            // check below only runs on later calls.
            if (_httpClient == null)
            {
                lock (_locker)
                {
                    var newHttpClient = new System.Net.Http.HttpClient();
                    // In credentials mode SetOAuthToken fetches the token using the new client
                    // itself and then adds the Accept and bearer headers; otherwise the configured
                    // AuthKey is sent in a custom header on every request.
                    if (_serviceDetails.UseCredentials)
                    {
                        SetOAuthToken(newHttpClient);
                    }
                    else
                    {
                        // Add an Accept header for JSON format.
                        newHttpClient.DefaultRequestHeaders.Add("Accept", "application/json");
                        // add auth key
                        newHttpClient.DefaultRequestHeaders.Add("NORTALIAAuthKey", _serviceDetails.AuthKey);
                    }

                    // set the client
                    _httpClient = newHttpClient;
                }

                return _httpClient;
            }

            // Test if OAuth token is valid
            if (_serviceDetails.UseCredentials)
            {
                // Renewal happens when no expiry is known or the expiry falls before now plus two
                // minutes; a token expiring 90 seconds from now is renewed.
                if (_tokenExpiry == null || _tokenExpiry < DateTime.UtcNow.AddMinutes(2))
                {
                    lock (_locker)
                    {
                        // A fresh client is built because SetOAuthToken only adds headers and
                        // never removes the old ones.
                        var newHttpClient = new System.Net.Http.HttpClient();
                        SetOAuthToken(newHttpClient);
                        _httpClient = newHttpClient;
                    }
                }
            }

            // Return client
            return _httpClient;
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Requests a token with the password grant by posting form-encoded credentials to the
    /// service's /connect/token endpoint, blocking on the result. On success it adds Accept and
    /// bearer Authorization headers to the given client and records the expiry; a non-200 status or
    /// an empty access_token throws InteractionException before any header or _tokenExpiry is
    /// changed.
    /// </summary>
    private void SetOAuthToken(HttpClient httpClient)
    {
        try
        {
            var @params = new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", _serviceDetails.Username },
                { "password", _serviceDetails.Password },
                { "client_id", "<client-id>" },
                { "client_secret", "<client-secret>" }
            };

            // Trailing spaces and slashes are trimmed, so "x/ " and "x" both yield
            // "x/connect/token".
            using var oauthResponse = httpClient.PostAsync($"{_serviceDetails.ServiceAddress.TrimEnd(new[] { ' ', '/' })}/connect/token", new FormUrlEncodedContent(@params)).Result;

            // Only exactly 200 counts as success; any other 2xx status also throws.
            if (oauthResponse.StatusCode != HttpStatusCode.OK)
            {
                throw new InteractionException($"Interaction Realtime: Error getting token. {oauthResponse.StatusCode}, {oauthResponse.ReasonPhrase}");
            }

            string responseBody = null;
            using (var reader = new StreamReader(oauthResponse.Content.ReadAsStream(), Encoding.UTF8))
            {
                responseBody = reader.ReadToEnd();
            }

            var response = JObject.Parse(responseBody);
            JToken waxToken = response;

            string token = waxToken.Value<string>("access_token");
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new InteractionException("Interaction Realtime: No token received");
            }

            // Set bearer token
            var expiresIn = waxToken.Value<int>("expires_in");

            httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
            httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);

            // set expiry
            _tokenExpiry = DateTime.UtcNow.AddSeconds(expiresIn);
        }
        catch (Exception)
        {
            throw;
        }
    }

    private T PerformAPIWebRequestJSON<T>(string uri, APIRequestVerb verb = APIRequestVerb.Get, string messageBody = null)
    {
        return JsonConvert.DeserializeObject<T>(PerformAPIWebRequest(uri, verb, messageBody));
    }

    /// <summary>
    /// Returns the body text for any 2xx status. 503 and 404 get fixed messages, and every other
    /// status is turned into an exception by HandleErrorResponse, which this method then throws.
    /// </summary>
    private string PerformAPIWebRequest(
        string uri,
        APIRequestVerb verb = APIRequestVerb.Get,
        string messageBody = null)
    {
        var response = GetHttpResponse(uri, verb, messageBody);

        if (response.IsSuccessStatusCode)
        {
            // Task.Run wraps the async read so the blocking .Result waits on a thread-pool task.
            return new StreamReader(Task.Run(() => response.Content.ReadAsStreamAsync()).Result).ReadToEnd();
        }
        if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
        {
            throw new InteractionException("Service unavailable");
        }
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            throw new InteractionException("The resource was not found");
        }

        throw HandleErrorResponse(response);
    }

    private HttpResponseMessage GetHttpResponse(string uri, APIRequestVerb verb, string messageBody)
    {
        var client = GetClient();

        var fullUri = $"{_serviceDetails.ServiceAddress.TrimEnd(new[] { ' ', '/' })}{APIPrefixURI}{uri}";

        // ignoreException is false, so a failed send is rethrown and reaches the caller through
        // .Result wrapped in an AggregateException.
        var result = Task.Run(() => GetHttpResponseAsync(client, fullUri, verb, messageBody, false)).Result;
        return result;
    }

    /// <summary>
    /// Sends the request for the given verb. A verb not listed in the switch leaves response null.
    /// With ignoreException true, a failure returns whatever response had been set, which is null
    /// if the send itself threw.
    /// </summary>
    private async Task<HttpResponseMessage> GetHttpResponseAsync(HttpClient client, string uri, APIRequestVerb verb, string messageBody, bool ignoreException)
    {

        HttpResponseMessage response = null;
        try
        {
            switch (verb)
            {
                case APIRequestVerb.Get:
                    response = await client.GetAsync(uri).ConfigureAwait(false);
                    break;
                case APIRequestVerb.Post:
                    {
                        // The body is encoded as UTF-8 with a JSON content type; a null
                        // messageBody makes GetBytes throw, so Post always needs a body.
                        var bodyContent = new ByteArrayContent(Encoding.UTF8.GetBytes(messageBody));
                        bodyContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                        response = await client.PostAsync(uri, bodyContent).ConfigureAwait(false);
                    }
                    break;
                case APIRequestVerb.Put:

                    response = await client.PutAsync(uri, new StringContent(messageBody, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                    break;
                case APIRequestVerb.Head:
                    var requestMessage = new HttpRequestMessage(HttpMethod.Head, uri);
                    response = await client.SendAsync(requestMessage).ConfigureAwait(false);
                    break;
                case APIRequestVerb.Delete:
                    response = await client.DeleteAsync(uri).ConfigureAwait(false);
                    break;
            }
            return response;
        }
        catch (Exception)
        {
            if (ignoreException)
            {
                return response;
            }
            throw;
        }
    }


    /// <summary>
    /// Builds the exception but does not throw it, and defaults its message to the ReasonPhrase.
    /// For 400 it reads the body: when ModelState is present, each key's messages are joined with
    /// ". " on one line, so {"Name":["Required","Too short"]} gives "Required. Too short".
    /// Otherwise every top-level pair is written as "key: value" on its own line.
    /// </summary>
    private Exception HandleErrorResponse(HttpResponseMessage response)
    {
        var exception = new InteractionException(response.ReasonPhrase);

        if (response.StatusCode == HttpStatusCode.BadRequest)
        {
            var builder = new StringBuilder(256);

            var str = Task.Run(() => response.Content.ReadAsStringAsync()).Result;

            var typeHelper = new { ErrorMessage = "", ModelState = new Dictionary<string, string[]>() };

            var errorWithModel = JsonConvert.DeserializeAnonymousType(str, typeHelper);

            if (errorWithModel.ModelState != null)
            {
                foreach (string exceptionText in errorWithModel.ModelState.Select(kvp => string.Join(". ", kvp.Value)))
                {
                    builder.AppendLine(exceptionText);
                }
            }
            else
            {
                var errorDictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(str);

                foreach (var kvp in errorDictionary)
                {
                    builder.AppendFormat("{0}: {1}", kvp.Key, kvp.Value);
                    builder.AppendLine();
                }
            }



            // Removes only the final line break, so the message has no trailing newline.
            var traceText = builder.ToString().TrimEnd(new[] { '\n', '\r' });

            exception = new InteractionException(traceText);
        }

        return exception;
    }
}
