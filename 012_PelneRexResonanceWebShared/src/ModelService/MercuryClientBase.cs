/*
 * Supplies the sign-on, header and health-check behaviour that concrete service clients reuse by
 * overriding only the version and URI prefix. Sign-on posts a JSON username and password to
 * "{version}/auth/signon". The token in the reply is kept in _token and then written as the raw
 * Authorization header of later requests, next to an X-ClientId header when a client id is set.
 * All instances share one lazily created HttpClient. GetHealthCheck runs a ping, an availability
 * probe, a subclass hook and a credential sign-on in that order, returning early when ping or
 * availability fails.
 */
using System;
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.ModelService.Models;
using PelneRex.Resonance.Web.Shared.Logging;
using System.Text;
using System.Threading.Tasks;
using System.Net;
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.ModelService
{
	[Localizable(false)]
	public abstract class MercuryClientBase : ServiceClient
	{
		#region Members
		/// <summary>
		/// Username and password stay null under the two-argument constructor, and
		/// GetAuthenticationBody then sends empty strings in their place.
		/// </summary>
		private readonly string _username;
		private readonly string _password;
		private readonly string _clientId;
		/// <summary>
		/// Set by ParseSetAuthToken and by the credential step of GetHealthCheck; while it is null
		/// or whitespace, AddAuthToken adds no header.
		/// </summary>
		protected string _token;
		#endregion

		#region Static member
		/// <summary>
		/// Static, so every instance of every subclass sends through the same client; it is created
		/// on the first GetHttpClient call.
		/// </summary>
		private static System.Net.Http.HttpClient? _httpClient;
		#endregion

		#region Constructors
		/// <summary>
		/// Builds a client without credentials, for callers that only need the client id header.
		/// </summary>
		protected MercuryClientBase(string serviceAddress, string clientId)
						: base(serviceAddress)
		{
			this._clientId = clientId;
		}

		protected MercuryClientBase(string serviceAddress, string username, string password, string clientId)
						: base(serviceAddress)
		{
			this._username = username;
			this._password = password;
			this._clientId = clientId;
		}
		#endregion Constructors
		#region Properties

		protected abstract string APIVersion { get; }

		protected Version APISupportVersion
		{
			get
			{
				return new Version("6.4.0.0");
			}
		}

		/// <summary>
		/// For InSituClient this yields "v1/auth/signon".
		/// </summary>
		protected override string AuthenticationURI
		{
			get
			{
				return this.APIVersion + "/auth/signon";
			}
		}
		#endregion Properties
		#region Public methods
		/// <summary>
		/// Returns true only when a header was added; the token goes in as stored, with no scheme
		/// word in front of it.
		/// </summary>
		protected override bool AddAuthToken(System.Net.Http.HttpRequestMessage request)
		{
			bool response = false;

			if (String.IsNullOrWhiteSpace(this._token))
			{
				return response;
			}

			request.Headers.Add("Authorization", this._token);
			response = true;

			return response;
		}

		protected override System.Net.Http.HttpClient GetHttpClient()
		{
			if (_httpClient == null)
			{
				_httpClient = new System.Net.Http.HttpClient();
			}
			return _httpClient;
		}

		/// <summary>
		/// The Contains check stops a request that already carries X-ClientId from getting a second
		/// value.
		/// </summary>
		protected override void AddCustomHeaders(System.Net.Http.HttpRequestMessage request)
		{
			if (!string.IsNullOrWhiteSpace(_clientId) && !request.Headers.Contains("X-ClientId"))
			{
				request.Headers.Add("X-ClientId", this._clientId);
			}
		}

		/// <summary>
		/// With no credentials set this sends {"username":"","password":""}.
		/// </summary>
		protected override string GetAuthenticationBody()
		{
			return JsonConvert.SerializeObject(new { username = this._username ?? string.Empty, password = this._password ?? string.Empty });
		}

		/// <summary>
		/// Parses the token from the sign-on reply and, besides storing it, puts it on the request
		/// passed in. A body that fails to parse throws here before _token changes.
		/// </summary>
		protected override void ParseSetAuthToken(System.Net.Http.HttpRequestMessage request, string respBody)
		{
			try
			{
				ModelTokenResp TokenInfo = JsonConvert.DeserializeObject<ModelTokenResp>(respBody);
				this._token = TokenInfo.token;
				this.AddAuthToken(request);
			}
			catch (Exception)
			{

				throw;
			}
		}

		/// <summary>
		/// Subclasses can override this to start from another object; the base version starts with
		/// all three flags false and no messages.
		/// </summary>
		protected virtual MercuryHealthCheck GetHealthcheckResult()
		{
			return new MercuryHealthCheck { Connectivity = false, ServiceAvailability = false, CredentialsCheck = false };
		}

		public MercuryHealthCheck GetHealthCheck()
		{
			var response = this.GetHealthcheckResult();

			try
			{
				// The ping passes only on a success status together with the body "PONG", compared
				// without regard to case.
				var httpResponse = this.GetHttpResponse($"{this.APIVersion}/healthcheck/ping", APIRequestVerb.Get, messageBody: null, MediaType.Text, MediaType.None, false);

				// The body is read by blocking on a task, so a read failure arrives wrapped in an
				// AggregateException. That is why a catch below lists the inner messages.
				var retStream = System.Threading.Tasks.Task.Run(() => httpResponse.Content.ReadAsStreamAsync()).Result;
				string textResponse = String.Empty;
				using (var streamReader = new System.IO.StreamReader(retStream))
				{
					textResponse = streamReader.ReadToEnd();
				}

				if (httpResponse.IsSuccessStatusCode)
				{
					if (textResponse?.Equals("PONG", StringComparison.InvariantCultureIgnoreCase) == true)
					{
						response.Connectivity = true;
					}
					else
					{
						response.ErrorMessage = "Unexpected response from the Ping service. " + textResponse;
						return response;
					}
				}
				else
				{
					// For example, a 404 with the reason "Not Found" gives "Ping test returned an
					// error code (NotFound). Not Found. [" followed by the response text and "]".
					response.ErrorMessage = $"Ping test returned an error code ({httpResponse.StatusCode.ToString()}). {(!string.IsNullOrWhiteSpace(httpResponse.ReasonPhrase) ? httpResponse.ReasonPhrase + ". " : string.Empty)}[{httpResponse}]";
					return response;
				}
			}
			catch (AggregateException aggEx)
			{

				var errorMesage = new StringBuilder(128);
				errorMesage.Append("Ping test returned an error");
				if (aggEx.InnerExceptions != null)
				{
					foreach (var ex in aggEx.InnerExceptions)
					{
						errorMesage.Append($". {ex.Message}");
					}
				}
				response.ErrorMessage = errorMesage.ToString();

				return response;
			}
			catch (System.Exception ex)
			{

				response.ErrorMessage = "Ping test returned an error. " + ex.Message;
				return response;
			}

			try
			{
				// Runs only after the ping has set Connectivity, and expects the body "Available".
				var httpResponse = this.GetHttpResponse($"{this.APIVersion}/healthcheck", APIRequestVerb.Get, messageBody: null, MediaType.Text, MediaType.None, false);

				var retStream = System.Threading.Tasks.Task.Run(() => httpResponse.Content.ReadAsStreamAsync()).Result;
				string textResponse = string.Empty;
				using (var streamReader = new System.IO.StreamReader(retStream))
				{
					textResponse = streamReader.ReadToEnd();
				}

				if (httpResponse.IsSuccessStatusCode)
				{
					if (textResponse?.Equals("Available", StringComparison.InvariantCultureIgnoreCase) == true)
					{
						response.ServiceAvailability = true;
					}
					else
					{
						response.ErrorMessage = "AML system not reporting as available. " + textResponse;
						return response;
					}
				}
				else
				{
					// A 503 gets its own message, while every other failing status uses the
					// generic availability text.
					if (httpResponse.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
					{
						response.ErrorMessage = $"AML Service not available. {(!string.IsNullOrWhiteSpace(httpResponse.ReasonPhrase) ? httpResponse.ReasonPhrase + ". " : string.Empty)}[{httpResponse.ToString()}]";
						return response;
					}
					else
					{
						response.ErrorMessage = $"Availability test returned an error code ({httpResponse.StatusCode.ToString()}). {(!string.IsNullOrWhiteSpace(httpResponse.ReasonPhrase) ? httpResponse.ReasonPhrase + ". " : string.Empty)}[{httpResponse}]";
						return response;
					}
				};
			}
			catch (AggregateException aggEx)
			{

				var errorMesage = new StringBuilder(128);
				errorMesage.Append("Availability test returned an error");
				if (aggEx.InnerExceptions != null)
				{
					foreach (var ex in aggEx.InnerExceptions)
					{
						errorMesage.Append($". {ex.Message}");
					}
				}
				response.ErrorMessage = errorMesage.ToString();

				return response;
			}
			catch (System.Exception ex)
			{

				response.ErrorMessage = "Availability test returned an error. " + ex.Message;
				return response;
			}

			// Perform service healthcheck
			this.ExecuteServiceHealthcheck(response);

			try
			{
				// Signs on directly rather than through ParseSetAuthToken, so a successful check
				// also replaces the stored token.
				string resp = this.PerformAPIWebRequest(this.AuthenticationURI, APIRequestVerb.Post, this.GetAuthenticationBody(), MediaType.JSON, MediaType.JSON, false);
				ModelTokenResp TokenInfo = JsonConvert.DeserializeObject<ModelTokenResp>(resp);
				this._token = TokenInfo.token;
				response.CredentialsCheck = true;
			}
			catch (AggregateException aggEx)
			{

				// An AggregateException goes into ErrorMessage and returns at once.
				var errorMesage = new StringBuilder(128);
				errorMesage.Append("Credential check failed");
				if (aggEx.InnerExceptions != null)
				{
					foreach (var ex in aggEx.InnerExceptions)
					{
						errorMesage.Append($". {ex.Message}");
					}
				}
				response.ErrorMessage = errorMesage.ToString();

				return response;
			}
			catch (System.Exception ex)
			{
				// Any other failure is recorded separately in AuthenticationErrorMessage and falls
				// through, so the result comes back with CredentialsCheck false.
				response.AuthenticationErrorMessage = "Credential check failed. " + ex.Message;
			}

			return response;
		}

		/// <summary>
		/// Hook that runs only after ping and availability both pass and before the credential
		/// check; the base version does nothing.
		/// </summary>
		protected virtual void ExecuteServiceHealthcheck(MercuryHealthCheck healthCheck)
		{
		}

		/// <summary>
		/// Reads the error body and throws InteractionException only when the body names
		/// statusCode, statusMessage and statusReason. For example, reason "Bad input", details
		/// "id" and code 400 give "Bad input. id [400]". The name test is a plain substring check,
		/// and a JSON parse failure or a body without those names is swallowed, so the method
		/// returns and the caller goes on with its own handling.
		/// </summary>
		protected override void CustomHandleNonSuccessResponse(System.Net.Http.HttpResponseMessage response)
		{
			try
			{
				var retStream = System.Threading.Tasks.Task.Run(() => response.Content.ReadAsStreamAsync()).Result;

				using (var streamReader = new System.IO.StreamReader(retStream))
				{
					string jsonResponse = streamReader.ReadToEnd();

					// The raw body is logged only when verbose tracing is on both for this client
					// and globally.
					if (this.EnableVerboseTracing && TraceLogHelper.IsVerbose)
					{
						TraceLogHelper.SendVerboseEntry(String.Empty, this.ServiceType, String.Empty, jsonResponse, RealtimeLogCategory.Shared);
					}

					// Quick check to see if we need to parse the response
					if (jsonResponse.Contains("statusCode", StringComparison.CurrentCulture) &&
						jsonResponse.Contains("statusMessage", StringComparison.CurrentCulture) &&
						jsonResponse.Contains("statusReason", StringComparison.CurrentCulture))
					{
						StatusResponse faultMessage = JsonConvert.DeserializeObject<StatusResponse>(jsonResponse);
						throw new InteractionException($"{faultMessage.statusMessage?.statusReason}. {faultMessage.statusMessage?.statusDetails} [{faultMessage.statusMessage?.statusCode}]");
					}
				}
			}
			catch (InteractionException)
			{
				throw; // bubble up
			}
			catch (Exception)
			{
				// Swallow the exception as we were just trying to get the response and there wasn't one to give back
			}
		}
		#endregion Public methods
	}
}
