/*
 * Labels each smart asset result with its position, and keeps a per-visitor count of calls in the
 * named visitor parameter; returns the same list it was given.
 */
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class SmartAssetExamplePlugin : ISmartAssetResultsPlugin
	{
		#region Public Properties

		public string ParameterName { get; set; }

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// This method is called with the smart asset results for the visitor. Tags each result and updates a visitor counter.
		/// </summary>
		public Task<List<DecisionResult>> ExecuteAsync(string visitorID, WebVisitor visitorDetails, SmartAssetRequest request, List<DecisionResult> results)
		{
			
			TraceLogHelper.SendTraceInformation($"Running my smart asset plugin for visitor {visitorID}", global::Microsoft.Extensions.Logging.LogLevel.Information, null, RealtimeLogCategory.Shared);

			for (int i = 0; i < results.Count; i++)
			{
				// For example, with three results the second gets "This is result 2 of 3"; an
				// empty list is returned as it is.
				results[i].ContextTag = $"This is result {i + 1} of {results.Count}";
			}

			if (string.IsNullOrWhiteSpace(ParameterName) == false)
            {
				var parameter = visitorDetails.GetParameterOnName(ParameterName)?.ValueSingle;
				// Only a stored int is incremented, so 4 becomes 5; a missing value, or one of any
				// other type, restarts the count at 1.
				if(parameter is int)
                {
					int value = (int)parameter;
					visitorDetails.SetValue(ParameterName, value+1, true);
				}
				else
                {
					visitorDetails.SetValue(ParameterName, 1, true);
				}
            }

			return Task.FromResult(results);
		}

		#endregion Public Methods
	}
}
