/*
 * Caches the current user's personalization settings in memory, backed by AccountService, and
 * tracks which names were changed locally. Reads go through GetSetting, which on a cache miss
 * loads that one setting from the service and caches it. Writes through SetLocalSetting mark the
 * name dirty until SaveAllLocalSettings or SaveSetting pushes it to the service. Name lookups
 * ignore case, but the dirty list compares names exactly. The folder helpers build keys from a
 * fixed prefix plus space-stripped type names and store Guid values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.Security
{
    public class UserSettings
    {
        /// <summary>
        /// Settings start empty and fill through LoadAllSettings, GetSetting or the Set methods;
        /// the session is used only by SetLastFolderIDForSystem.
        /// </summary>
        public UserSettings(ClientSession currentSession)
        {
            CurrentSession = currentSession;
            LocalSettings = new UserPersonalizationSettings();
            DirtySettings = new List<string>();
        }

        #region Properties

        private ClientSession CurrentSession { get; set; }
        private UserPersonalizationSettings LocalSettings { get; set; }
        /// <summary>
        /// Names changed in the cache but not yet sent to the service; List.Contains here is
        /// case-sensitive.
        /// </summary>
        private List<String> DirtySettings { get; set; }
        #endregion

        #region Public Methods

        public void LoadAllSettings()
        {
            // Replaces the whole cache with the service copy, so unsaved local changes are lost;
            // clearing the dirty list keeps it in step.
            this.LocalSettings = AccountService.LoadCurrentUserPersonalizationSettings();
            this.DirtySettings.Clear();
        }
        public void SaveAllLocalSettings()
        {
            try
            {
                // Walking a copy lets the loop remove names from DirtySettings as it goes.
                List<String> settingsToSave = new List<string>(DirtySettings);

                foreach (String settingName in settingsToSave)
                {
                    UserPersonalizationSetting setting = GetLocalSetting(settingName);
                    if (setting != null)
                    {
                        if (setting.ObjectCollection != null)
                        {
                            // Call set to marshal dictionary.
                            setting.ObjectCollection = setting.ObjectCollection;
                        }

                        // Saves one setting per call; if one throws, names already handled stay
                        // removed, the rest stay dirty, and the exception is logged and rethrown.
                        AccountService.SaveCurrentUserPersonalizationSetting(setting);
                    }

                    // A dirty name with no cached setting is dropped without any save.
                    this.DirtySettings.Remove(settingName);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        public Boolean ExistsLocally(String name)
        {
            UserPersonalizationSetting setting = GetLocalSetting(name);
            return (setting != null);
        }

        public UserPersonalizationSetting GetLocalSetting(String name)
        {
            // Invariant, case-insensitive match; returns the first hit or null when none matches.
            return this.LocalSettings.Items.Where(setting => setting.SettingName.Equals(name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        }

        public void AddSettings(UserPersonalizationSettings settings)
        {
            try
            {
                // Merge that keeps existing entries: an incoming setting whose name is already
                // cached is ignored, and added ones are not marked dirty.
                foreach (UserPersonalizationSetting setting in settings.Items)
                {
                    UserPersonalizationSetting existingSetting = GetLocalSetting(setting.SettingName);
                    if (existingSetting == null)
                    {
                        this.LocalSettings.Items.Add(setting);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public UserPersonalizationSetting GetSetting(String name)
        {
            try
            {
                UserPersonalizationSetting localSetting = GetLocalSetting(name);

                if (localSetting == null)
                {
                    // Cache miss costs one service round trip; the loaded setting is cached but
                    // not dirty.
                    UserPersonalizationSetting setting = AccountService.LoadCurrentUserPersonalizationSetting(name);

                    if (setting != null)
                    {
                        this.LocalSettings.Items.Add(setting);
                        return setting;
                    }
                    else
                    {
                        // Thrown inside the try, so it is logged by the catch below and then
                        // rethrown to the caller.
                        throw ClientPelneRexException.UserSettingWasNotFound(name);
                    }
                }
                else
                {
                    return localSetting;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Creates or updates the cached entry and marks it dirty; nothing reaches the service
        /// until a save.
        /// </summary>
        public UserPersonalizationSetting SetLocalSetting(String name, Object value)
        {
            UserPersonalizationSetting existingSetting = GetLocalSetting(name);
            if (existingSetting == null)
            {
                existingSetting = new UserPersonalizationSetting();
                existingSetting.SettingName = name;
                existingSetting.PersonalizationItem = value;
                this.LocalSettings.Items.Add(existingSetting);
            }
            else
            {
                existingSetting.PersonalizationItem = value;
            }

            if (!this.DirtySettings.Contains(name))
            {
                this.DirtySettings.Add(name);
            }

            return existingSetting;
        }
        /// <summary>
        /// Swaps out any entry with the same name, ignoring case, for this exact instance, appended
        /// at the end, and marks it dirty.
        /// </summary>
        public void SetLocalSetting(UserPersonalizationSetting setting)
        {
            UserPersonalizationSetting existingSetting = GetLocalSetting(setting.SettingName);
            if (existingSetting != null)
            {
                this.LocalSettings.Items.Remove(existingSetting);
            }

            this.LocalSettings.Items.Add(setting);

            if (!this.DirtySettings.Contains(setting.SettingName))
            {
                this.DirtySettings.Add(setting.SettingName);
            }
        }
        public void SaveSetting(String name, Object value)
        {
            try
            {
                // Updates the cache first and then the service; if the service call throws, the
                // name stays dirty for a later SaveAllLocalSettings.
                UserPersonalizationSetting setting = SetLocalSetting(name, value);
                AccountService.SaveCurrentUserPersonalizationSetting(setting);

                if (this.DirtySettings.Contains(name))
                {
                    this.DirtySettings.Remove(name);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public T GetValueOrDefault<T>(String name)
        {
            UserPersonalizationSetting setting = GetSetting(name);
            if (setting != null)
            {
                Object value = setting.PersonalizationItem;
                // A stored value of another type, or null, gives default(T): a string stored under
                // a Guid key reads as Guid.Empty.
                if (value is T)
                {
                    return (T)value;
                }
                else
                {
                    return default(T);
                }
            }
            else
            {
                throw ClientPelneRexException.UserSettingWasNotFound(name);
            }
        }
        public Boolean IsValueSet(String name)
        {
            UserPersonalizationSetting setting = GetSetting(name);
            if (setting != null)
            {
                return setting.HasValue;
            }
            else
            {
                throw ClientPelneRexException.UserSettingWasNotFound(name);
            }
        }

        public Boolean Exists(String name)
        {
            var setting = GetSetting(name);
            return setting != null;
        }
        #endregion

        #region Last Folder ID

        /// <summary>
        /// Stored under "System_LastFolderID"; reads go through GetSetting, so a name missing both
        /// locally and on the service throws instead of giving Guid.Empty.
        /// </summary>
        public Guid LastFolderID 
        { 
            get { return GetValueOrDefault<Guid>(GetLastFolderConfigPrefix(false)); }
            set { SetLocalSetting(GetLastFolderConfigPrefix(false), value); } 
        }
        /// <summary>
        /// Stored under "System_LastValidSaveFolderID", a key kept apart from the plain last-folder
        /// key.
        /// </summary>
        public Guid LastValidSaveFolderID 
        { 
            get { return GetValueOrDefault<Guid>(GetLastFolderConfigPrefix(true)); }
            set { SetLocalSetting(GetLastFolderConfigPrefix(true), value); } 
        }

        private string GetLastFolderConfigPrefix(bool isValidForSave)
        {
            if (isValidForSave) {
                return "System_LastValidSaveFolderID";
            } else {
                return "System_LastFolderID";
            }
        }

        public Guid GetLastFolderIDByTypeName(string typeName, bool isValidForSave)
        {
            // Example: "Sales Report" with isValidForSave false gives the key
            // "System_LastFolderID_SalesReport".
            return GetValueOrDefault<Guid>(GetLastFolderConfigPrefix(isValidForSave) + "_" + typeName.Replace(" ", String.Empty));
        }
        public void SetLastFolderIDByTypeName(string typeName, Guid folderID, bool isValidForSave)
        {
            SetLocalSetting(GetLastFolderConfigPrefix(isValidForSave) + "_" + typeName.Replace(" ", String.Empty), folderID);
        }
        public Guid GetLastFolderIDByTypeNames(List<string> typeNames, bool isValidForSave)
        {
            // Ordinal order makes the key independent of list order: ["b c", "a"] gives
            // "System_LastFolderID_abc". Null and empty names add nothing.
            var sortedTypeNames = typeNames.OrderBy(t => t);
            StringBuilder conjoinedTypes = new StringBuilder(128);
            foreach (var type in sortedTypeNames)
            {
                if (!String.IsNullOrEmpty(type))
                    conjoinedTypes.Append(type.Replace(" ", String.Empty));
            }

            var result = GetValueOrDefault<Guid>($"{GetLastFolderConfigPrefix(isValidForSave)}_{conjoinedTypes}");
            return result;
        }
        public void SetLastFolderIDByTypeNames(List<string> typeNames, Guid folderID, bool isValidForSave)
        {
            // Same key building as GetLastFolderIDByTypeNames, so values written here are read
            // back there.
            var sortedTypeNames = typeNames.OrderBy(t => t);
            StringBuilder conjoinedTypes = new StringBuilder(128);
            foreach (var type in sortedTypeNames)
            {
                if (!String.IsNullOrEmpty(type))
                    conjoinedTypes.Append(type.Replace(" ", String.Empty));
            }

            // A folder valid for saving updates both keys; any other folder updates only the plain
            // last-folder key.
            if (isValidForSave)
            {
                SetLocalSetting(
                    $"{GetLastFolderConfigPrefix(true)}_{conjoinedTypes}",
                    folderID);
            }

            SetLocalSetting(
                $"{GetLastFolderConfigPrefix(false)}_{conjoinedTypes}",
                folderID);
        }

        /// <summary>
        /// Writes through the session's UserSettings properties, which only mark the names dirty;
        /// saving happens later.
        /// </summary>
        public void SetLastFolderIDForSystem(Guid lastFolderID, bool isLastFolderValidForSave)
        {
            if (isLastFolderValidForSave)
            {
                CurrentSession.UserSettings.LastValidSaveFolderID = lastFolderID;
                CurrentSession.UserSettings.LastFolderID = lastFolderID;
            }
            else
            {
                CurrentSession.UserSettings.LastFolderID = lastFolderID;
            }
        }

        #endregion
    }
}
