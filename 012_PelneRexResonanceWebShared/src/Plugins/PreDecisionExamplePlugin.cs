using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Logging;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class PreDecisionExamplePlugin : IPredecisionPlugin
	{
		#region Public Properties

		public string ParameterName { get; set; }

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// This method is called before the decision is made. Stores the API context on the visitor.
		/// </summary>
		public Task ExecuteAsync(string visitorID, string decisionContext, string decisionSlotName, string contentID, WebVisitor visitor, string apiContext)
		{
			// Stores the API context under ParameterName; a null visitor throws
			// NullReferenceException.
			visitor.SetValue(this.ParameterName, apiContext, false);
			return Task.CompletedTask;
		}

		#endregion Public Methods
	}
}
