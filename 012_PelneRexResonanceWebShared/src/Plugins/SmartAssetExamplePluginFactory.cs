/*
 * Passes a visitor parameter name from the ParameterName setting to each SmartAssetExamplePlugin,
 * which keeps its counter under that name.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class SmartAssetExamplePluginFactory : FilterableRealtimePluginFactoryBase
	{
		#region Public Methods

		public override IRealtimePlugin GetPlugin()
		{
			return new SmartAssetExamplePlugin { ParameterName = this.ParameterName };
		}

		public override void Initialize(string name, List<KeyValueConfig> settings)
		{
			Name = name;
			ParameterName = WebConfigurationHelper.GetKeyValue<string>("ParameterName", settings, string.Empty);
			// A blank or missing setting falls back to the factory name, so the counter has a
			// non-empty key unless the name itself is blank.
			if (string.IsNullOrWhiteSpace(ParameterName) == true)
			{
				ParameterName = name;
			}
		}

		#endregion Public Methods

		public string ParameterName { get; set; }

	}
}
