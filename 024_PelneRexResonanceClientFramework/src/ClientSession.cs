using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Pulses;
using PelneRex.Resonance.ClientFramework.Security;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The signed-in user's session on one client (tenant): who is signed in, the client's summary and
    /// licence, the cache of loaded objects and configuration collections (SessionObjects), the user's
    /// settings, recent and favourite items, and the services that run beside the session (client jobs,
    /// pulses, profile images, plugins). Objects and collections missing from the cache are fetched from
    /// the server through the client's services.
    /// </summary>
    public class ClientSession : INotifyPropertyChanged
    {
        #region Process-wide state

        private static readonly List<FolderSearchHistoryItem> _folderHistory = new List<FolderSearchHistoryItem>();
        private static int _folderHistoryIndex = -1;

        /// <summary>
        /// The server the client talks to ("name" or "name:port").
        /// </summary>
        public static string? ServerName { get; set; }

        /// <summary>
        /// The base address of the server's API (from ServerName).
        /// </summary>
        public static string APIBaseAddress => ServiceBase.GetAPIBaseAddress(ServerName);

        public static Guid ClientID { get; set; }

        public static string? CurrentUsername { get; set; }

        public static bool IsClusterAdmin { get; set; }

        public static bool IsInDeveloperMode { get; set; }

        /// <summary>
        /// The client's operational database is a document (NoSQL) database only.
        /// </summary>
        public static bool IsInNoSQLDatabaseMode { get; set; }

        /// <summary>
        /// The client's operational database is a document (NoSQL) database, with or without an SQL auxiliary.
        /// </summary>
        public static bool IsInAnyNoSQLDatabaseMode { get; set; }

        public static Color DesignerCanvasBackgroundColor { get; set; } = Colors.White;

        public static Color DesignerCanvasForegroundColor { get; set; } = Colors.Black;

        public static Color DesignerCanvasLightForegroundColor { get; set; } = Colors.Gray;

        public static IFTPDownloader? FTPDownloader { get; set; }

        public static IntPtr MainWindowHandle { get; set; }

        public static ConnectionStatus CurrentConnectionStatus { get; set; } = ConnectionStatus.Connected;

        /// <summary>
        /// Adds a folder (or a special view) to the browse history; history forward of the current
        /// position is dropped, and a repeat of the current entry is not added.
        /// </summary>
        public static void AddFolderHistory(FolderSearchHistoryItem item)
        {
            if (item == null) return;
            lock (_folderHistory)
            {
                if (_folderHistoryIndex >= 0 && _folderHistory[_folderHistoryIndex].Equals(item)) return;
                if (_folderHistoryIndex < _folderHistory.Count - 1)
                {
                    _folderHistory.RemoveRange(_folderHistoryIndex + 1, _folderHistory.Count - _folderHistoryIndex - 1);
                }
                _folderHistory.Add(item);
                _folderHistoryIndex = _folderHistory.Count - 1;
            }
        }

        public static void AddFolderHistory(FolderStorageItem? folder)
        {
            if (folder == null) return;
            AddFolderHistory(new FolderSearchHistoryItem() { FolderStorageItem = folder });
        }

        public static bool CanBrowseFolderSearchHistoryBack()
        {
            lock (_folderHistory) return _folderHistoryIndex > 0;
        }

        public static bool CanBrowseFolderSearchHistoryForward()
        {
            lock (_folderHistory) return _folderHistoryIndex >= 0 && _folderHistoryIndex < _folderHistory.Count - 1;
        }

        public static FolderSearchHistoryItem BrowseFolderSearchHistoryBack()
        {
            lock (_folderHistory)
            {
                if (_folderHistoryIndex > 0) _folderHistoryIndex--;
                return _folderHistory[_folderHistoryIndex];
            }
        }

        public static FolderSearchHistoryItem BrowseFolderSearchHistoryForward()
        {
            lock (_folderHistory)
            {
                if (_folderHistoryIndex < _folderHistory.Count - 1) _folderHistoryIndex++;
                return _folderHistory[_folderHistoryIndex];
            }
        }

        #endregion

        private readonly List<KeyValuePair<Guid, FileStorageItem>> _thumbnailQueue = new List<KeyValuePair<Guid, FileStorageItem>>();
        private bool _isLoadingThumbnails;
        private readonly Dictionary<Guid, DatabaseTableCollection> _catalogs = new Dictionary<Guid, DatabaseTableCollection>();
        private readonly object _configLock = new object();
        private bool _configValuesLoaded;
        private bool _clusterConfigValuesLoaded;
        private readonly SessionObjects _clusterConfigValues = new SessionObjects();
        private Color _homePageBackgroundColor = Colors.White;
        private List<string> _allOtherUserNames = new List<string>();
        private ClientJobLocalService? _clientJobService;
        private PulseClientManager? _pulseClientManager;
        private ProfileImages? _profileImages;
        private ClientPlugins? _clientPlugins;
        private PasswordPolicy? _passwordPolicy;
        private FolderStorageItem? _currentUserFolder;
        private readonly HashSet<string> _configNames = new HashSet<string>();

        /// <summary>
        /// A session over the answer of the sign-in (AccountService.Login) on the client chosen.
        /// </summary>
        public ClientSession(string serverName, LoginDetails loginDetails, ClientSummary clientSummary)
        {
            if (loginDetails == null) throw PelneRexException.ArgumentNullException(nameof(loginDetails));
            if (clientSummary == null) throw PelneRexException.ArgumentNullException(nameof(clientSummary));

            ServerName = serverName;
            ClientID = clientSummary.ID;
            CurrentUsername = loginDetails.CurrentUser?.Username;
            IsClusterAdmin = loginDetails.CurrentUser?.IsClusterAdmin == true;
            IsInNoSQLDatabaseMode = clientSummary.DatabaseMode == ClientDatabaseMode.NoSQL;
            IsInAnyNoSQLDatabaseMode = clientSummary.DatabaseMode == ClientDatabaseMode.NoSQL || clientSummary.DatabaseMode == ClientDatabaseMode.NoSQLWithSQLAux;

            this.ClientSummary = clientSummary;
            this.CurrentUser = loginDetails.CurrentUser;
            this.ServerVersion = loginDetails.ServerVersion;
            this.LastAuditedLogin = loginDetails.LastAuditedLogin;
            this.CurrentLicense = loginDetails.License;
            this.VSTSBuildType = loginDetails.VSTSBuildType;
            this.RealtimeDetails = loginDetails.RealtimeDetails;
            this.SessionObjects = new SessionObjects() { CurrentUser = loginDetails.CurrentUser!, IsClientSession = true, RealtimeDetails = loginDetails.RealtimeDetails! };
            this.UserSettings = new UserSettings(this);
            this.RecentItems = new RecentItems();
            this.FavouriteItems = new FavouriteItems();
            this.RecentNavigations = new RecentNavigations();
            this.RecentSearches = new RecentSearches();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        #region Session details

        public User? CurrentUser { get; set; }

        public ClientSummary ClientSummary { get; private set; }

        public LicenseDetail? CurrentLicense { get; set; }

        public bool IsDemoLicense => this.CurrentLicense?.IsTrial == true;

        public string? ServerVersion { get; private set; }

        /// <summary>
        /// The user's previous sign-in (local time), as the sign-in's answer gives it; null when there is none.
        /// </summary>
        public DateTime? LastAuditedLogin { get; private set; }

        public VSTSBuildType VSTSBuildType { get; private set; }

        public RealtimeSettings? RealtimeDetails { get; private set; }

        /// <summary>
        /// The version of the running client (the assembly's informational version).
        /// </summary>
        public string ClientVersionString
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly() ?? typeof(ClientSession).Assembly;
                return assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
                    ?? assembly.GetName().Version?.ToString()
                    ?? string.Empty;
            }
        }

        public SessionObjects SessionObjects { get; private set; }

        public UserSettings UserSettings { get; private set; }

        public RecentItems RecentItems { get; private set; }

        public FavouriteItems FavouriteItems { get; private set; }

        public RecentNavigations RecentNavigations { get; private set; }

        public RecentSearches RecentSearches { get; private set; }

        public List<string> AllOtherUserNames
        {
            get { return _allOtherUserNames; }
            set { _allOtherUserNames = value ?? new List<string>(); RaisePropertyChanged(nameof(AllOtherUserNames)); }
        }

        public ClientJobLocalService ClientJobService => _clientJobService ??= new ClientJobLocalService(this);

        public PulseClientManager PulseClientManager => _pulseClientManager ??= new PulseClientManager(this);

        public ProfileImages ProfileImages => _profileImages ??= new ProfileImages(this);

        public ClientPlugins ClientPlugins => _clientPlugins ??= new ClientPlugins(this);

        public PasswordPolicy PasswordPolicy => _passwordPolicy ??= AccountService.GetPasswordPolicy();

        /// <summary>
        /// The user's private folder (created on the server the first time it is asked for).
        /// </summary>
        public FolderStorageItem? CurrentUserFolder
        {
            get
            {
                if (_currentUserFolder == null)
                {
                    var folderID = AccountService.GetCurrentUserPrivateFolderID();
                    if (folderID != Guid.Empty) _currentUserFolder = StorageItemHelper.GetFolder(this, folderID);
                }
                return _currentUserFolder;
            }
        }

        public Color HomePageBackgroundColor
        {
            get { return _homePageBackgroundColor; }
        }

        public void UpdateHomePageBackground(Color color)
        {
            _homePageBackgroundColor = color;
            RaisePropertyChanged(nameof(HomePageBackgroundColor));
        }

        /// <summary>
        /// Minutes of inactivity after which the user is signed out (the client's InactiveSessionTimeout; 0 = never).
        /// </summary>
        public int InactiveMinutesBeforeLogout => this.GetConfigValueOrDefault<int>("InactiveSessionTimeout");

        public string? ExternalUserManagementURI => this.GetClusterConfigValueOrDefault<string>("ExternalUserManagementURI");

        public string? InteractionModelName => this.GetConfigValueOrDefault<string>("InteractionModelName");

        public bool HasKeyVaultProvider => this.GetConfigValueOrDefault<bool>("KeyVaultEnabled");

        #endregion

        #region User settings

        public T GetUserSettingValue<T>(string name)
        {
            return this.UserSettings.GetValueOrDefault<T>(name);
        }

        public bool DoesUserSettingHaveValue(string name)
        {
            return this.UserSettings.IsValueSet(name);
        }

        /// <summary>
        /// SetLocalUserSetting with the value's type named, as typed callers write it.
        /// </summary>
        public void SetLocalUserSetting<T>(string name, T value)
        {
            this.SetLocalUserSetting(name, (object?)value);
        }

        /// <summary>
        /// Sets a setting in the local cache only; SaveLocalUserSettings sends the changed ones.
        /// </summary>
        public void SetLocalUserSetting(string name, object? value)
        {
            this.UserSettings.SetLocalSetting(name, value!);
        }

        /// <summary>
        /// Sets a setting and saves it on the server at once.
        /// </summary>
        public void SetUserSetting(string name, object? value)
        {
            this.UserSettings.SaveSetting(name, value!);
        }

        public void SaveLocalUserSettings()
        {
            this.UserSettings.SaveAllLocalSettings();
        }

        /// <summary>
        /// Fetches one setting into the local cache (a later read does not go to the server).
        /// </summary>
        public void PreloadUserSetting(string name)
        {
            this.UserSettings.GetSetting(name);
        }

        public void PreloadUserSettings(IEnumerable<string> names)
        {
            foreach (var name in names) this.PreloadUserSetting(name);
        }

        #endregion

        #region Configuration values

        public bool ConfigValueExists(string parameterName)
        {
            EnsureConfigValues();
            return this.SessionObjects.ConfigValueExists(parameterName);
        }

        public object GetConfigValue(string parameterName)
        {
            EnsureConfigValues();
            return this.SessionObjects.GetConfigValue(parameterName);
        }

        public object GetConfigRawValue(string parameterName)
        {
            EnsureConfigValues();
            return this.SessionObjects.GetConfigRawValue(parameterName);
        }

        public T GetConfigValueOrDefault<T>(string parameterName)
        {
            EnsureConfigValues();
            return ConvertConfigValue<T>(this.SessionObjects.ConfigValueExists(parameterName) ? this.SessionObjects.GetConfigValue(parameterName) : null);
        }

        public T GetConfigRawValueOrDefault<T>(string parameterName)
        {
            EnsureConfigValues();
            return ConvertConfigValue<T>(this.SessionObjects.ConfigValueExists(parameterName) ? this.SessionObjects.GetConfigRawValue(parameterName) : null);
        }

        public T GetClusterConfigValueOrDefault<T>(string parameterName)
        {
            EnsureClusterConfigValues();
            return ConvertConfigValue<T>(_clusterConfigValues.ConfigValueExists(parameterName) ? _clusterConfigValues.GetConfigValue(parameterName) : null);
        }

        public T GetClusterConfigRawValueOrDefault<T>(string parameterName)
        {
            EnsureClusterConfigValues();
            return ConvertConfigValue<T>(_clusterConfigValues.ConfigValueExists(parameterName) ? _clusterConfigValues.GetConfigRawValue(parameterName) : null);
        }

        /// <summary>
        /// Saves one configuration value on the server and drops the cached values, so the next read
        /// fetches them again.
        /// </summary>
        public void UpdateConfigValue<T>(string parameterName, T value)
        {
            var parameter = OperationsAPIService.GetConfigurationParameter(parameterName);
            parameter.RawValue = value!;
            var parameters = new ConfigParameterCollection();
            parameters.Add(parameter);
            OperationsAPIService.UpdateConfigurationValues(parameters);
            this.ClearConfigValuesCache();
        }

        /// <summary>
        /// UpdateConfigValue for an untyped value (a null clears the setting).
        /// </summary>
        public void UpdateConfigValue(string parameterName, object value)
        {
            this.UpdateConfigValue<object>(parameterName, value);
        }

        public void ClearConfigValuesCache()
        {
            lock (_configLock)
            {
                this.SessionObjects.ClearConfigValues();
                _clusterConfigValues.ClearConfigValues();
                _configValuesLoaded = false;
                _clusterConfigValuesLoaded = false;
            }
        }

        private void EnsureConfigValues()
        {
            lock (_configLock)
            {
                if (_configValuesLoaded) return;
                foreach (var parameter in OperationsAPIService.GetAllConfigurationValues(false))
                {
                    this.SessionObjects.SetConfigValue(parameter);
                    _configNames.Add(parameter.Name);
                }
                _configValuesLoaded = true;
            }
        }

        private void EnsureClusterConfigValues()
        {
            lock (_configLock)
            {
                if (_clusterConfigValuesLoaded) return;
                foreach (var parameter in OperationsAPIService.GetAllConfigurationValues(true))
                {
                    _clusterConfigValues.SetConfigValue(parameter);
                }
                _clusterConfigValuesLoaded = true;
            }
        }

        private static T ConvertConfigValue<T>(object? value)
        {
            if (value == null) return default(T)!;
            if (value is T typed) return typed;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (target.IsEnum) return (T)Enum.Parse(target, value.ToString()!, true);
            if (value is IConvertible) return (T)Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
            return default(T)!;
        }

        /// <summary>
        /// The names of the settings this session asked the server for at start (client configuration
        /// values; those reloaded after an edit of the system configuration).
        /// </summary>
        public IntializationParameterRequest GetInitializationArgs()
        {
            EnsureConfigValues();
            lock (_configLock)
            {
                return new IntializationParameterRequest() { ClientConfigurationSettings = _configNames.ToList() };
            }
        }

        #endregion

        #region Configuration collections

        /// <summary>
        /// The session's copy of a configuration collection, fetched from the server the first time.
        /// With updateSession false a fetched collection is not kept in the session.
        /// </summary>
        public ISerializationCollection GetObjectCollection(Type collectionType, bool updateSession = true)
        {
            if (this.SessionObjects.ContainsSerializationCollection(collectionType))
            {
                return this.SessionObjects.GetSerializationCollection(collectionType);
            }
            var collection = StorageItemHelper.LoadConfigurationCollection(this, collectionType);
            if (updateSession)
            {
                this.SessionObjects.AddSerializationCollection(collection);
            }
            return collection;
        }

        public T GetObjectCollection<T>() where T : ISerializationCollection
        {
            return (T)this.GetObjectCollection(typeof(T));
        }

        public ISerializationCollection GetObjectCollectionWithNoSessionUpdates(Type collectionType, bool useSessionCopy = true)
        {
            if (useSessionCopy && this.SessionObjects.ContainsSerializationCollection(collectionType))
            {
                return this.SessionObjects.GetSerializationCollection(collectionType);
            }
            return StorageItemHelper.LoadConfigurationCollection(this, collectionType);
        }

        /// <summary>
        /// A separate copy of the collection for editing (fetched anew; the session's copy is untouched).
        /// </summary>
        public ISerializationCollection GetObjectCollectionCopy(Type collectionType)
        {
            return StorageItemHelper.LoadConfigurationCollection(this, collectionType);
        }

        /// <summary>
        /// Fetches the collection from the server again and replaces the session's copy.
        /// </summary>
        public ISerializationCollection RefreshObjectCollection(Type collectionType)
        {
            var collection = StorageItemHelper.LoadConfigurationCollection(this, collectionType);
            if (this.SessionObjects.ContainsSerializationCollection(collectionType))
            {
                return this.SessionObjects.UpdateSerializationCollection(collection);
            }
            this.SessionObjects.AddSerializationCollection(collection);
            return collection;
        }

        /// <summary>
        /// Saves an edited collection on the server and puts the saved one in the session.
        /// </summary>
        public ISerializationCollection UpdateObjectCollection(ISerializationCollection collection)
        {
            var saved = StorageItemHelper.SaveConfigurationCollection(this, collection);
            if (this.SessionObjects.ContainsSerializationCollection(saved.GetType()))
            {
                return this.SessionObjects.UpdateSerializationCollection(saved);
            }
            this.SessionObjects.AddSerializationCollection(saved);
            return saved;
        }

        /// <summary>
        /// The database tables marked as common (their icons are registered with ClientPlugins).
        /// </summary>
        public DatabaseTableCollection GetCommonTables()
        {
            var tables = (DatabaseTableCollection)this.GetObjectCollection(typeof(DatabaseTableCollection));
            var common = tables.GetCommonTables();
            ClientPlugins.UpdateCommonTableIcons(common);
            return common;
        }

        /// <summary>
        /// The catalogued tables of one database, fetched from the server the first time and then kept
        /// by the session.
        /// </summary>
        public DatabaseTableCollection GetCatalog(Guid databaseID)
        {
            lock (_catalogs)
            {
                if (!_catalogs.TryGetValue(databaseID, out var catalog))
                {
                    catalog = FileStreamAPIService.GetDatabaseCatalog(databaseID) ?? new DatabaseTableCollection() { DatabaseID = databaseID };
                    _catalogs[databaseID] = catalog;
                }
                return catalog;
            }
        }

        #endregion

        #region Objects

        /// <summary>
        /// The object of a file from the session, loaded from the server when missing.
        /// </summary>
        public ISerializor GetObject(Guid id)
        {
            return this.SessionObjects.GetObjectOnAnyID(id) ?? this.LoadObject(id);
        }

        /// <summary>
        /// With getLatest false the file's own version is loaded when the session does not hold it.
        /// </summary>
        public ISerializor GetObject(Guid id, bool getLatest)
        {
            return this.SessionObjects.GetObjectOnAnyID(id) ?? StorageItemHelper.LoadSerializorObject(this, id, getLatest);
        }

        public ISerializor GetObject(FileStorageItem file)
        {
            return this.GetObject(file.ID);
        }

        /// <summary>
        /// Loads the file's object from the server (its latest version) and keeps it in the session.
        /// </summary>
        public ISerializor LoadObject(Guid id)
        {
            return StorageItemHelper.LoadSerializorObject(this, id);
        }

        public ISerializor LoadObject(FileStorageItem file)
        {
            return this.LoadObject(file.ID);
        }

        public ISerializor? GetLatestObject(ISerializor obj)
        {
            return this.SessionObjects.GetLatestObject(obj);
        }

        public FileStorageItem GetFileStorageItem(Guid id)
        {
            return StorageItemHelper.GetFileStorageItem(this, id);
        }

        /// <summary>
        /// The objects of the given file IDs (or version control IDs); those that fail to load are
        /// named in errors.
        /// </summary>
        public List<ISerializor> GetSerializorObjectsOnAnyID(IEnumerable<Guid> ids, out List<string> errors)
        {
            var result = new List<ISerializor>();
            errors = new List<string>();
            foreach (var id in ids)
            {
                try
                {
                    result.Add(this.GetObject(id));
                }
                catch (Exception ex)
                {
                    errors.Add(ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Saves the object as a file: a new file (or forceSaveAs) asks the user for its folder and name.
        /// The saved object is kept in the session. False when the user cancels.
        /// </summary>
        public bool SaveObject(ISerializor obj, ref bool forceSaveAs, out ISerializor? savedObject)
        {
            return StorageItemHelper.SaveSerializorObject(this, obj, ref forceSaveAs, out savedObject);
        }

        public bool SaveObject(ISerializor obj, out ISerializor? savedObject)
        {
            bool forceSaveAs = false;
            return this.SaveObject(obj, ref forceSaveAs, out savedObject);
        }

        #endregion

        #region Audit, thumbnails, password

        /// <summary>
        /// Sends an audit entry to the server.
        /// </summary>
        public void AddAuditItem(IAuditItem auditItem)
        {
            OperationsAPIService.AddAuditItem(auditItem);
        }

        /// <summary>
        /// Queues the thumbnails of files shown by one control (by the control's ID): each request is a
        /// file (IStorageItem) or an item holding one (a StorageItem property). The thumbnails are fetched
        /// from the server one by one in the background and set on the files (ThumbnailStream), which
        /// the views bind to. Files that already have a thumbnail are skipped.
        /// </summary>
        public void QueueLoadingThumbnails<T>(Guid controlID, IEnumerable<T> requests)
        {
            lock (_thumbnailQueue)
            {
                foreach (var request in requests)
                {
                    var file = (request as FileStorageItem) ?? (request?.GetType().GetProperty("StorageItem")?.GetValue(request) as FileStorageItem);
                    if (file != null && file.ThumbnailStream == null)
                    {
                        _thumbnailQueue.Add(new KeyValuePair<Guid, FileStorageItem>(controlID, file));
                    }
                }
                if (!_isLoadingThumbnails && _thumbnailQueue.Count > 0)
                {
                    _isLoadingThumbnails = true;
                    var dispatcher = System.Windows.Application.Current?.Dispatcher;
                    System.Threading.Tasks.Task.Run(() => LoadQueuedThumbnails(dispatcher));
                }
            }
        }

        /// <summary>
        /// Drops the control's thumbnail requests that are not loaded yet.
        /// </summary>
        public void ClearThumbnailQueue(Guid controlID)
        {
            lock (_thumbnailQueue)
            {
                _thumbnailQueue.RemoveAll(request => request.Key == controlID);
            }
        }

        private void LoadQueuedThumbnails(System.Windows.Threading.Dispatcher? dispatcher)
        {
            while (true)
            {
                FileStorageItem file;
                lock (_thumbnailQueue)
                {
                    if (_thumbnailQueue.Count == 0)
                    {
                        _isLoadingThumbnails = false;
                        return;
                    }
                    file = _thumbnailQueue[0].Value;
                    _thumbnailQueue.RemoveAt(0);
                }
                try
                {
                    byte[]? thumbnail = file is ContentManagementFileItem externalFile
                        ? StorageItemService.GetExternalImageThumbnail(externalFile)?.ThumbnailStream
                        : StorageItemService.GetStorageDetails(file.ID, false)?.ThumbnailStream;
                    if (thumbnail != null)
                    {
                        if (dispatcher != null) dispatcher.Invoke(() => file.ThumbnailStream = thumbnail);
                        else file.ThumbnailStream = thumbnail;
                    }
                }
                catch (Exception ex)
                {
                    // A thumbnail that cannot be fetched leaves the file's default image.
                    LoggerHelper.HandleException(ex);
                }
            }
        }

        public void ResetPassword(string oldPassword, string newPassword)
        {
            AccountService.ChangePassword(oldPassword, newPassword);
        }

        #endregion

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
