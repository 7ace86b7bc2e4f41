/*
 * Keeps the raw settings list and hands that same list to each EventExamplePlugin, which adds
 * every entry as metadata to each event. Before Initialize runs the list is null, and the plugins
 * add nothing.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class EventExamplePluginFactory : FilterableRealtimePluginFactoryBase
	{
		private List<KeyValueConfig> _settings;

		#region Public Methods

		public override IRealtimePlugin GetPlugin()
		{
			return new EventExamplePlugin { EventMetadata = _settings };
		}

		public override void Initialize(string name, List<KeyValueConfig> settings)
		{
			Name = name;
			_settings = settings;
		}

		#endregion Public Methods
	}
}
