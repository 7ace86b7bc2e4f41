/*
 * Keeps one tenant's serialization collections cached in Session and decides on each request
 * whether the cached copy can be returned. Freshness is tracked per collection type in
 * ConfigurationCollections, keyed by assembly-qualified type name, and tested against two
 * intervals: a maximum age and a minimum gap between update checks. A Databases collection is
 * rebuilt by reading the databases and attaching each one's table catalog. Any other type is read
 * from a stored file, after its dependencies have been loaded through the same entry point. Every
 * load ends in UpdateLocalSession, which resolves dependant objects against Session and then
 * stores the collection there.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.ClientAccess;
using Microsoft.Extensions.Logging;

namespace PelneRex.Resonance.Process.SessionService
{
	public class ServiceTenantSession
	{
        /// <summary>
        /// Used only to log failures in GetSessionCollection before the exception is rethrown.
        /// </summary>
        private ILogger<ISessionStorageService> logger;
        /// <summary>
        /// Minimum time between database queries for newer data; while a check is more recent than
        /// this, the cached collection is returned without querying.
        /// </summary>
        private TimeSpan CollectionUpdateCheckInterval;
        /// <summary>
        /// Maximum age of a loaded collection; once DateLoaded is older than this, the next access
        /// reloads it fully regardless of update checks.
        /// </summary>
        private TimeSpan CollectionRefreshInterval;

        public ServiceTenantSession(ILogger<ISessionStorageService> logger, TimeSpan collectionUpdateCheckInterval, TimeSpan collectionRefreshInterval)
		{
            this.logger = logger;
            this.CollectionUpdateCheckInterval = collectionUpdateCheckInterval;
            this.CollectionRefreshInterval = collectionRefreshInterval;
			// Entries are created by the two loader methods with TryAdd, so an entry already
			// stored under the same key is kept.
			this.ConfigurationCollections = new ConcurrentDictionary<string, TenantConfigCollection>();
			this.Session = new SessionObjects();
		}

        /// <summary>
        /// Settings needed to access this tenant, since it's an on-premise client.
        /// </summary>
        public ConnectionStrings ConnectionStrings { get; set; }

        /// <summary>
        /// The ID of the on-premise client.
        /// </summary>
        public Guid ClientID { get; set; }

        /// <summary>
        /// The date that the connection strings were updated on the service database.
        /// </summary>
        public DateTime DateConnectionStringsUpdated { get; set; }

        /// <summary>
        /// Collections managed on this tenant.
        /// </summary>
        public ConcurrentDictionary<string, TenantConfigCollection> ConfigurationCollections
        {
            get;
        }

        /// <summary>
        /// Store the session
        /// </summary>
        public SessionObjects Session
        {
            get;
        }

        /// <summary>
        /// Returns the Session copy when it is fresh, otherwise reloads it; a non-Databases type
        /// whose file is missing yields null. Exceptions are logged with the client and type and
        /// then rethrown.
        /// </summary>
        public ISerializationCollection GetSessionCollection(Type collectionType, bool cached)
        {
            try
            {
                ISerializationCollection collection = null;
                // Starts from the cached copy; if the type is not in Session, collection stays
                // null and the test below forces a full load.
                if (Session?.ContainsSerializationCollection(collectionType) ?? false)
                {
                    collection = Session.GetSerializationCollection(collectionType);
                }

                this.ConfigurationCollections.TryGetValue(collectionType.AssemblyQualifiedName, out var collectionDetails);
                bool updateNeeded = false;
                // Cached path only when copy and details both exist, the load is younger than the
                // refresh interval and no refresh was requested. With a 30-minute interval, a load
                // 10 minutes old passes, while one 40 minutes old goes to the full reload.
                if (collection != null && collectionDetails != null &&
                    collectionDetails.DateLoaded >= DateTime.UtcNow.Subtract(CollectionRefreshInterval) &&
                    !collectionDetails.RefreshOnNextAccess)
                {
                    // Only queries the database once the last check is older than the check
                    // interval; with a 1-minute interval, a check 90 seconds ago triggers a query,
                    // one 20 seconds ago does not.
                    if (collectionDetails.DataLastUpdateCheck < DateTime.UtcNow.Subtract(CollectionUpdateCheckInterval))
                    {
                        // Databases are compared and, if changed, rebuilt right here instead of
                        // setting updateNeeded, because reading the latest date already requires
                        // loading the databases.
                        if (collectionType == typeof(Databases))
                        {
                            using var context = ContextHelper.GetClientOpsContext(ConnectionStrings.OperationDatabase, false, false);
                            var databases = CollectionPersistence.GetObjectCollection<Databases>(context, false);
                            var maxDate = databases.LastUpdated;
                            using var dataContext = new DatabaseObjectsDataContext(context);
                            var newestDate = dataContext.GetLatestUpdateDate(databases.Select(db => db.ID).ToList());
                            // The later of the collection's own LastUpdated and the newest table
                            // date is used; a null LastUpdated takes the table date.
                            if (maxDate == null || newestDate > maxDate)
                            {
                                maxDate = newestDate;
                            }
                            // An equal date means nothing changed, so the freshly read databases
                            // are dropped and the cached collection is returned.
                            if (maxDate.GetValueOrDefault() != collectionDetails.DateUpdated)
                            {
                                foreach (var db in databases)
                                {
                                    LoggerHelper.Log($"Updating tables for database {db.Name}...", TraceEventType.Information, "Business Error");
                                    var collectionForDatabase = dataContext.GetTableCollection(db);
                                    foreach (var table in collectionForDatabase)
                                    {
                                        table.SourceDatabase = db;
                                    }
                                    db.Catalog = collectionForDatabase;
                                }

                                // Update the collection.
                                collection = databases;
                                this.UpdateLocalSession(collection);
                                collectionDetails.DataLastUpdateCheck = DateTime.UtcNow;
                                // maxDate is not null here when the collection's LastUpdated was
                                // set or a table date was found. A null value is stored as
                                // DateTime.MinValue, as in a full load.
                                collectionDetails.DateUpdated = maxDate.GetValueOrDefault();
                                collectionDetails.DateLoaded = DateTime.UtcNow;
                            }
                        }
                        else
                        {
                            // Other types only ask whether stored data is newer than DateUpdated;
                            // the actual load happens below.
                            updateNeeded = CollectionPersistence.IsUpdateAvailable(ConnectionStrings.OperationDatabase, collectionType, collectionDetails.DateUpdated);
                        }
                        // Stamped whether or not an update was found, so the next query waits a
                        // full check interval.
                        collectionDetails.DataLastUpdateCheck = DateTime.UtcNow;
                    }
                }
                else
                {
                    // Reached when the type is missing from Session, has no details, is older than
                    // the refresh interval or is flagged for refresh.
                    updateNeeded = true;
                }
                // A caller passing cached false gets a reload on every call, except for Databases,
                // whose freshness is handled by the date comparison above.
                if (!cached && collectionType != typeof(Databases))
                {
                    // Don't cache this collection base on the flag passed in the session storage service, unless this is a Databases object, which
                    // has special caching code.
                    updateNeeded = true;
                }
                if (updateNeeded)
                {
                    if (collectionType == typeof(Databases))
                    {
                        // collectionDetails may still be null here; both loaders create and
                        // register an entry when it is.
                        collection = this.GetDatabaseSerializationCollection(collectionType, collectionDetails);
                    }
                    else
                    {
                        collection = this.GetSerializationCollection(collectionType, cached, collectionDetails);
                    }
                }
                return collection;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, $"Error getting session collection [{this.ClientID} - {collectionType.AssemblyQualifiedName}]");
                throw;
            }
        }

        /// <summary>
        /// Full rebuild of the Databases collection: every database gets its table catalog, the
        /// result is stored in Session, and the details entry is created if needed and stamped with
        /// the current load and check times.
        /// </summary>
        private ISerializationCollection GetDatabaseSerializationCollection(Type collectionType, TenantConfigCollection collectionDetails)
        {
            ISerializationCollection collection = null;
            using (var context = ContextHelper.GetClientOpsContext(this.ConnectionStrings.OperationDatabase, false, false))
            {
                var databases = CollectionPersistence.GetObjectCollection<Databases>(context, false);
                var maxDate = databases.LastUpdated;
                using var dataContext = new DatabaseObjectsDataContext(context);
                var newestDate = dataContext.GetLatestUpdateDate(databases.Select(db => db.ID).ToList());
                if (newestDate > maxDate)
                {
                    maxDate = newestDate;
                }
                // Each table is pointed back at its database before the catalog is assigned, so
                // tables in the session know their source.
                foreach (var db in databases)
                {
                    LoggerHelper.Log($"Adding tables for database {db.Name}...", TraceEventType.Information, "Business Error");
                    var collectionForDatabase = dataContext.GetTableCollection(db);
                    foreach (var table in collectionForDatabase)
                    {
                        table.SourceDatabase = db;
                    }
                    db.Catalog = collectionForDatabase;
                }
                collection = databases;
                // The collection is put into Session before the details are stamped, so the stamps
                // only follow a completed build.
                this.UpdateLocalSession(collection);
                if (collectionDetails == null)
                {
                    collectionDetails = new TenantConfigCollection();
                    this.ConfigurationCollections.TryAdd(collectionType.AssemblyQualifiedName, collectionDetails);
                }
                collectionDetails.DataLastUpdateCheck = DateTime.UtcNow;
                collectionDetails.DateUpdated = maxDate.GetValueOrDefault();
                collectionDetails.DateLoaded = DateTime.UtcNow;
            }
            return collection;
        }

        /// <summary>
        /// Loads a non-Databases collection from the file named after the type's short Name in the
        /// administration folder. When no file exists it returns null, leaving a newly added
        /// details entry with default dates, so the next access tries to load again.
        /// </summary>
        private ISerializationCollection GetSerializationCollection(Type collectionType, bool cached, TenantConfigCollection collectionDetails)
        {
            ISerializationCollection collection = null;
            using (var context = new StorageDataContext(ConnectionStrings.OperationDatabase))
            {
                if (collectionDetails == null)
                {
                    collectionDetails = new TenantConfigCollection();
                    this.ConfigurationCollections.TryAdd(collectionType.AssemblyQualifiedName, collectionDetails);
                }
                var file = context.GetFile(CollectionPersistence.AdministrationFolderID, collectionType.Name);
                if (file == null)
                {
                    return null;
                }
                var serializationObject = (ISerializationCollection)context.GetSerializationObject(file.ID, true);
                // Dependencies are loaded first so they are already in Session when
                // UpdateLocalSession resolves references; a DatabaseTableCollection dependency is
                // met by loading Databases, always cached.
                foreach (var dependency in serializationObject.Dependencies)
                {
                    if (dependency == typeof(DatabaseTableCollection))
                    {
                        this.GetSessionCollection(typeof(Databases), true);
                    }
                    else
                    {
                        this.GetSessionCollection(dependency, cached);
                    }
                }
                this.UpdateLocalSession(serializationObject);
                // Attachments are gathered only when the collection supports them and has at least
                // one object.
                if (serializationObject.AreAttachmentsSupported && serializationObject.Objects.Any())
                {
                    var collectionAttachmentList = new List<CollectionAttachment>();
                    foreach (var id in serializationObject.Objects.Select(o => o.ID))
                    {
                        try
                        {
                            var collectionAttachment = new CollectionAttachment()
                            {
                                CollectionID = id,
                                Thumbnail = null
                            };
                            // One query per object; the thumbnail stays null when no attachment
                            // has the same ID.
                            var attachment = context.Attachments.Where(att => att.ID == id).FirstOrDefault();
                            if (attachment != null)
                            {
                                collectionAttachment.Thumbnail = attachment.FileAttachment;
                            }
                            collectionAttachmentList.Add(collectionAttachment);
                        }
                        catch (Exception ex)
                        {
                            // Logged and rethrown, so one failing attachment aborts the whole load
                            // and no details are stamped.
                            LoggerHelper.HandleException(ex, "Business Error");
                            throw;
                        }
                    }
                    serializationObject.ApplyCollectionAttachments(collectionAttachmentList);
                }
                // Clearing the flag lets the next access use the cached path.
                collectionDetails.RefreshOnNextAccess = false;
                collectionDetails.DataLastUpdateCheck = DateTime.UtcNow;
                // The file's modification date becomes the baseline later passed to
                // IsUpdateAvailable.
                collectionDetails.DateUpdated = file.DateModified;
                // Keeps a LastUpdated already set by the serialized data and only falls back to
                // the file date.
                serializationObject.LastUpdated ??= file.DateModified;
                collectionDetails.DateLoaded = DateTime.UtcNow;
                collection = serializationObject;
            }
            return collection;
        }

        /// <summary>
        /// Typed wrapper; the as cast yields null when the loader returns null or an object of
        /// another type.
        /// </summary>
        public TSerializationCollection GetSessionCollection<TSerializationCollection>(bool cached)
            where TSerializationCollection : class, ISerializationCollection, IEnumerable<ISerializationCollectionItem>
        {
            return this.GetSessionCollection(typeof(TSerializationCollection), cached) as TSerializationCollection;
        }

        /// <summary>
        /// Failures are traced and swallowed, so GetSessionCollection still returns the collection
        /// even when it was not stored in Session.
        /// </summary>
        private void UpdateLocalSession(ISerializationCollection collection)
		{
			try
			{
				UpdateFromSession(collection, true);
				Session.UpdateSerializationCollection(collection);
			}
			catch (Exception ex)
			{
				Trace.TraceError(
                    $"{typeof(ServiceTenantSession).FullName}.{nameof(UpdateLocalSession)}{System.Environment.NewLine}{ex}");
			}
		}

		/// <summary>
		/// Walks dependant objects depth first, updating children before parents. Only non-top
		/// objects pull values from Session, so the collection passed from UpdateLocalSession is
		/// not updated itself, only its dependants. Exceptions are logged and not rethrown.
		/// </summary>
		protected void UpdateFromSession(ISerializor obj, bool isTop)
		{
			try
			{
				var list = new List<DynamicDependendObject>();
				// Fills list with the dependant objects of obj; entries without a SerializorObject
				// are skipped below.
				obj.GetDynamicDependantObjects(list, isTop, false);
				foreach (var item in list)
				{
					if (item.SerializorObject != null)
					{
						UpdateFromSession(item.SerializorObject, false);
					}
				}
				if (!isTop)
				{
                    obj.UpdateFromSessionObjects(Session);
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
			}
		}
	}
}
