/*
 * Reads the endpoint plugin's settings once in Initialize and copies them onto each
 * DecisionContentEndPoint that GetPlugin builds, so Initialize has to run first.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	[System.ComponentModel.Localizable(false)]
	public class DecisionContentEndPointFactory : IRealtimePluginFactory
	{
		#region Public Properties

		public string Name { get; set; }

		#endregion Public Properties

		#region Public Methods

		public void Initialize(string name, List<KeyValueConfig> settings)
		{
			this.Name = name;
			// A missing EndPoint key gives an empty address, which makes each created plugin
			// return results unchanged.
			this.EndPointAddress = WebConfigurationHelper.GetKeyValue<string>("EndPoint", settings, string.Empty);
			var endpointFormat = WebConfigurationHelper.GetKeyValue<string>("ResponseFormat", settings, string.Empty);
			
			var type = DecisionContentFormat.TEXT;
			// Parsing is case-sensitive; an empty, unknown or differently cased ResponseFormat
			// keeps TEXT.
			if (Enum.TryParse<DecisionContentFormat>(endpointFormat, out type))
            {
				this.ContentFormat = type;
            }
		}

		#endregion Public Methods

		public string EndPointAddress { get; set; }

		public DecisionContentFormat ContentFormat { get; set; } = DecisionContentFormat.TEXT;

		public string? RequestContentType { get; set; }

		public IRealtimePlugin GetPlugin()
		{
			return new DecisionContentEndPoint { EndPointAddress = this.EndPointAddress, ContentFormat = this.ContentFormat};
		}
	}
}
