/*
 * Builds the execution session for interactions: it loads the operation database's configuration
 * collections into the session, with each database carrying its table catalog, and hands out
 * per-run copies. GetRunTimeSession copies base state into a new session and refreshes the
 * realtime API publish details at most once a minute. The throttle timestamp and the cached
 * details live on the source instance, so every copy made from it shares them.
 * AddDetailsToSessionObjects then exposes those details as realtime settings on the session
 * objects.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.ExecutionWindows;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Commands;

public class InteractionExecutionSession : ExecutionSessionBase
{
    /// <summary>
    /// Time of the last realtime API refresh on this instance; null until the first refresh, so the
    /// first GetRunTimeSession call with realtime services on always loads.
    /// </summary>
    private DateTime? _lastAPILoad;

    public override void LoadSessionCollections()
    {
        // Any load failure is logged and rethrown, so loading stops at the first failing
        // collection; those loaded before it stay in the session.
        try
        {
            LoadCollection<MetadataListsCollection>(ConnectionStrings.OperationDatabase);
            LoadCollection<Databases>(ConnectionStrings.OperationDatabase);
            // Runs after the plain Databases load and assigns its own entry under the Databases
            // type name, so the session ends up holding the catalog-bearing version.
            LoadDatabaseCatalogs();
            LoadCollection<DatabaseKeys>(ConnectionStrings.OperationDatabase);
            LoadCollection<ResolutionLevels>(ConnectionStrings.OperationDatabase);
            LoadCollection<TableJoinList>(ConnectionStrings.OperationDatabase);
            LoadCollection<DocumentDatabaseDefinitions>(ConnectionStrings.OperationDatabase);
            LoadCollection<WebAnalyticsAdaptors>(ConnectionStrings.OperationDatabase);
            LoadCollection<FileTypeApprovers>(ConnectionStrings.OperationDatabase);
            LoadCollection<FTPLocations>(ConnectionStrings.OperationDatabase);
            LoadCollection<ContentManagementConnectors>(ConnectionStrings.OperationDatabase);
            LoadCollection<ExecutionWindows.ExecutionWindows>(ConnectionStrings.OperationDatabase);
            LoadCollection<Channels.Channels>(ConnectionStrings.OperationDatabase);
            LoadCollection<Dataflow.DataflowTemplateDefinitions>(ConnectionStrings.OperationDatabase);
            LoadCollection<DocumentOfferHistoryDefinitions>(ConnectionStrings.OperationDatabase);
            LoadCollection<SQLDatabaseDefinitions>(ConnectionStrings.OperationDatabase);
            LoadCollection<WebPublishSiteMaps>(ConnectionStrings.OperationDatabase);
            LoadCollection<DataManagementProjects>(ConnectionStrings.OperationDatabase);
            LoadCollection<OrganisationDefinitions>(ConnectionStrings.OperationDatabase);
            LoadCollection<CustomerViews>(ConnectionStrings.OperationDatabase);
            LoadCollection<DatabaseDecisionCachedAttributesCollection>(ConnectionStrings.OperationDatabase);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// The client's databases with their table catalogs (the tables and columns catalogued for each),
    /// as the session service holds them: the Databases collection's file holds no tables.
    /// </summary>
    private void LoadDatabaseCatalogs()
    {
        using var context = ContextHelper.GetClientOpsContext(ConnectionStrings.OperationDatabase, false, false);
        var databases = CollectionPersistence.GetObjectCollection<Databases>(context, false);
        using var catalog = new DatabaseObjectsDataContext(context);
        foreach (var database in databases)
        {
            // Each database gets the table collection stored under its ID, and that catalog is
            // what the XML written below carries.
            database.Catalog = catalog.GetTableCollection(database.ID);
        }
        SessionCollections[typeof(Databases).FullName] = new SessionCollectionXML
        {
            CollectionType = typeof(Databases).AssemblyQualifiedName,
            XML = databases.GetXML(new Dictionary<string, object>()),
        };
    }

    /// <summary>
    /// Cached publish details shared by the runtime sessions made from this instance; null until a
    /// refresh succeeds, and kept as is when a refresh fails.
    /// </summary>
    public APIServiceDetails? RealtimeAPIDetails { get; set; }

    public override IExecutionSession GetRunTimeSession(bool includeSessionCollections, List<ConfigSetting> configSettings)
    {
        var session = new InteractionExecutionSession();
        GetRunTimeSessionBase(session, includeSessionCollections, configSettings);

        try
        {
            if (this.IsRealtimeServicesEnabled)
            {
                // Example: last load at 10:00:00; a call at 10:00:45 is 45 s, not over 60, so the
                // cached details are reused; a call at 10:01:01 (61 s) reloads.
                if (_lastAPILoad == null || DateTime.Now.Subtract(_lastAPILoad.Value).TotalSeconds > 60)
                {
                    // The timestamp is set before the call, so a failed refresh still waits a full
                    // minute before the next try, and the previous details are kept.
                    _lastAPILoad = DateTime.Now;
                    RealtimeAPIDetails = InteractionAPIService.GetPublishAddresses(
                        this.ConnectionStrings.OperationDatabase,
                        this.ClientID ?? Guid.Empty,
                        forceReload: true);
                }
            }
        }
        catch (Exception e)
        {
            // A refresh failure is logged only; the new session is still returned with whatever
            // details were cached.
            LoggerHelper.HandleException(e, "Business Error");
        }

        // Copied after the refresh, so the new session gets the freshest details this instance
        // holds.
        session.RealtimeAPIDetails = this.RealtimeAPIDetails;
        session.IsDemoLicense = this.IsDemoLicense;

        return session;
    }

    protected override void AddDetailsToSessionObjects(SessionObjects session)
    {
        base.AddDetailsToSessionObjects(session);
        // With no details loaded, realtime shows as disabled and the address as null.
        session.RealtimeDetails = new PelneRex.Shared.Security.RealtimeSettings
        {
            IsRealtimeEnabled = this.RealtimeAPIDetails?.IsRealtimeEnabled ?? false,
            RealtimeAPIAddress = this.RealtimeAPIDetails?.ServiceAddress,
        };
    }
}
