/*
 * Appends each configured key/value pair to submitted form data as a custom field, and leaves the
 * data untouched when no parameters are set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	public class FormProcessingExamplePlugin : IFormProcessingPlugin
	{
		#region Public Properties

		public List<KeyValueConfig> FormParameters { get; set; }
		#endregion Public Properties

		#region Public Methods

		public Task ExecuteAsync(NORTALIAFormData formData)
		{
			if (this.FormParameters != null)
			{
				foreach (var kvpFormData in this.FormParameters)
				{
					// Items are only appended, never merged, so a key already in the form gets a
					// second entry.
					formData.Items.Add(new NORTALIAFormDataItem() { Key = kvpFormData.Key, Value = kvpFormData.Value, IsCustomField = true });
				}
			}

			return Task.CompletedTask;
		}

		#endregion Public Methods
	}
}
