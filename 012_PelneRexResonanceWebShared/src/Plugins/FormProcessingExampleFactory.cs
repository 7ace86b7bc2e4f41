/*
 * Builds FormProcessingExamplePlugin instances that add the configured key/value settings to
 * submitted form data.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class FormProcessingExampleFactory : IFormProcessingPluginFactory
	{
		#region Public Properties

		public string Name { get; set; }
		public List<KeyValueConfig> FormParameters { get; set; }

		#endregion Public Properties

		#region Public Methods

		public void Initialize(string name, List<KeyValueConfig> settings)
		{
			Name = name;

			// Copying the list means later changes to the caller's settings are not seen; a null
			// settings list throws here. Every plugin shares this one copy.
			FormParameters = new List<KeyValueConfig>(settings);
		}

		public IRealtimePlugin GetPlugin()
		{
			return new FormProcessingExamplePlugin { FormParameters = FormParameters };
		}

		#endregion Public Methods
	}
}
