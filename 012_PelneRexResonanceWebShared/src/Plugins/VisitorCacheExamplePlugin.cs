using System;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	[System.ComponentModel.Localizable(false)]
	public class VisitorCacheExamplePlugin : IVisitorCachePlugin
	{
		#region Public Properties

		public string ParameterName { get; set; }

		

		#endregion Public Properties

		#region Public Methods
		
		/// <summary>
		/// This method is called when the visitor is cached. Stores the current time on the visitor.
		/// </summary>
		public Task ExecuteAsync(string visitorID, WebVisitor visitor, VisitorPageRegistration details, bool isVisitRegistration)
		{
			// Written in the current culture as weekday and 12-hour time, such as "Monday
			// 03:45PM". ParameterName is not used.
			visitor.SetValue("3539924d-a6aa-45dc-b692-6d30efa95811", "CachePluginExample", $"{DateTime.Now.ToString("dddd hh:mmtt")}", true, false, null);

			return Task.CompletedTask;
		}

		#endregion Public Methods
	}
}
