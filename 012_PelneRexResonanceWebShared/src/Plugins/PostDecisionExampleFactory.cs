/*
 * Reads optional Prefix and Suffix settings, each defaulting to empty, and passes them to every
 * PostDecisionExamplePlugin it creates, which wraps decision content in them.
 */
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Shared.Configuration.Core;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class PostDecisionExampleFactory : IRealtimePluginFactory
	{
		#region Public Properties

		public string Name { get; set; }

		#endregion Public Properties

		#region Public Methods

		public void Initialize(string name, List<KeyValueConfig> settings)
		{
			this.Name = name;
			this.Prefix = WebConfigurationHelper.GetKeyValue<string>("Prefix", settings, string.Empty);
			this.Suffix = WebConfigurationHelper.GetKeyValue<string>("Suffix", settings, string.Empty);
		}

		#endregion Public Methods

		public string Prefix { get; set; }

		public string Suffix { get; set; }

		/// <summary>
		/// Before Initialize both values are null, which the plugin's string interpolation renders
		/// as empty text.
		/// </summary>
		public IRealtimePlugin GetPlugin()
		{
			return new PostDecisionExamplePlugin { Prefix = Prefix, Suffix = Suffix };
		}
	}
}
