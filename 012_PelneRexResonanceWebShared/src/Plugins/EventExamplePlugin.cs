using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	/// <summary>
	/// Appends each configured key/value pair to the metadata of every event.
	/// </summary>
	[System.ComponentModel.Localizable(false)]
	public class EventExamplePlugin : IEventPlugin
	{
		#region Public Properties

		public string ParameterName { get; set; }

		

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// This method is called for each realtime event received. Adds the configured metadata items to the event.
		/// </summary>
		/// <param name="realtimeEvent"></param>
		public Task ExecuteAsync(RealtimeEvent realtimeEvent)
		{
			TraceLogHelper.SendTraceInformation($"*** EVENT PLUGIN ***   Visitor ID: {realtimeEvent.VisitorID} - Event: {realtimeEvent.EventName}", global::Microsoft.Extensions.Logging.LogLevel.Information, null, RealtimeLogCategory.Plugin);
			
			// Add a meta data item to every event received.
			if(this.EventMetadata != null)
            {
                foreach (var metadataItem in EventMetadata)
                {
					// Nothing is added when the event has no Metadata list, and existing items
					// with the same Name are not checked.
					realtimeEvent.Metadata?.Add(new EventMetaItem() { Name = metadataItem.Key, Value = metadataItem.Value });
				}
            }

			return Task.CompletedTask;
		}

		#endregion Public Methods

		/// <summary>
		/// Set by the factory from its settings; when null the plugin only logs.
		/// </summary>
		public List<KeyValueConfig> EventMetadata { get; set; }
	}
}
