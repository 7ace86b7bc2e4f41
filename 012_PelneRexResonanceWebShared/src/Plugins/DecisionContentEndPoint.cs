/*
 * Sends a decision's content to a configured HTTP endpoint and replaces that content with the
 * endpoint's reply. ExecuteAsync first gets the content text, either from content already held
 * inline on the result or by a GET on the result's content path. It then posts that text as UTF-8
 * plain text to EndPointAddress. Only a 200 or 204 reply produces a new result. Every early exit,
 * failed request or exception hands back the incoming result unchanged. Both settings are copied
 * onto each instance by DecisionContentEndPointFactory.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using PelneRex.Resonance.Web.Shared.Logging;
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	[System.ComponentModel.Localizable(false)]
	public class DecisionContentEndPoint : IDecisionContentPlugin
	{
		#region Public Properties

		/// <summary>
		/// Target of the POST; when null or empty, ExecuteAsync logs an error and returns the
		/// result untouched.
		/// </summary>
		public string EndPointAddress { get; set; }

		/// <summary>
		/// Stamped onto the rewritten result in place of the incoming result's format; defaults to
		/// TEXT.
		/// </summary>
		public DecisionContentFormat ContentFormat { get; set; } = DecisionContentFormat.TEXT;

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// This method is called after the content is determined for the decision for output. Before the content is returned 
		/// </summary>
		/// <param name="result"></param>
		/// <returns>Altered results for decision.</returns>
		public async Task<DecisionResult> ExecuteAsync(string visitorID, WebVisitor visitorDetails, DecisionResult result)
		{
			try
			{
				//  No endpoint, return result as provided.
				if (string.IsNullOrEmpty(this.EndPointAddress))
				{
					TraceLogHelper.SendTraceInformation("No endpoint address has been set for decision content endpoint plugin", global::Microsoft.Extensions.Logging.LogLevel.Error, null, RealtimeLogCategory.Shared);
					return result;
				}

				// No results, don't do anything, return result as provided.
				if (result.IsEmptyResult == true)
				{
					return result;
				}

				string treatment = string.Empty;

				// If content is already local
				if (result.IsCachedContent == true)
				{
					// Only string content is used; any other type leaves treatment empty, and the
					// empty text is still posted.
					if (result.ResultContent is string tempContent)
					{
						treatment = tempContent ?? string.Empty;
					}
				}
				else
				{
					if (string.IsNullOrWhiteSpace(result.ContentPath) == false)
					{
						using (var contentClient = new HttpClient())
						{
							// A non-success status on this GET ends the call with the original
							// result, so the endpoint is not called without content.
							using (var contentResponse = await contentClient.GetAsync(result.ContentPath).ConfigureAwait(false))
							{
								if (contentResponse.IsSuccessStatusCode == false)
								{
									TraceLogHelper.SendTraceInformation($"Error requesting content path {contentResponse.StatusCode.ToString()}, {contentResponse.ReasonPhrase}", global::Microsoft.Extensions.Logging.LogLevel.Information, null, RealtimeLogCategory.Shared);
									return result;
								}
								treatment = await contentResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
							}
						}
					}
					else
					{
						// Neither inline content nor a path: there is nothing to send.
						return result;
					}
				}

				var resultResponse = string.Empty;
				var success = true;

				// The text is posted as UTF-8 text/plain whatever format the decision content is
				// in.
				var httpContent = new StringContent(treatment, Encoding.UTF8, "text/plain");

				using (var httpClient = new HttpClient())
				{
					using (var response = await httpClient.PostAsync(this.EndPointAddress, httpContent).ConfigureAwait(false))
					{
						// The body is read before the status check, so a 204 reply becomes an
						// empty string as the new content.
						resultResponse = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
						if (response.StatusCode != System.Net.HttpStatusCode.OK && response.StatusCode != System.Net.HttpStatusCode.NoContent)
						{
							success = false;
							
							// Send error of failure.
							TraceLogHelper.SendTraceInformation($"Error calling Content Request EndPoint {response.StatusCode.ToString()}, {response.ReasonPhrase}", global::Microsoft.Extensions.Logging.LogLevel.Information, null, RealtimeLogCategory.Shared);
						}
					}
				}

				// If the call failed, return result, don't cache new.
				if (success == false)
				{
					return result;
				}

				// ContentPath is cleared and IsCachedContent set, so a following plugin such as
				// this one or PostDecisionExamplePlugin reads ResultContent instead of fetching
				// the path; identifying fields are copied from the incoming result.
				return new DecisionResult()
				{
					ContentID = result.ContentID,
					ContentPath = string.Empty,
					DefaultKey = result.DefaultKey,
					DivName = result.DivName,
					IsCachedContent = true,
					IsEmptyResult = false,
					Result = result.Result,
					ResultContent = resultResponse, // IMPORTANT PART
					PluginTag = result.PluginTag,
					PluginTagDefault = result.PluginTagDefault,
					ContentFormat = this.ContentFormat
				};
	
            }
			catch (Exception ex)
			{
				// Network errors from either request and invalid addresses end up here; they are
				// logged and the original result is returned.
				TraceLogHelper.SendTraceError(ex, "Error executing plugin", null, PelneRex.Resonance.Web.Shared.Logging.RealtimeLogCategory.Shared);
				return result;
			}
		}

		#endregion Public Methods
	}
}
