/*
 * Holds the client configuration and per-user settings, both stored as JSON. LoadConfig swaps the
 * shared static configuration for the contents of appsettings.json in the application base
 * directory. If that file is missing or any step throws, the defaults stay in place.
 * LoadUserSettings and SaveUserSettings read and write one JSON file under the roaming
 * ApplicationData folder. They report failures through Shared.LoggerHelper, and a failed read
 * returns a new default object.
 */
using System;
using System.Text.Json;
using System.IO;

namespace PelneRex.Resonance.ClientFramework
{
    using Shared = global::PelneRex.Shared;
	public static class ClientConfigAccess
	{
		/// <summary>
		/// Starts as a default instance, so Configuration returns a usable object even before
		/// LoadConfig runs or when it fails.
		/// </summary>
		static ClientConfig _Configuration = new ClientConfig();

		public static ClientConfig Configuration
		{
			get { return _Configuration; }
		}

		/// <summary>
		/// Returns the full path of userSettings.json, not a folder. It is rebuilt on every access.
		/// </summary>
		static string UserSettingsFolderPath
		{
			get
			{
				var AppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				var userSettingsPath = Path.Combine(AppDataPath, "Pelnerex", "Interaction", "userSettings.json");

				return userSettingsPath;
			}
		}

		public static void LoadConfig()
		{
			try
			{
				//read json from appsettings.json in the base directory 
				string assemblyDirectory = AppContext.BaseDirectory;
				string appSettings = Path.Combine(assemblyDirectory, "appsettings.json");
				if (File.Exists(appSettings))
				{
					string configJson = File.ReadAllText(appSettings);

					_Configuration = JsonSerializer.Deserialize<ClientConfig>(configJson)!;
				}
			}
			catch (Exception)
			{
			}
		}

		public static ClientUserSettings LoadUserSettings()
		{
			try
			{
				//UserSettings
				if (File.Exists(UserSettingsFolderPath))
				{
					string agentConfigJson = File.ReadAllText(UserSettingsFolderPath);

					return JsonSerializer.Deserialize<ClientUserSettings>(agentConfigJson)!;
				}

				// No file yet, so the caller gets default settings.
				return new();
			}
			catch (Exception ex)
			{
				Shared.LoggerHelper.HandleException(ex, "Business Error");
				return new();
			}
		}

		public static void SaveUserSettings(ClientUserSettings settings)
		{
			try
			{
				//check directory exist
				if (!Directory.Exists(Path.GetDirectoryName(UserSettingsFolderPath)))
				{
					// GetDirectoryName can return null, and the pattern match skips creation in
					// that case.
					if (Path.GetDirectoryName(UserSettingsFolderPath) is string path)
					Directory.CreateDirectory(path);
				}

				string userSettingsJson = JsonSerializer.Serialize(settings);

				File.WriteAllText(UserSettingsFolderPath, userSettingsJson);
			}
			catch (Exception ex)
			{
				Shared.LoggerHelper.HandleException(ex, "Business Error");
			}
		}
	}
}
