/*
 * Configures each PreDecisionExamplePlugin with the visitor parameter name under which it stores
 * the API context.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class PreDecisionExampleFactory : FilterableRealtimePluginFactoryBase
	{
		#region Public Methods

		public override IRealtimePlugin GetPlugin()
		{
			return new PreDecisionExamplePlugin { ParameterName = this.ParameterName };
		}

		public override void Initialize(string name, List<KeyValueConfig> settings)
		{
			Name = name;
			ParameterName = WebConfigurationHelper.GetKeyValue<string>("Param", settings, string.Empty);
			// A blank or missing Param setting falls back to the factory name; for example, a
			// factory named "ctx" with no Param gives ParameterName "ctx".
			if (string.IsNullOrWhiteSpace(ParameterName) == true)
			{
				ParameterName = name;
			}
		}

		#endregion Public Methods

		public string ParameterName { get; set; }

	}
}
