using Newtonsoft.Json;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ClientFramework.Services
{
    /// <summary>
    /// Base of the client's service classes: builds the HTTP requests to the Resonance server named by
    /// ClientSession.APIBaseAddress (or an explicit server name), with the access token got at sign-in,
    /// the client's ID and JSON bodies. A non-success status becomes an exception.
    /// </summary>
    public class ServiceBase
    {
        private static readonly object _tokenLock = new object();
        private static string? _accessToken;

        /// <summary>
        /// The route of the token request (OAuth password grant) under the server's base address.
        /// </summary>
        protected const string TokenRoute = "token";

        /// <summary>
        /// The default time a request may take.
        /// </summary>
        protected static readonly TimeSpan DefaultTimeout = TimeSpan.FromMinutes(10);

        /// <summary>
        /// Clears the saved access token: the next call needs a user name and password again.
        /// </summary>
        protected static void ResetAuthorizationToken()
        {
            lock (_tokenLock)
            {
                _accessToken = null;
            }
        }

        /// <summary>
        /// Signs the client out: the saved access token is dropped (the next call needs a new sign-in).
        /// </summary>
        public static void Logout()
        {
            ResetAuthorizationToken();
        }

        /// <summary>
        /// The HTTP header lines (Authorization with the access token) for a web page shown in the
        /// client's browser that must be opened as the signed-in user.
        /// </summary>
        public static string GetWebHttpHeader(bool requireNewToken)
        {
            var token = requireNewToken ? null : GetSavedToken();
            if (token == null)
            {
                throw ServicePelneRexException.NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne();
            }
            return "Authorization: Bearer " + token + "\r\n";
        }

        /// <summary>
        /// Gets the base address of the API on the given server ("name" or "name:port"); an address that
        /// already carries a scheme is kept. The result always ends with a slash.
        /// </summary>
        public static string GetAPIBaseAddress(string? serverName)
        {
            if (string.IsNullOrWhiteSpace(serverName)) throw ServicePelneRexException.WithMessage("No server name is set for the API request.");
            var address = serverName.Trim();
            if (!address.Contains("://"))
            {
                address = "https://" + address;
            }
            return address.EndsWith("/") ? address : address + "/";
        }

        #region Requests with the session's token

        protected static T PerformAPIWebRequest<T>(string uri, APIRequestVerb verb = APIRequestVerb.Get, object? data = null, NameValueCollection? args = null, NameValueCollection? queryParameters = null)
        {
            try
            {
                var apiClient = GetAPIClient(false);
                var response = GetHttpResponse(apiClient, uri, verb, data, Merge(args, queryParameters), "application/json", false, DefaultTimeout);
                return ReadResponse<T>(response);
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// A call whose answer is not read. With async true the request is sent on a background task and
        /// true is returned once it is started; otherwise true once the server accepted it.
        /// </summary>
        protected static bool PerformAPIWebRequest(string uri, APIRequestVerb verb = APIRequestVerb.Get, object? data = null, NameValueCollection? args = null, bool async = false, NameValueCollection? queryParameters = null)
        {
            var query = Merge(args, queryParameters);
            if (async)
            {
                HttpClient apiClient;
                try
                {
                    apiClient = GetAPIClient(false);
                }
                catch (Exception)
                {
                    return false;
                }
                Task.Run(() =>
                {
                    try
                    {
                        var response = GetHttpResponse(apiClient, uri, verb, data, query, "application/json", true, DefaultTimeout);
                        if (!response.IsSuccessStatusCode) LoggerHelper.HandleException(HandleErrorResponse(response));
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.HandleException(e);
                    }
                });
                return true;
            }
            try
            {
                var apiClient = GetAPIClient(false);
                var response = GetHttpResponse(apiClient, uri, verb, data, query, "application/json", false, DefaultTimeout);
                if (!response.IsSuccessStatusCode) throw HandleErrorResponse(response);
                return true;
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// The async form; a server name other than the session's may be given (calls made before sign-in).
        /// </summary>
        protected static async Task<T> PerformAPIWebRequestAsync<T>(string uri, APIRequestVerb verb = APIRequestVerb.Get, object? data = null, NameValueCollection? queryParameters = null, string? serverName = null, NameValueCollection? args = null)
        {
            try
            {
                var apiClient = serverName == null ? await GetAPIClientAsync() : CreateHttpClient(serverName, null);
                var response = await Task.Run(() => GetHttpResponse(apiClient, uri, verb, data, Merge(args, queryParameters), "application/json", true, DefaultTimeout));
                return ReadResponse<T>(response);
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        protected static async Task PerformAPIWebRequestAsync(string uri, APIRequestVerb verb = APIRequestVerb.Get, object? data = null, NameValueCollection? queryParameters = null, string? serverName = null, NameValueCollection? args = null)
        {
            await PerformAPIWebRequestAsync<object?>(uri, verb, data, queryParameters, serverName, args);
        }

        #endregion

        #region Requests with explicit credentials or none

        /// <summary>
        /// Signs in on the given server with the user name and password (a new access token is got and
        /// saved for the calls that follow), then performs the request.
        /// </summary>
        protected static T PerformAPIWebRequest<T>(string serverName, string username, SensitiveText password, string uri, APIRequestVerb verb = APIRequestVerb.Get, object? data = null)
        {
            try
            {
                RequestAccessToken(serverName, username, password);
                var apiClient = CreateHttpClient(serverName, GetSavedToken());
                var response = GetHttpResponse(apiClient, uri, verb, data, null, "application/json", false, DefaultTimeout);
                return ReadResponse<T>(response);
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// A request with no access token (password reset and the like, before sign-in).
        /// </summary>
        protected static async Task PerformAnonAPIWebRequestAsync(string serverName, string uri, APIRequestVerb verb = APIRequestVerb.Get, object? data = null, NameValueCollection? queryParameters = null)
        {
            var apiClient = CreateHttpClient(serverName, null);
            var response = await Task.Run(() => GetHttpResponse(apiClient, uri, verb, data, queryParameters, "application/json", true, DefaultTimeout));
            if (!response.IsSuccessStatusCode) throw HandleErrorResponse(response);
        }

        #endregion

        #region HTTP helpers

        /// <summary>
        /// An HttpClient on the session's server with the saved access token. With requireNewToken the
        /// saved token is not used.
        /// </summary>
        protected static HttpClient GetAPIClient(bool requireNewToken)
        {
            var token = requireNewToken ? null : GetSavedToken();
            if (token == null)
            {
                throw ServicePelneRexException.NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne();
            }
            return CreateHttpClient(ClientSession.APIBaseAddress, token);
        }

        protected static Task<HttpClient> GetAPIClientAsync()
        {
            return Task.FromResult(GetAPIClient(false));
        }

        protected static HttpRequestMessage GetNewRequestMessage(string uri, HttpMethod method, HttpContent? content)
        {
            var request = new HttpRequestMessage(method, uri);
            if (content != null) request.Content = content;
            return request;
        }

        /// <summary>
        /// Sends one request: the query parameters are appended to the uri, a body is sent as JSON
        /// (a string body as it is), accept names the wanted media type. Blocks until the answer's
        /// headers are read (the body may still stream) or the timeout passes.
        /// </summary>
        protected static HttpResponseMessage GetHttpResponse(HttpClient client, string uri, APIRequestVerb verb, object? messageBody, NameValueCollection? queryParameters, string accept, bool isAsync, TimeSpan timeout)
        {
            var fullUri = AppendQuery(uri, queryParameters);
            HttpMethod method = verb switch
            {
                APIRequestVerb.Post => HttpMethod.Post,
                APIRequestVerb.Put => HttpMethod.Put,
                APIRequestVerb.Delete => HttpMethod.Delete,
                APIRequestVerb.Head => HttpMethod.Head,
                _ => HttpMethod.Get
            };
            var request = GetNewRequestMessage(fullUri, method, null);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(accept));
            if (messageBody != null || verb == APIRequestVerb.Post || verb == APIRequestVerb.Put)
            {
                var body = messageBody == null ? string.Empty : JsonConvert.SerializeObject(messageBody);
                request.Content = new StringContent(body, Encoding.UTF8, "application/json");
            }
            using (var cancellation = new CancellationTokenSource(timeout))
            {
                var send = client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellation.Token);
                return isAsync ? send.ConfigureAwait(false).GetAwaiter().GetResult() : send.Result;
            }
        }

        /// <summary>
        /// Builds the exception for a non-success answer: the reason phrase (or the status code's name),
        /// with a 400 answer's model state or message lines when it carries them.
        /// </summary>
        protected static Exception HandleErrorResponse(HttpResponseMessage response)
        {
            var exceptionMessage = response.ReasonPhrase;
            if (string.IsNullOrWhiteSpace(exceptionMessage))
            {
                exceptionMessage = response.StatusCode.ToString();
            }
            if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.InternalServerError)
            {
                try
                {
                    var content = response.Content.ReadAsStringAsync().Result;
                    var definition = new { Message = "", ExceptionMessage = "", ModelState = new Dictionary<string, string[]>() };
                    var errorDetails = JsonConvert.DeserializeAnonymousType(content, definition);
                    var lines = new StringBuilder();
                    if (errorDetails?.ModelState != null)
                    {
                        foreach (var x in errorDetails.ModelState.Select(kvp => string.Join(". ", kvp.Value)))
                        {
                            lines.AppendLine(x);
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(errorDetails?.ExceptionMessage))
                    {
                        lines.Append(errorDetails.ExceptionMessage);
                    }
                    else if (!string.IsNullOrWhiteSpace(errorDetails?.Message))
                    {
                        lines.Append(errorDetails.Message);
                    }
                    if (lines.Length > 0) exceptionMessage = lines.ToString().TrimEnd('\n', '\r');
                }
                catch (Exception)
                {
                    // A body that is not the expected JSON leaves the reason phrase as the message.
                }
            }
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                ResetAuthorizationToken();
            }
            return ServicePelneRexException.WithMessage(exceptionMessage);
        }

        #endregion

        #region Private

        private static T ReadResponse<T>(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode) throw HandleErrorResponse(response);
            var content = response.Content.ReadAsStringAsync().Result;
            if (string.IsNullOrEmpty(content)) return default(T)!;
            if (typeof(T) == typeof(string) && !content.TrimStart().StartsWith("\""))
            {
                return (T)(object)content;
            }
            return JsonConvert.DeserializeObject<T>(content)!;
        }

        private static string? GetSavedToken()
        {
            lock (_tokenLock)
            {
                return _accessToken;
            }
        }

        /// <summary>
        /// Posts the password grant to the server's token route and saves the access token it answers.
        /// </summary>
        private static void RequestAccessToken(string serverName, string username, SensitiveText password)
        {
            if (string.IsNullOrWhiteSpace(username) || password == null || !password.IsSet)
            {
                throw ServicePelneRexException.NoHttpclientCouldBeCreatedAsThereIsNoAccesstokenAvailableAndNoUsernamepasswordWasSuppliedToRetrieveNewOne();
            }
            var client = CreateHttpClient(serverName, null);
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", username },
                { "password", password.ToString() ?? string.Empty }
            });
            var response = client.PostAsync(TokenRoute, form).Result;
            if (!response.IsSuccessStatusCode) throw HandleErrorResponse(response);
            var definition = new { access_token = "" };
            var token = JsonConvert.DeserializeAnonymousType(response.Content.ReadAsStringAsync().Result, definition)?.access_token;
            if (string.IsNullOrEmpty(token)) throw ServicePelneRexException.WithMessage("The server answered the sign-in without an access token.");
            lock (_tokenLock)
            {
                _accessToken = token;
            }
        }

        private static HttpClient CreateHttpClient(string serverName, string? token)
        {
            var client = new HttpClient { BaseAddress = new Uri(GetAPIBaseAddress(serverName)), Timeout = Timeout.InfiniteTimeSpan };
            if (token != null)
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            if (ClientSession.ClientID != Guid.Empty)
            {
                client.DefaultRequestHeaders.Add("ClientID", ClientSession.ClientID.ToString());
            }
            return client;
        }

        private static NameValueCollection? Merge(NameValueCollection? first, NameValueCollection? second)
        {
            if (first == null) return second;
            if (second == null) return first;
            var all = new NameValueCollection(first);
            all.Add(second);
            return all;
        }

        private static string AppendQuery(string uri, NameValueCollection? queryParameters)
        {
            if (queryParameters == null || queryParameters.Count == 0) return uri;
            var parts = new List<string>();
            foreach (string? key in queryParameters.AllKeys)
            {
                if (key == null) continue;
                foreach (var value in queryParameters.GetValues(key) ?? Array.Empty<string>())
                {
                    parts.Add(Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(value ?? string.Empty));
                }
            }
            return uri + (uri.Contains("?") ? "&" : "?") + string.Join("&", parts);
        }

        #endregion
    }
}
