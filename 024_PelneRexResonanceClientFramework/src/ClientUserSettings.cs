/*
 * User preferences that ClientConfigAccess saves and loads as JSON. As a record, it compares by
 * value.
 */
using PelneRex.Shared.Security;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.ClientFramework
{
	public record ClientUserSettings
	{
		/// <summary>
		/// An ObservableCollection notifies bound UI of changes. The initializer keeps it non-null
		/// when the file omits it.
		/// </summary>
		public ObservableCollection<LoginSettings> LastAvailableLoginSettings { get; set; } = new ObservableCollection<LoginSettings>();

		public LoginSettings? LastLoginSetting { get; set; }

		public bool ClientsInListMode { get; set; }

		public bool ClientsOrderedByRecentlyUsed { get; set; }

		public string LastUsername { get; set; } = string.Empty;

		public string LastServer { get; set; } = string.Empty;

		public bool IsUsingAutoLogin { get; set; }

		public string ApplicationSupportURL { get; set; } = @"https://support.vendor.example";

		/// <summary>
		/// Client identifiers kept as Guids, starting empty.
		/// </summary>
		public List<System.Guid> RecentClientIDs { get; set; } = new List<System.Guid>();

		public List<string> RecentServers { get; set; } = new List<string>();

		/// <summary>
		/// Starts empty, like the other lists, so deserializing a file that omits a property still
		/// leaves a non-null list.
		/// </summary>
		public List<string> PreloadedServers { get; set; } = new List<string>();

		/// <summary>
		/// The default is an HTML link element as text, not a bare URL.
		/// </summary>
		public string CustomStylesCss { get; set; } = @"<link href=""http://sitename.com/Publish/CustomScripts/customstyles.css"" rel=""stylesheet"" type=""text/css"" />";
	}
}
