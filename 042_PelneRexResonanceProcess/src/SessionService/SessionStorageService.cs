/*
 * Keeps one ServiceTenantSession per client in a private MemoryCache and uses it to load files
 * together with the configuration collections they depend on. GetTenantSession is the entry point
 * for every public lookup: it fetches or creates the session, reloads the connection strings when
 * they are missing or stale, and then requests each collection in the full list.
 * GetFileWithDependencies reads a file with the user's ID, loads the collections its type needs,
 * then walks its dependants and updates them from the session objects. Most failures are logged
 * and rethrown. Per-collection loads and the dependency walk only log.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.SessionService;

public class SessionStorageService : ISessionStorageService
{
    /// <summary>
    /// Also handed to every new ServiceTenantSession, so sessions log through the same logger.
    /// </summary>
    private ILogger<ISessionStorageService> _logger;
    private readonly string _connectionString;
    private readonly TimeSpan _collectionUpdateCheckInterval;
    /// <summary>
    /// Used twice: it is passed to each session, and it sets the maximum age of a session's
    /// connection strings.
    /// </summary>
    private readonly TimeSpan _collectionRefreshInterval;
    /// <summary>
    /// Passed as CompactionPercentage, the share of entries the cache removes when it compacts.
    /// </summary>
    private const double MemoryCacheCompactionPercentage = 0.25;
    private readonly MemoryCache _tenantSessionCache;
    /// <summary>
    /// Absolute expiry: a session is dropped 20 minutes after it is created, however often it is
    /// used, and the next call builds a fresh one.
    /// </summary>
    private const int MemoryCacheEntryExpirationInMinutes = 20;

    public SessionStorageService(
        IOptions<SessionStorageServiceOptions> options,
        IConfiguration configuration,
        ILogger<ISessionStorageService> logger
        )
    {
        _logger = logger;
        // Points at the shared database that ClientAccessHelper queries for each tenant's own
        // connection strings.
        _connectionString = ConfigurationSections.GetPulseDatabaseConnection(configuration);
        _collectionUpdateCheckInterval = options.Value.CollectionUpdateCheckInterval;
        _collectionRefreshInterval = options.Value.CollectionRefreshInterval;
        // The cache belongs to this instance. Because the extensions register the service as a
        // singleton, every caller that resolves it from the container shares one cache.
        _tenantSessionCache = new MemoryCache(new MemoryCacheOptions { CompactionPercentage = MemoryCacheCompactionPercentage });
    }

    /// <summary>
    /// Yields the context's result, including null when no file has that ID. It throws when the
    /// user lacks read permission.
    /// </summary>
    public ISerializor GetFileWithDependencies(
       Guid clientID,
       Guid fileID,
       Guid userID,
       bool cached)
    {
        try
        {
            var allSessionData = GetTenantSession(clientID, cached);
            if (allSessionData == null)
            {
                throw new PelneRexException($"No tenant session available for tenant id {clientID}");
            }

            ISerializor? fileObject;
            // The context is disposed before any collections load. Only the file read and the
            // permission check use the operation database here.
            using (var context = new StorageDataContext(allSessionData.ConnectionStrings.OperationDatabase, userID))
            {
                fileObject = context.GetSerializationObjectWithAttachment(fileID);
                // A null result skips the permission check and all dependency steps and is
                // returned as is.
                if (fileObject != null &&
                    !fileObject.StorageItem.IsReadAllowed)
                {
                    throw new PelneRexException($"User does not have read permission the file {fileObject?.Name} [{fileObject?.TypeName}]");
                }
            }

            if (fileObject != null)
            {
                // Chosen by the file's TypeName and SubTypeName. An unrecognised type gives an
                // empty list, which also skips the dependency walk below.
                var assemblyConfig = GetAssemblyConfigurationForFile(fileObject);

                if (assemblyConfig.Any())
                {
                    foreach (var configType in assemblyConfig)
                    {
                        // A collection that fails to load is logged and skipped, so the remaining
                        // collections and the dependency walk still run.
                        try
                        {
                            allSessionData.GetSessionCollection(configType, cached);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "Error getting collection");
                        }
                    };
                    // Starts at depth 1. Tracing the increment, the file gets depth 1 and its
                    // children, grandchildren and great-grandchildren get 2, 3 and 4. The
                    // great-grandchildren raise it to 5 and stop, so three levels below the file
                    // are updated.
                    UpdateDependentObjects(allSessionData.Session, fileObject, 1);
                }
            }

            return fileObject;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading file");
            throw;
        }
    }

    /// <summary>
    /// Casts the untyped result. A missing file and a file of another type both give null, so
    /// callers cannot tell the two apart.
    /// </summary>
    public TFileStorageItem? GetFileWithDependencies<TFileStorageItem>(
       Guid clientID,
       Guid fileID,
       Guid userID,
       bool cached)
       where TFileStorageItem : class, ISerializor
    {
        var fileObject = GetFileWithDependencies(
            clientID,
            fileID,
            userID,
            cached);
        if (fileObject is TFileStorageItem tFileObject)
        {
            return tFileObject;
        }
        return null;
    }

    /// <summary>
    /// Adds each dependency recursively before the collection itself, so dependencies are present
    /// in the session before the collections that need them. The early return skips a type that is
    /// already present, so a dependency shared by several collections is added once.
    /// </summary>
    private void AddSessionCollection(
        ServiceTenantSession tenantSession,
        SessionObjects session,
        ISerializationCollection collection,
        bool cached)
    {
        if (session.ContainsSerializationCollection(collection.GetType()))
        {
            return;
        }
        foreach (var dependency in collection.Dependencies)
        {
            var type = dependency;
            // A DatabaseTableCollection dependency is met by loading the Databases collection in
            // its place.
            if (type == typeof(DatabaseTableCollection))
            {
                type = typeof(Databases);
            }
            var newCollection = tenantSession.GetSessionCollection(type, cached);
            // A dependency the tenant session returns as null is skipped without error.
            if (newCollection != null)
            {
                AddSessionCollection(tenantSession, session, newCollection, cached);
            }
        }
        session.AddSerializationCollection(collection);
    }

    /// <summary>
    /// Each call has its own try, so an exception is written to Trace and stops only that object's
    /// subtree. The parent's loop goes on with the next sibling, and nothing reaches the caller.
    /// </summary>
    private void UpdateDependentObjects(SessionObjects sessionObjects, ISerializor currentAsset, int depth)
    {
        try
        {

            currentAsset.UpdateFromSessionObjects(sessionObjects);
            // localDepth holds the incremented value, so children are passed one more than the
            // depth the parent received. The check against 5 uses the incremented value.
            var localDepth = ++depth;
            if (depth < 5)
            {
                var depenancies = new List<DynamicDependendObject>();
                // Fills the list in place with the object's dynamic dependants.
                currentAsset.GetDynamicDependantObjects(depenancies, true, false);
                foreach (var dependency in depenancies)
                {
                    // Dependants with no loaded object are skipped.
                    if (dependency.SerializorObject != null)
                    {
                        UpdateDependentObjects(sessionObjects, dependency.SerializorObject, localDepth);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.TraceError(typeof(SessionStorageService).FullName + "." + nameof(UpdateDependentObjects) + System.Environment.NewLine + ex);
            return;
        }
    }

    /// <summary>
    /// Asks the tenant session for the collection with cached set to false; the effect of that flag
    /// lies inside ServiceTenantSession. Unlike the getters, every error is logged and swallowed,
    /// so callers get no signal of failure.
    /// </summary>
    public void SetRefreshOnNextAccess<TSerializationCollection>(Guid clientID)
        where TSerializationCollection : class, ISerializationCollection, IEnumerable<ISerializationCollectionItem>
    {
        try
        {
            var tenantSession = GetTenantSession(clientID, false);
            if (tenantSession != null)
            {
                try
                {
                    var type = typeof(TSerializationCollection);
                    tenantSession.GetSessionCollection(type, false);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error getting collection");
                }

            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error SetRefreshOnNextAccess");
        }
    }

    /// <summary>
    /// Both overloads pass cached to GetTenantSession and then to the collection lookup. Errors are
    /// logged and rethrown.
    /// </summary>
    public TSerializationCollection? GetConfigurationCollection<TSerializationCollection>(
       Guid clientID,
       bool cached)
       where TSerializationCollection : class, ISerializationCollection, IEnumerable<ISerializationCollectionItem>
    {
        try
        {
            var tenantSession = GetTenantSession(clientID, cached);
            if (tenantSession == null)
            {
                throw new PelneRexException($"No tenant session available for tenant id {clientID}");
            }

            return tenantSession.GetSessionCollection<TSerializationCollection>(cached);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading file");
            throw;
        }
    }

    /// <summary>
    /// Same as the generic form, for callers that know the collection type only at run time.
    /// </summary>
    public ISerializationCollection? GetConfigurationCollection(
       Guid clientID,
       Type collectionType,
       bool cached)
    {
        try
        {
            var tenantSession = GetTenantSession(clientID, cached);
            if (tenantSession == null)
            {
                throw new PelneRexException($"No tenant session available for tenant id {clientID}");
            }

            return tenantSession.GetSessionCollection(collectionType, cached);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading file");
            throw;
        }
    }
    /// <summary>
    /// Never returns null: every path either yields a cached or new session or throws.
    /// </summary>
    public ServiceTenantSession? GetTenantSession(Guid clientID, bool cached)
    {
        try
        {
            ServiceTenantSession? tenantSession = null;
            // Keyed by client Guid. A cached value of another type counts as a miss and is
            // overwritten below.
            if (_tenantSessionCache.TryGetValue(clientID, out var inCache))
            {
                tenantSession = inCache as ServiceTenantSession;
            }
            if (tenantSession == null)
            {
                tenantSession = new ServiceTenantSession(_logger, _collectionUpdateCheckInterval, _collectionRefreshInterval) { ClientID = clientID };
                // The session is cached before its connection strings load. If loading throws, the
                // cached session keeps null ConnectionStrings, and the next call tries again.
                _tenantSessionCache.Set<ServiceTenantSession>(clientID, tenantSession, DateTimeOffset.Now.AddMinutes(MemoryCacheEntryExpirationInMinutes));
            }

            // Reloads when the strings are null or when DateConnectionStringsUpdated plus the
            // refresh interval is already past. With the one-hour default, strings updated at
            // minute 0 are reloaded on the first call after minute 60.
            if (tenantSession.ConnectionStrings == null || (tenantSession.DateConnectionStringsUpdated.Add(_collectionRefreshInterval) < DateTime.Now))
            {
                tenantSession.ConnectionStrings = ClientAccessHelper.GetConnectionStrings(clientID, _connectionString);

                if (tenantSession.ConnectionStrings == null)
                {
                    throw new PelneRexException($"Tenant connection string not loaded {clientID}");
                }

                // After each reload, every collection in the full list is requested. A failure is
                // logged and skipped, so one bad collection does not block the session.
                var assemblyConfig = GetAssemblyConfigurationForFiles();

                if (assemblyConfig.Any())
                {
                    foreach (var configType in assemblyConfig)
                    {
                        try
                        {
                            tenantSession.GetSessionCollection(configType, cached);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "Error getting collection");
                        }
                    }
                }
            }

            return tenantSession;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error getting session");
            throw;
        }

    }
    /// <summary>
    /// Fills a SessionObjects straight from an operations database, with no tenant session or
    /// cache, and adds each collection from the full list that the session lacks.
    /// </summary>
    public static void AddFileCollections(SessionObjects session, string opsConnectionString)
    {
        using (var opsContext = ContextHelper.GetClientOpsContext(opsConnectionString, false, false))
        {
            var storageContext = new StorageDataContext(opsContext);
            var types = SessionStorageService.GetAssemblyConfigurationForFiles();
            foreach (var configType in types)
            {
                try
                {
                    // Types already present are skipped, so existing collections are neither
                    // replaced nor duplicated.
                    if (session.ContainsSerializationCollection(configType))
                    {
                        continue;
                    }
                    var serializorCollection = CollectionPersistence.GetObjectCollection(
                        storageContext,
                        configType,
                        false);
                    session.AddSerializationCollection(serializorCollection);
                }
                catch (Exception ex)
                {
                    // A failing collection is logged and skipped, and the remaining types still
                    // load.
                    LoggerHelper.LogException("Unable to load the " + configType.Name + " collection into the session; files that depend on it will be judged without it", ex);
                }
            }
        }
    }
    /// <summary>
    /// The full set of collection types loaded for a tenant; GetTenantSession and
    /// AddFileCollections both walk it in this order.
    /// </summary>
    public static List<Type> GetAssemblyConfigurationForFiles()
    {
        return new List<Type>
        {
            typeof(Databases),
            typeof(DatabaseKeys),
            typeof(ResolutionLevels),
            typeof(PelneRex.Resonance.DatabaseObjects.TableJoin.TableJoinList),
            typeof(PelneRex.Resonance.DatabaseMapping.SQLDatabaseDefinitions),
            typeof(PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions),
            typeof(PelneRex.Resonance.Process.DocumentAudiences.DocumentOfferHistoryDefinitions),
            typeof(PelneRex.Resonance.Shared.Lists.ManagedLists),
            typeof(PelneRex.Resonance.Interactions.MetadataListsCollection),
            typeof(PelneRex.Resonance.Process.Dataflow.DataflowTemplateDefinitions),
            typeof(PelneRex.Resonance.Process.Interactions.Channels.Channels)
        };
    }

    /// <summary>
    /// An unknown SubTypeName breaks out of the outer switch and, like an unknown TypeName, gives
    /// an empty list. Example: "Selection Rule" with "Basic" gives only SQLDatabaseDefinitions.
    /// </summary>
    private List<Type> GetAssemblyConfigurationForFile(ISerializor file)
    {
        switch (file.TypeName)
        {
            case "Selection Rule":
                switch (file.SubTypeName)
                {
                    case "Standard":
                        return new List<Type>
                        {
                            typeof(Databases),
                            typeof(DatabaseKeys),
                            typeof(ResolutionLevels)
                        };
                    case "Basic":
                        return new List<Type>
                        {
                            typeof(PelneRex.Resonance.DatabaseMapping.SQLDatabaseDefinitions)
                        };
                    case "NoSQL":
                        return new List<Type>
                        {
                            typeof(PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions),
                            typeof(PelneRex.Resonance.Process.DocumentAudiences.DocumentOfferHistoryDefinitions)
                        };
                }
                break;
            // DatabaseDecisionCachedAttributesCollection is absent from the full list, so it is
            // loaded only here, when a file of this type is read.
            case "Realtime Decision":
                return new List<Type>
                {
                    typeof(PelneRex.Resonance.Decisions.DatabaseDecisionCachedAttributesCollection),
                    typeof(PelneRex.Resonance.Shared.Lists.ManagedLists),
                    typeof(PelneRex.Resonance.Interactions.MetadataListsCollection)
                };
            case "Audience":
                switch (file.SubTypeName)
                {
                    case "Relational Database":
                        return new List<Type>
                        {
                            typeof(ResolutionLevels),
                            typeof(PelneRex.Resonance.Process.Dataflow.DataflowTemplateDefinitions),
                            typeof(PelneRex.Resonance.Process.DocumentAudiences.DocumentOfferHistoryDefinitions)
                        };
                    case "NoSQL Database":
                        return new List<Type>
                        {
                            typeof(PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions),
                            typeof(PelneRex.Resonance.Process.DocumentAudiences.DocumentOfferHistoryDefinitions)
                        };
                }
                break;
            case "Analysis Panel":
                return new List<Type>
                {
                    typeof(ResolutionLevels),
                    typeof(PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions),
                    typeof(PelneRex.Resonance.Process.DocumentAudiences.DocumentOfferHistoryDefinitions)
                };
        }
        return new List<Type>();
    }
}
