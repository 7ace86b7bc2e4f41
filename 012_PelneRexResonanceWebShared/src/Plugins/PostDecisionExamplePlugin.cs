/*
 * Wraps a decision's content text between a configured prefix and suffix and returns it as a new
 * inline result. The text comes from ResultContent when the result is already cached, or otherwise
 * from a GET on ContentPath. Empty results, results with neither content nor path, and any
 * exception leave the incoming result unchanged.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Logging;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class PostDecisionExamplePlugin : IDecisionContentPlugin
	{
		#region Public Properties

		public string Prefix { get; set; }

		public string Suffix { get; set; }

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
				if (result.IsEmptyResult == true)
				{
					return result;
				}

				string treatment = string.Empty;

				TraceLogHelper.SendTraceInformation("Request received in Post Decision Example Plugin", global::Microsoft.Extensions.Logging.LogLevel.Information, null, RealtimeLogCategory.Plugin);

				// If content is already local
				if (result.IsCachedContent == true)
				{
					// Non-string content leaves treatment empty, so the output is just the prefix
					// followed by the suffix.
					if (result.ResultContent is string tempContent)
					{
						treatment = tempContent ?? string.Empty;
					}
				}
				else
				{
					if (string.IsNullOrWhiteSpace(result.ContentPath) == false)
					{
						using (var httpClient = new HttpClient())
						{
							using (var response = await httpClient.GetAsync(result.ContentPath))
							{
								treatment = await response.Content.ReadAsStringAsync();
							}
						}
					}
					else
					{
						return result;
					}
				}

				// For example, Prefix "<b>", content "Hello" and Suffix "</b>" give
				// "<b>Hello</b>". The format is carried over from the incoming result, and
				// ContentPath is cleared so the text is not fetched again.
				return new DecisionResult()
				{
					ContentID = result.ContentID,
					ContentPath = string.Empty,
					DefaultKey = result.DefaultKey,
					DivName = result.DivName,
					IsCachedContent = true,
					IsEmptyResult = false,
					Result = result.Result,
					ResultContent = $"{this.Prefix}{treatment}{this.Suffix}", // IMPORTANT PART
					PluginTag = result.PluginTag,
					PluginTagDefault = result.PluginTagDefault,
					ContentFormat = result.ContentFormat
				};
	
            }
			catch (Exception ex)
			{
				TraceLogHelper.SendTraceError(ex, "Error executing plugin", null, RealtimeLogCategory.Shared);
				return result;
			}
		}

		#endregion Public Methods
	}
}
