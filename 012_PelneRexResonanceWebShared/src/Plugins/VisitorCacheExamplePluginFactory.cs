/*
 * Creates VisitorCacheExamplePlugin instances, which take no settings; Initialize records only the
 * name and ignores the settings list.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class VisitorCacheExamplePluginFactory : FilterableRealtimePluginFactoryBase
	{
		public override IRealtimePlugin GetPlugin()
		{
			return new VisitorCacheExamplePlugin();
		}

		public override void Initialize(string name, List<KeyValueConfig> settings)
		{
			Name = name;
		}
	}
}
