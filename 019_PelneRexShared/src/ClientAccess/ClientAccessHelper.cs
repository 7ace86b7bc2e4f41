/*
 * Resolves tenant ("client") connection details and reads or writes cluster-wide records in the
 * client access database: user-to-client mappings, login and activity dates, system messages,
 * cluster nodes, licence XML and the cluster version. Most methods open a PulseContext from a
 * connection string, usually AppSettingsConfig.OperationalDatabase, and dispose it before
 * returning; the extension methods work on a context the caller owns. Stored per-client connection
 * values pass through ConvertConnectionStringToKeyVaultDatabaseConnection and GetConnectionString
 * before callers receive them. A shorthand database name is merged into the cluster's connection
 * string by the two-argument GetConnectionString. ClientFullDetails and SystemMessages objects
 * round-trip through the Get and Update pairs.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// Errors are mostly logged through LoggerHelper.HandleException with "Business Error" and then
    /// rethrown. The activity-date updaters, GetSystemTime, GetServerDateTimeSource and
    /// GetClusterVersion instead swallow the error and fall back to a value.
    /// </summary>
    public static class ClientAccessHelper
    {
        #region Static members

        /// <summary>
        /// The one client whose operational database is the cluster's own. GetOperationalConnection
        /// and GetConnectionStrings return the cluster connection string for it instead of reading
        /// the client row's OperationalConnection.
        /// </summary>
        public readonly static Guid DefaultClientID = new Guid("73d74e87-25b8-464f-92a3-423d9b7dd4ff");

        #endregion
        #region Instance members

        /// <summary>
        /// Returns true if the user has already been mapped to the client
        /// </summary>
        /// <param name="pulseContext"></param>
        /// <param name="userID">ID of the user</param>
        /// <param name="clientID">ID of the client</param>
        public static Boolean IsUserMappedToClient(this PulseContext pulseContext, Guid userID, Guid clientID)
        {
            try
            {
                // AsNoTracking keeps this read-only check from attaching mapping rows to the
                // caller's context. Any() makes it an existence query, so duplicate mapping rows
                // still give a single true.
                return pulseContext.NortaliaUsersInClient.AsNoTracking()
                    .Where(uc => uc.UserID == userID && uc.ClientID == clientID)
                    .Any();
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, so a failed lookup reaches the caller as an
                // exception, never as false.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets both LastLoginDate and LastActivityDate to the same UTC moment. External users go
        /// to ExternalUsers, the rest to AspNetUsers. Failures are logged and not rethrown, so a
        /// database error never breaks the login that called this.
        /// </summary>
        public static void UpdateLastLoginDate(this PulseContext pulseContext, Guid userID, String userName, bool? isExternal, bool isClusterAdmin)
        {
            try
            {
                // A null isExternal is handled the same as false, so the AspNetUsers branch runs.
                if (isExternal.HasValue && isExternal.Value)
                {
                    // An external user with no row yet is inserted here. This is the only place in
                    // the file that creates an ExternalUsers row.
                    var usr = pulseContext.ExternalUsers.SingleOrDefault(usr => usr.UserID == userID);
                    if (usr == null)
                    {
                        usr = new NortaliaExternalUser
                        {
                            UserID = userID,
                            UserName = userName,
                        };
                        pulseContext.ExternalUsers.Add(usr);
                    }
                    // IsClusterAdmin is overwritten on every external login, so the stored flag
                    // always reflects the value supplied by the most recent login.
                    usr.IsClusterAdmin = isClusterAdmin;
                    usr.LastActivityDate = DateTime.UtcNow;
                    usr.LastLoginDate = DateTime.UtcNow;
                    pulseContext.SaveChanges();
                }
                else
                {
                    // Unlike the external branch, a missing AspNetUsers row is not created; the
                    // call simply does nothing.
                    AspNetUsers usr = pulseContext.AspNetUsers.SingleOrDefault(usr => usr.UserID == userID);
                    if (usr != null)
                    {
                        usr.LastActivityDate = DateTime.UtcNow;
                        usr.LastLoginDate = DateTime.UtcNow;
                        pulseContext.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // No rethrow here: the exception ends at the log.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        #region UserManager convenience methods

        /// <summary>
        /// Looks the user up by the UserID column through the Users queryable, not by Identity's
        /// own key. Returns null when no row matches, and SingleOrDefaultAsync throws if more than
        /// one does.
        /// </summary>
        public static async Task<AspNetUsers> FindByUserIDAsync(this UserManager<AspNetUsers> userManager, Guid userID)
        {
            // Guid.Empty returns null without querying, so a default Guid can never match a stored
            // user.
            if (userID == Guid.Empty)
            {
                // We never allow the empty user ID
                return null;
            }
            var user = await userManager.Users.SingleOrDefaultAsync(usr => usr.UserID == userID);
            return user;
        }

        /// <summary>
        /// The subject is resolved in two steps: first as a UserID when it parses as a Guid, then
        /// as the raw string passed to UserManager.FindByIdAsync.
        /// </summary>
        public static async Task<AspNetUsers> FindBySubjectAsync(this UserManager<AspNetUsers> userManager, string subject)
        {
            if (string.IsNullOrWhiteSpace(subject))
            {
                // Nothing to do for a null subject
                return null;
            }

            // A Guid-shaped subject that matches no UserID still falls through to the string
            // lookup below. For example, a subject that parses as a Guid but has no UserID row is
            // tried again as a plain string.
            if (Guid.TryParse(subject, out Guid userID))
            {
                // Try to find a user by ID first; this needs to take priority over username because someone
                // could have someone deliberately changed their username to match someone's ID
                var user = await userManager.FindByUserIDAsync(userID);
                if (user != null)
                {
                    return user;
                }
            }

            // Try to find a user by username
            var userByUsername = await userManager.FindByIdAsync(subject);
            // Null when neither lookup matched.
            return userByUsername;
        }

        #endregion

        /// <summary>
        /// Touches only LastActivityDate, leaving LastLoginDate alone. Unlike UpdateLastLoginDate,
        /// it never inserts a missing external user; missing rows in either table are ignored.
        /// </summary>
        public static void UpdateLastActivityDate(this PulseContext pulseContext, Guid userID, bool? isExternal)
        {
            try
            {
                // As in UpdateLastLoginDate, a null isExternal selects the AspNetUsers branch.
                if (isExternal.HasValue && isExternal.Value)
                {
                    NortaliaExternalUser usr = pulseContext.ExternalUsers.SingleOrDefault(usr => usr.UserID == userID);
                    if (usr != null)
                    {
                        usr.LastActivityDate = DateTime.UtcNow;
                        pulseContext.SaveChanges();
                    }
                }
                else
                {
                    AspNetUsers usr = pulseContext.AspNetUsers.SingleOrDefault(usr => usr.UserID == userID);
                    if (usr != null)
                    {
                        usr.LastActivityDate = DateTime.UtcNow;
                        pulseContext.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so activity tracking never interrupts the caller.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// With the Database source, the time comes from the operational database server's
        /// CURRENT_TIMESTAMP. Any other source, or any failure such as an unreachable database,
        /// yields DateTime.Now from the local clock. That local value is not UTC.
        /// </summary>
        public static DateTime GetSystemTime(this ServerDateTimeSource datetimeSource)
        {
            try
            {
                // The connection always targets AppSettingsConfig.OperationalDatabase, whatever
                // the tenant.
                if (datetimeSource == ServerDateTimeSource.Database)
                {
                    using (IDbConnection connection = ContextHelper.GetContextHelper(AppSettingsConfig.OperationalDatabase).GetConnection())
                    {
                        connection.Open();
                        using (IDbCommand command = connection.CreateCommand())
                        {
                            // The scalar is cast straight to DateTime. A provider that returned a
                            // different type would throw and land in the fallback below.
                            command.CommandText = "SELECT CURRENT_TIMESTAMP";
                            var response = (DateTime)command.ExecuteScalar();
                            connection.Close();
                            return response;
                        }
                    }
                }
                else
                {
                    return DateTime.Now;
                }
            }
            catch (Exception)
            {
                // The fallback is silent, with no logging, so a database-clock failure only shows
                // as the local time.
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Chooses the clock source that GetSystemTime reads.
        /// </summary>
        public static ServerDateTimeSource GetServerDateTimeSource()
        {
            try
            {
                // Without a cluster configuration, the operating-system clock is used; errors
                // reading the setting also fall back to it.
                if (AppSettingsConfig.ClusterConfiguration == null)
                {
                    return ServerDateTimeSource.OperatingSystem;
                }
                else
                {
                    return AppSettingsConfig.ClusterConfiguration.DateTimeSource;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return ServerDateTimeSource.OperatingSystem;
            }
        }

        /// <summary>The cluster's version read through its client access connection string.</summary>
        public static Version GetClusterVersion(string clientAccessConnectionString)
        {
            // Builds a ConnectionStrings with only ClientAccess set, because the extension below
            // reads nothing else.
            return new ConnectionStrings { ClientAccess = clientAccessConnectionString }.GetClusterVersion();
        }

        /// <summary>
        /// Returns null when the value cannot be parsed or the query fails. Callers must handle a
        /// null Version.
        /// </summary>
        public static Version GetClusterVersion(this ConnectionStrings connectionStrings)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(connectionStrings.ClientAccess))
                {
                    // The cluster table is keyed by the literal name "Cluster"; only the first
                    // matching row's Version is read.
                    String version = caContext.NortaliaCluster.Where(c => c.Cluster == "Cluster").Select(c => c.Version).FirstOrDefault();
                    if (string.IsNullOrWhiteSpace(version))
                    {
                        // A blank stored version falls back to the file version of the executing
                        // assembly. A fresh cluster row therefore reports the running code's
                        // version.
                        version = AssemblyMetadataHelper.GetAssemblyFileVersion(Assembly.GetExecutingAssembly());
                    }

                    Version ver;
                    if (Version.TryParse(version, out ver))
                    {
                        return ver;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }

        /// <summary>
        /// Returns a usable operational connection string for a client. The default client gets the
        /// cluster connection string itself; any other client is resolved from its row in the
        /// cluster database.
        /// </summary>
        public static string GetOperationalConnection(Guid clientID)
        {
            try
            {
                // The default client skips the database lookup, so it works even before any client
                // rows exist.
                if (clientID == DefaultClientID)
                {
                    return AppSettingsConfig.OperationalDatabase;
                }
                else
                {
                    return GetOperationalConnection(AppSettingsConfig.OperationalDatabase, clientID);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Throws when the client row is missing or has no OperationalConnection. It never returns
        /// an empty string.
        /// </summary>
        public static string GetOperationalConnection(String clusterConnectionString, Guid clientID)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(clusterConnectionString))
                {
                    // SingleOrDefault throws if two rows share the ClientID, which keeps ClientID
                    // unique in practice.
                    var client = caContext.NortaliaClients.AsNoTracking()
                        .SingleOrDefault(nortaliaClient => nortaliaClient.ClientID == clientID);
                    if (client == null)
                    {
                        throw PelneRexMiscellaneousException.ClientWithIdNotFound(clientID);
                    }

                    if (String.IsNullOrEmpty(client.OperationalConnection))
                    {
                        throw PelneRexMiscellaneousException.NoOperationalDatabaseConnectionConfiguredForClientWithIdNotFound(clientID);
                    }

                    // A stored value without ';' is only a database name. GetConnectionString puts
                    // it into the cluster connection string, keeping the cluster's server and
                    // credentials.
                    return GetConnectionString(client.OperationalConnection, clusterConnectionString);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Counts every row in NortaliaClients, whatever its status, in the cluster's operational
        /// database.
        /// </summary>
        public static int GetNumberOfClients()
        {
            try
            {
                var nbrClients = 0;

                using (PulseContext caContext = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    nbrClients = caContext.NortaliaClients.AsNoTracking().Count();
                }

                return nbrClients;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns a model with Success false and the message "Tenant Not Found" when the client is
        /// missing, instead of throwing. Otherwise it deletes the tenant's dependent rows,
        /// deactivates its plans and schedules, and deletes the tenant itself.
        /// </summary>
        public static async Task<ClientDeleteModel> RemoveTenantAsync(string pulseConnectionString, Guid clientID)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(pulseConnectionString))
                {
                    NortaliaClients client = caContext.NortaliaClients.FirstOrDefault(c => c.ClientID == clientID);
                    // FirstOrDefault is used here, unlike the SingleOrDefault lookups elsewhere,
                    // so a duplicated ClientID removes only the first row found.
                    if (client == null)
                    {
                        return new ClientDeleteModel
                        {
                            ClientID = clientID,
                            Success = false,
                            Message = "Tenant Not Found"
                        };
                    }

                    // The response is built before any deletion so it can carry the tenant name,
                    // which is gone from the database afterwards.
                    var resp = new ClientDeleteModel
                    {
                        ClientID = clientID,
                        Success = true,
                        TenantName = client.Name
                    };

                    // Triggers and tasks are deleted outright, and saved before the execution
                    // plans are touched.
                    caContext.InteractionTriggers.RemoveRange(caContext.InteractionTriggers.Where(c => c.ClientID == clientID));
                    caContext.NortaliaTasks.RemoveRange(caContext.NortaliaTasks.Where(c => c.ClientID == clientID));

                    await caContext.SaveChangesAsync();

                    // Execution plans are kept but switched off rather than deleted. The foreach
                    // streams the tracked query, and the flags are saved next.
                    foreach (var executionPlan in caContext.NortaliaExecutionPlans.Where(p => p.ClientId == clientID))
                    {
                        executionPlan.IsActive = false;
                    }

                    await caContext.SaveChangesAsync();

                    // Execution schedules are treated like the plans: deactivated, not removed.
                    foreach (var executionPlan in caContext.NortaliaExecutionSchedule.Where(p => p.ClientId == clientID))
                    {
                        executionPlan.IsActive = false;
                    }

                    await caContext.SaveChangesAsync();

                    // User mappings are removed in the same save as the client row, so no mapping
                    // is left pointing at a deleted client.
                    caContext.NortaliaUsersInClient.RemoveRange(caContext.NortaliaUsersInClient.Where(c => c.ClientID == clientID));

                    // The client row goes last, after every dependent step above has been saved.
                    caContext.NortaliaClients.Remove(client);

                    await caContext.SaveChangesAsync();

                    return resp;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Counts mapping rows for the user whose client still exists in NortaliaClients. Orphaned
        /// mappings are skipped, and no Distinct is applied to the rows counted.
        /// </summary>
        public static int GetNumberOfClientsForUser(Guid userID)
        {
            try
            {
                var nbrClients = 0;

                using (PulseContext caContext = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    // The correlated Any over NortaliaClients runs in the same query, so only
                    // mappings to existing clients are counted.
                    nbrClients = caContext.NortaliaUsersInClient.AsNoTracking()
                        .Where(cl => cl.UserID == userID && caContext.NortaliaClients.Any(c => c.ClientID == cl.ClientID)).Count();
                }

                return nbrClients;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same filter as GetNumberOfClientsForUser, but returns distinct client IDs, so a user
        /// mapped twice to one client appears once.
        /// </summary>
        public static List<Guid> GetClientIDsForUser(Guid userID)
        {
            try
            {
                List<Guid> clientIDs;
                using (PulseContext caContext = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    clientIDs = caContext.NortaliaUsersInClient.AsNoTracking()
                        .Where(cl => cl.UserID == userID && caContext.NortaliaClients.Any(c => c.ClientID == cl.ClientID))
                        .Select(cl => cl.ClientID).Distinct().ToList();
                }

                return clientIDs;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Shortcut that uses the cluster's operational database as the client access connection.
        /// </summary>
        public static ConnectionStrings GetConnectionStrings(Guid clientID)
        {
            try
            {
                String clusterConnectionString = AppSettingsConfig.OperationalDatabase;
                // The cluster connection string is passed through as the client access connection.
                // It becomes both ClientAccess and the base for shorthand database names.
                return GetConnectionStrings(clientID, clusterConnectionString);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Owns the PulseContext for the lookup and disposes it once the ConnectionStrings is
        /// built.
        /// </summary>
        public static ConnectionStrings GetConnectionStrings(Guid clientID, String clientAccessConnection)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(clientAccessConnection))
                {
                    // The context and the string both point at the same database. The string is
                    // still needed to expand shorthand audit and operational names.
                    ConnectionStrings conn = GetConnectionStrings(clientAccessConnection, caContext, clientID);
                    return conn;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the full ConnectionStrings for one client from its row in the cluster database.
        /// Warehouse strings are decoded, or decrypted when they point to a secret. Audit and
        /// operational names are expanded against clientAccessConnection. Schema, timeout,
        /// read-only and mode settings are normalised. Throws when the client is missing; malformed
        /// JSON in the list columns is only logged.
        /// </summary>
        public static ConnectionStrings GetConnectionStrings(String clientAccessConnection, PulseContext caContext, Guid clientID)
        {
            try
            {
                // Only the needed columns are projected, so icons and other large columns are not
                // loaded.
                var clientConnections = caContext.NortaliaClients.AsNoTracking()
                    .Where(nortaliaClient => nortaliaClient.ClientID == clientID)
                    .Select(nortaliaClient => new
                    {
                        nortaliaClient.ClientID,
                        nortaliaClient.Name,
                        nortaliaClient.DataWarehouseConnection,
                        nortaliaClient.ReadOnlyDataWarehouseConnection,
                        nortaliaClient.ConnectionConfiguration,
                        nortaliaClient.AuditConnection,
                        nortaliaClient.InSituDatabaseId,
                        nortaliaClient.MercuryClientId,
                        nortaliaClient.DataWarehouseUseAgent,
                        nortaliaClient.DataWarehouseTimeoutMinutes,
                        nortaliaClient.DatabaseMode,
                        nortaliaClient.OperationalConnection,
                        nortaliaClient.AdditionalWarehouseConnections,
                        nortaliaClient.DataWarehouseSchema,
                        nortaliaClient.DataWarehouseWriteSchema,
                        nortaliaClient.DataWarehouseAdditionalReadSchema,
                        nortaliaClient.DataWarehouseUseReadonlyDB,
                        nortaliaClient.DataWarehouseReadonlyDatabaseName,
                        nortaliaClient.DataWarehouseWriteDatabaseName,
                        nortaliaClient.DataImportSchema,
                        nortaliaClient.PIIVaultSchema,
                    })
                    .SingleOrDefault();

                // A missing client is an error here, not a null result, because every caller needs
                // real connection strings.
                if (clientConnections == null)
                {
                    throw PelneRexMiscellaneousException.ClientWithIdNotFound(clientID);
                }

                // DataWarehouse and ReadonlyDataWarehouse use the single-argument
                // GetConnectionString and may hold a decrypted secret. AuditDatabase uses the
                // two-argument form, so a bare database name inherits the cluster's server.
                var conn = new ConnectionStrings
                {
                    ClientID = clientID,
                    OperationalDatabaseType = AppSettingsConfig.OperationalDatabaseType,
                    ClientName = clientConnections.Name,
                    ClientAccess = clientAccessConnection,
                    ConnectionParameters = clientConnections.ConnectionConfiguration,
                    DataWarehouse = GetConnectionString(clientConnections.DataWarehouseConnection),
                    ReadonlyDataWarehouse = GetConnectionString(clientConnections.ReadOnlyDataWarehouseConnection),
                    AuditDatabase = GetConnectionString(clientConnections.AuditConnection, clientAccessConnection),
                    SystemLoggingDatabase = AppSettingsConfig.LoggingDatabase,
                    InSituDatabaseId = clientConnections.InSituDatabaseId,
                    MercuryClientIdOverride = clientConnections.MercuryClientId,
                    UseDatabaseAgent = clientConnections.DataWarehouseUseAgent,
                    DefaultSchema = clientConnections.DataWarehouseSchema,
                    WriteSchema = clientConnections.DataWarehouseWriteSchema,
                    AdditionalSchema = new List<string>(),
#pragma warning disable CS0612
                };
#pragma warning restore CS0612

                // The import schema falls back first to the write schema, then to the default
                // schema. See ResolveDataImportSchema.
                conn.DataImportSchema = ResolveDataImportSchema(clientConnections.DataImportSchema,
                    clientConnections.DataWarehouseWriteSchema, clientConnections.DataWarehouseSchema);

                // A null PII vault schema becomes an empty string, so consumers never see null.
                conn.PIIVaultSchema = !string.IsNullOrEmpty(clientConnections.PIIVaultSchema) ? clientConnections.PIIVaultSchema : string.Empty;

                // The read-only split turns on only when the flag is set and both database names
                // and the read-only connection are filled in. Otherwise UseReadonlyDatabase keeps
                // its default.
                if (clientConnections.DataWarehouseUseReadonlyDB
                    && !string.IsNullOrWhiteSpace(clientConnections.DataWarehouseWriteDatabaseName)
                    && !string.IsNullOrWhiteSpace(clientConnections.DataWarehouseReadonlyDatabaseName)
                    && !string.IsNullOrWhiteSpace(clientConnections.ReadOnlyDataWarehouseConnection))
                {
                    conn.UseReadonlyDatabase = true;
                    conn.ReadonlyDatabaseName = clientConnections.DataWarehouseReadonlyDatabaseName;
                    conn.WriteDatabaseName = clientConnections.DataWarehouseWriteDatabaseName;
                }

                // The timeout is stored in minutes and converted to seconds. 35,000,000 minutes
                // times 60 is 2,100,000,000 seconds, just under Int32.MaxValue (2,147,483,647), so
                // anything larger is clamped there to avoid overflow.
                if (clientConnections.DataWarehouseTimeoutMinutes > 35000000)
                {
                    conn.DataWarehouseTimeout = 2100000000;
                }
                else if (clientConnections.DataWarehouseTimeoutMinutes < 0)
                {
                    conn.DataWarehouseTimeout = 0;
                }
                else
                {
                    // For example, a stored 30 gives 1,800 seconds, and 0 gives 0.
                    conn.DataWarehouseTimeout = clientConnections.DataWarehouseTimeoutMinutes * 60;
                }

                // A blank or unrecognised DatabaseMode leaves the ConnectionStrings default in
                // place, unlike GetClientDatabaseMode, which returns SQL.
                ClientDatabaseMode mode;
                if (!String.IsNullOrWhiteSpace(clientConnections.DatabaseMode)
                    && Enum.TryParse<ClientDatabaseMode>(clientConnections.DatabaseMode, out mode))
                {
                    conn.DatabaseMode = mode;
                }

                // The column holds a JSON array of strings, such as ["a","b"]. Bad JSON is logged
                // and the list is left unset, rather than failing the whole lookup.
                if (!String.IsNullOrWhiteSpace(clientConnections.AdditionalWarehouseConnections))
                {
                    try
                    {
                        // Newtonsoft's JArray is used here, while the read-schema list below goes
                        // through System.Text.Json.
                        conn.AdditionalDataWarehouseConnections = (JArray.Parse(clientConnections.AdditionalWarehouseConnections)).ToObject<List<String>>();
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                // AdditionalSchema was set to an empty list above, so invalid JSON here leaves it
                // empty, not null.
                if (!String.IsNullOrWhiteSpace(clientConnections.DataWarehouseAdditionalReadSchema))
                {
                    try
                    {

                        var json = System.Text.Json.JsonSerializer.Deserialize<List<string>>(clientConnections.DataWarehouseAdditionalReadSchema);
                        conn.AdditionalSchema = json;

                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                // The default client runs its operational data in the cluster database itself. Any
                // other client's OperationalConnection is expanded against the cluster string.
                conn.OperationDatabase = (clientID == DefaultClientID) ? clientAccessConnection : GetConnectionString(clientConnections.OperationalConnection, clientAccessConnection);

                return conn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads up to 100 system messages with their client lookups and wraps them in a
        /// SystemMessages, each item marked Unchanged.
        /// </summary>
        public static SystemMessages GetSystemMessages()
        {
            try
            {
                SystemMessages response = new SystemMessages();

                using (PulseContext caContext = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    // Include loads the lookups so GetSystemMessage can fill ClientIDs without
                    // more queries. The second OrderByDescending replaces the first, so the 100
                    // kept are those with the latest end dates.
                    var dbMessages = caContext.NortaliaSystemMessages.AsNoTracking().Include(msg => msg.NortaliaSystemMessagesClientLookups).OrderByDescending(msg => msg.MessageStartDate).OrderByDescending(msg => msg.MessageEndDate).Take(100).ToList();
                    foreach (var msg in dbMessages)
                    {
                        response.Messages.Add(msg.GetSystemMessage());
                    }
                }

                // Runs after every message is added, so it sees the complete list.
                response.PropogateSaveStatus();

                return response;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Applies the persistence state of each item in one context: deletions first, then
        /// additions, then edits. It then returns a fresh copy through GetSystemMessages, which
        /// opens a new context and resets every state to Unchanged. Thread.CurrentPrincipal must be
        /// set, because new messages record its identity name as sender.
        /// </summary>
        public static SystemMessages UpdateSystemMessages(this SystemMessages messages)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    // Only IDs are collected, so deleted items need no other valid fields.
                    var delMessages = messages.Messages.Where(msg => msg.PersistanceState == ePersistanceState.Deleted).Select(msg => msg.MessageID).ToList();
                    if (delMessages.Count > 0)
                    {
                        // A deleted message also takes its client lookups and every user's
                        // suppression rows with it.
                        caContext.NortaliaSystemMessages.RemoveRange(caContext.NortaliaSystemMessages.Where(msg => delMessages.Contains(msg.MessageID)));
                        caContext.NortaliaSystemMessagesClientLookup.RemoveRange(caContext.NortaliaSystemMessagesClientLookup.Where(msg => delMessages.Contains(msg.MessageID)));
                        caContext.NortaliaSystemMessagesSuppress.RemoveRange(caContext.NortaliaSystemMessagesSuppress.Where(msg => delMessages.Contains(msg.MessageID)));
                    }

                    // ToList snapshots the added items before the loop saves changes.
                    var addedMessages = messages.Messages.Where(msg => msg.PersistanceState == ePersistanceState.Added).ToList();
                    foreach (var msg in addedMessages)
                    {
                        // Start and end dates are converted to UTC for storage. SendDate and the
                        // sender name are stamped here, not taken from the item.
                        var newMessage = new NortaliaSystemMessages
                        {
                            Message = msg.Message,
                            MessageStartDate = msg.MessageStartDate.ToUniversalTime(),
                            MessageEndDate = msg.MessageEndDate.ToUniversalTime(),
                            ApplyToAllClients = msg.IsAllClientMessage,
                            SendDate = DateTime.UtcNow,
                            SenderUserName = Thread.CurrentPrincipal.Identity.Name
                        };
                        // An end date already past makes the whole call throw. The check compares
                        // the item's MessageEndDate with UtcNow.
                        if (msg.MessageEndDate < DateTime.UtcNow)
                        {
                            throw UserException.NewMessageCannotHaveAnExpiryDateInThePast();
                        }
                        caContext.NortaliaSystemMessages.Add(newMessage);
                        // Targeted messages, which are not for all clients and name at least one
                        // client, need lookup rows. A message for all clients with a ClientIDs
                        // list gets no lookups.
                        if (msg.ClientIDs != null && !msg.IsAllClientMessage && msg.ClientIDs.Count > 0)
                        {
                            // Saving here makes the database assign newMessage.MessageID, which
                            // each lookup row needs as its foreign key.
                            caContext.SaveChanges();
                            foreach (var clientId in msg.ClientIDs)
                            {
                                caContext.NortaliaSystemMessagesClientLookup.Add(new NortaliaSystemMessagesClientLookup
                                {
                                    ClientID = clientId,
                                    MessageID = newMessage.MessageID
                                });
                            }
                        }
                    }

                    // Edits replace text, dates and the all-clients flag, then rebuild the lookup
                    // set from the item's ClientIDs.
                    var editedMessages = messages.Messages.Where(msg => msg.PersistanceState == ePersistanceState.Edited).ToList();
                    foreach (var msg in editedMessages)
                    {
                        // An edited item whose row no longer exists is skipped silently.
                        var dbMsg = caContext.NortaliaSystemMessages.Where(dbMsg => dbMsg.MessageID == msg.MessageID).FirstOrDefault();
                        if (dbMsg != null)
                        {
                            dbMsg.Message = msg.Message;
                            dbMsg.MessageStartDate = msg.MessageStartDate;
                            dbMsg.MessageEndDate = msg.MessageEndDate;
                            dbMsg.ApplyToAllClients = msg.IsAllClientMessage;
                            // Existing lookups are always removed, so switching a message to all
                            // clients, or emptying its ClientIDs, leaves it with none.
                            caContext.NortaliaSystemMessagesClientLookup.RemoveRange(caContext.NortaliaSystemMessagesClientLookup.Where(msgLk => msgLk.MessageID == msg.MessageID));
                            caContext.SaveChanges();
                            // Same targeting rule as for added messages. The ID already exists, so
                            // the lookups can use msg.MessageID directly.
                            if (msg.ClientIDs != null && !msg.IsAllClientMessage && msg.ClientIDs.Count > 0)
                            {
                                caContext.SaveChanges();
                                foreach (var clientId in msg.ClientIDs)
                                {
                                    caContext.NortaliaSystemMessagesClientLookup.Add(new NortaliaSystemMessagesClientLookup
                                    {
                                        ClientID = clientId,
                                        MessageID = msg.MessageID
                                    });
                                }
                            }
                        }
                    }

                    // One final save stores the deletions, any edits not yet saved, and the last
                    // batch of lookup rows.
                    caContext.SaveChanges();
                }

                // Returns a fresh read from the database rather than the input, so the caller gets
                // server-assigned IDs and normalised states.
                return GetSystemMessages();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the system messages active now for this client that the user has not suppressed.
        /// They are shaped as PulseMessage items with negated IDs. mostRecentMessageID lets a
        /// caller ask only for messages newer than the last one it saw.
        /// </summary>
        public static List<PulseMessage> GetSystemMessagesForUser(Guid clientID, Guid userID, String userName, int? mostRecentMessageID)
        {
            try
            {
                List<PulseMessage> response = new List<PulseMessage>();
                int messageLimitID = 0;
                // Callers may pass the ID back in either sign, because system messages go out with
                // negative IDs. For example, -42 or 42 both give a limit of 42, so only IDs above
                // 42 return. A null or 0 gives 0, which returns every active message.
                if (mostRecentMessageID != null && mostRecentMessageID.Value > 0)
                {
                    messageLimitID = mostRecentMessageID.Value;
                }
                else if (mostRecentMessageID != null && mostRecentMessageID.Value < 0)
                {
                    messageLimitID = (mostRecentMessageID * -1).Value;
                }

                using (PulseContext caContext = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    // A message qualifies when UtcNow falls between its start and end dates and
                    // its ID is above the limit. It must also either apply to all clients or have
                    // a lookup for clientID, and the user must have no suppression row for it.
                    var messages = caContext.NortaliaSystemMessages.AsNoTracking().Include(msg => msg.NortaliaSystemMessagesClientLookups).Include(msg => msg.NortaliaSystemMessagesSuppress).Where(msg => msg.MessageStartDate <= DateTime.UtcNow && msg.MessageEndDate >= DateTime.UtcNow && msg.MessageID > messageLimitID
                        && (msg.ApplyToAllClients == true || msg.NortaliaSystemMessagesClientLookups.Where(client => client.ClientID == clientID).Any())
                        && (msg.NortaliaSystemMessagesSuppress.Where(suppress => suppress.UserID == userID).Any() == false)).ToList();
                    foreach (var msg in messages)
                    {
                        var resp = new PulseMessage
                        {
                            IsPrivate = false,
                            IsReply = false,
                            IsSystemGenerated = false,
                            Message = msg.Message,
                            MessageID = msg.MessageID * -1, // Distinguish system messages by using negative message IDs
                            PersistanceState = ePersistanceState.Unchanged,
                            SenderUserName = Globalization.Shared.SystemMaintenanceMessage,
                            IsClusterMessage = true,
                            ActivationDate = msg.MessageStartDate,
                            ExpirationDate = msg.MessageEndDate
                        };
                        // Each message is addressed only to the requesting user's name.
                        resp.RecipientUserNames.Add(userName);
                        // The timestamp is the later of send date and start date, so a message
                        // scheduled ahead of time shows when it became active. For example, a
                        // message sent at 09:00 that starts at 12:00 shows 12:00.
                        if (msg.SendDate > msg.MessageStartDate)
                        {
                            resp.LocalTimestamp = msg.SendDate.ToLocalTime();
                        }
                        else
                        {
                            resp.LocalTimestamp = msg.MessageStartDate.ToLocalTime();
                        }
                        response.Add(resp);
                    }
                }

                return response;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Records that the user has dismissed these messages, so GetSystemMessagesForUser stops
        /// returning them. Changes are saved before returning.
        /// </summary>
        public static void SuppressSystemMessagesForUser(Guid userID, List<int> messageIDs)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
                {
                    // Finds which of the given IDs already have a suppression row for this user,
                    // so they are not inserted twice.
                    List<Int32> existingMessages = caContext.NortaliaSystemMessagesSuppress.AsNoTracking().Where(msg => msg.UserID == userID && messageIDs.Contains(msg.MessageID)).Select(msg => msg.MessageID).ToList();

                    foreach (var messageID in messageIDs)
                    {
                        // IDs arriving with the negative sign of PulseMessage are turned positive
                        // to match stored MessageIDs. For example, -42 is stored as 42.
                        int id = messageID;
                        if (id < 0)
                        {
                            id *= -1;
                        }
                        // Only IDs not in the lookup list gathered before the loop are added.
                        if (!existingMessages.Contains(id))
                        {
                            caContext.NortaliaSystemMessagesSuppress.Add(new NortaliaSystemMessagesSuppress
                            {
                                UserID = userID,
                                MessageID = id
                            });
                        }
                    }
                    // All new suppression rows are written in a single save.
                    caContext.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// If the source connection string is short-hand database name (no '=' symbols) then we use the
        /// source connection string to provide the database name against the target connection string.
        /// 
        /// Note: this is used to combine the database name found in the client's operation connection configuration
        /// with the server name from the cluster's operational connection
        /// </summary>
        public static string GetConnectionString(String sourceConnectionString, String clusterConnectionString)
        {
            // Any source containing ';' is taken as a full connection string and returned
            // unchanged. The source must not be null.
            if (sourceConnectionString.Contains(';'))
            {
                return sourceConnectionString;
            }
            // Rebuilds the cluster connection string part by part, replacing only the database
            // value with the source name.
            StringBuilder sb = new StringBuilder();
            // For example, source "TenantOps" with cluster "Server=s1;Database=Cluster;Integrated
            // Security=true" gives "Server=s1;Database=TenantOps;Integrated Security=true", with a
            // trailing space.
            string[] sourceConnectionStringParts = clusterConnectionString.Split(';');
            foreach (string part in sourceConnectionStringParts)
            {
                // Both "database=" and "Initial Catalog=" keys are matched, ignoring letter case.
                // If neither is present, the cluster string comes back with its parts unchanged.
                if (part.StartsWith("database=", StringComparison.OrdinalIgnoreCase) || part.StartsWith("Initial Catalog=", StringComparison.OrdinalIgnoreCase))
                {
                    // Only parts[0] and the new value are written, so anything after a second '='
                    // in the original database part is dropped.
                    string[] parts = part.Split('=');
                    parts[1] = sourceConnectionString;
                    sb.Append($"{parts[0]}={parts[1]}");
                }
                else
                {
                    sb.Append(part);
                }
                sb.Append(';');
            }
            // The final ';' appended by the loop becomes a space rather than being removed.
            sb = sb.Replace(';', ' ', sb.Length - 1, 1);
            return sb.ToString();
        }

        /// <summary>
        /// Maps a stored message to the SystemMessage DTO. The lookup collection must be loaded, as
        /// GetSystemMessages does through Include.
        /// </summary>
        private static SystemMessage GetSystemMessage(this NortaliaSystemMessages msg)
        {
            return new SystemMessage
            {
                MessageID = msg.MessageID,
                ClientIDs = new System.Collections.ObjectModel.ObservableCollection<Guid>(
                    msg.NortaliaSystemMessagesClientLookups.Select(lkUp => lkUp.ClientID)),
                IsAllClientMessage = msg.ApplyToAllClients,
                Message = msg.Message,
                MessageStartDate = msg.MessageStartDate,
                MessageEndDate = msg.MessageEndDate,
                PersistanceState = ePersistanceState.Unchanged
            };
        }

        /// <summary>
        /// Import schema, then write schema, then default schema: the first non-empty wins. For
        /// example, (null, "w", "d") gives "w", and ("", "", "d") gives "d". Nothing checks
        /// defaultSchema, so it can come back null or empty.
        /// </summary>
        internal static string ResolveDataImportSchema(string dataImportSchema, string writeSchema, string defaultSchema)
        {
            if (!string.IsNullOrEmpty(dataImportSchema))
            {
                return dataImportSchema;
            }
            if (string.IsNullOrEmpty(writeSchema))
            {
                return defaultSchema;
            }
            return writeSchema;
        }

        /// <summary>
        /// Lists clients whose Status equals ClientStatus.Installed and that have a mapping row for
        /// the user. Each is shaped as a ClientSummary with its resolved import schema, database
        /// mode and colours.
        /// </summary>
        public static List<ClientSummary> GetClientsForUser(this PulseContext context, Guid userID)
        {
            try
            {
                var operational = new List<ClientSummary>();
                // Status is stored as text, so the enum name string is what is compared.
                List<NortaliaClients> operationalClients = context.NortaliaClients.AsNoTracking().Where(client => client.Status == ClientStatus.Installed.ToString() && (client.NortaliaUsersInClient.Where(lookup => lookup.UserID == userID).Any())).ToList();
                foreach (var client in operationalClients)
                {
                    var clientSummary = new ClientSummary
                    {
                        ID = client.ClientID,
                        Name = client.Name,
                        Description = client.Description,
                        IconStream = client.Icon,
                        DataImportSchema = ResolveDataImportSchema(client.DataImportSchema, client.DataWarehouseWriteSchema, client.DataWarehouseSchema)
                    };
                    // An unparseable DatabaseMode leaves the summary's default mode.
                    if (Enum.TryParse<ClientDatabaseMode>(client.DatabaseMode, out ClientDatabaseMode clientMode))
                    {
                        clientSummary.DatabaseMode = clientMode;
                    }

                    // Colours are stored as ARGB integers. A failed conversion is logged and the
                    // colour stays at its default, without dropping the client.
                    if (client.PrimaryColor.HasValue)
                    {
                        try
                        {
                            clientSummary.PrimaryColor = Color.FromArgb(client.PrimaryColor.Value);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }

                    if (client.SecondaryColor.HasValue)
                    {
                        try
                        {
                            clientSummary.SecondaryColor = Color.FromArgb(client.SecondaryColor.Value);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }

                    operational.Add(clientSummary);
                }

                return operational;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Only sets ProfileImage on the tracked user and does not call SaveChanges, so the caller
        /// must save the context. A missing user is ignored.
        /// </summary>
        public static void SaveUserProfileImage(this PulseContext context, Guid userID, MemoryStream imageStream)
        {
            try
            {
                AspNetUsers userFound = context.AspNetUsers.SingleOrDefault(usr => usr.UserID == userID);
                if (userFound != null)
                {
                    // ToArray copies the whole stream buffer, whatever its current Position.
                    userFound.ProfileImage = imageStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Looks the user up by UserName, not UserID. Returns null both when the user is missing
        /// and when no image is stored.
        /// </summary>
        public static MemoryStream LoadUserProfileImage(this PulseContext context, String userName)
        {
            try
            {
                AspNetUsers usr = context.AspNetUsers.AsNoTracking().SingleOrDefault(usr => usr.UserName == userName);
                if (usr == null)
                {
                    return null;
                }
                if (usr.ProfileImage == null)
                {
                    return null;
                }
                // The stream wraps a copy of the stored bytes and starts at position 0.
                return new MemoryStream(usr.ProfileImage.ToArray());
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// IsUpgradeRequired is always reported false here; nothing in this mapping compares
        /// versions.
        /// </summary>
        public static ClusterNode GetClusterNode(this NortaliaNodeManager node)
        {
            return new ClusterNode
            {
                InternalServerName = node.ServerName,
                IsDisabled = !node.IsEnabled,
                IsMasterNodeRoleDisabled = node.IsMasterNodeRoleDisabled,
                IsUpgradeRequired = false,
                Version = node.Version
            };
        }

        /// <summary>
        /// The nodes of nortalia_ClusterNodes with the install state of each role (a disabled node
        /// counts as Offline; an unparseable state is Unknown), and every client's full details.
        /// </summary>
        public static Clustering.ClusterDetails GetClusterDetails(PulseContext context, String clusterConnectionString)
        {
            try
            {
                var details = new Clustering.ClusterDetails();
                // The nodes are read from NortaliaClusterNodes, not from NortaliaNodeManagers,
                // which the enable and disable methods change.
                foreach (var node in context.NortaliaClusterNodes.AsNoTracking().ToList())
                {
                    // The node's overall status comes from its node-manager install state, unless
                    // the node is disabled.
                    var nodeDetails = new Clustering.ClusterNodeDetails
                    {
                        InternalServerName = node.ServerName,
                        Status = node.IsEnabled ? ParseClusterStatus(node.NodeManagerInstallStatus) : Clustering.ClusterStatus.Offline
                    };
                    // Role statuses are parsed whether or not the node is enabled, so a disabled
                    // node can show Offline while its roles read as installed.
                    nodeDetails.Roles.Add(new Clustering.ServerRole(Clustering.ClusterHelper.NodeManagerRoleName, Clustering.ClusterHelper.NodeManagerRoleName) { Status = ParseClusterStatus(node.NodeManagerInstallStatus) });
                    nodeDetails.Roles.Add(new Clustering.ServerRole(Clustering.ClusterHelper.WebServicesRoleName, Clustering.ClusterHelper.WebServicesRoleName) { Status = ParseClusterStatus(node.WebServicesInstallStatus) });
                    nodeDetails.Roles.Add(new Clustering.ServerRole(Clustering.ClusterHelper.WindowServicesRoleName, Clustering.ClusterHelper.WindowServicesRoleName) { Status = ParseClusterStatus(node.WindowServicesInstallStatus) });
                    nodeDetails.Roles.Add(new Clustering.ServerRole(Clustering.ClusterHelper.HelpFilesRoleName, Clustering.ClusterHelper.HelpFilesRoleName) { Status = ParseClusterStatus(node.HelpFilesInstallStatus) });
                    details.Nodes.Add(nodeDetails);
                }
                // Each client goes through GetFullClientDetails. Warehouse connections come back
                // as KeyVaultDatabaseConnection values rather than decrypted strings.
                foreach (var client in context.NortaliaClients.AsNoTracking().ToList())
                {
                    details.Clients.Add(client.GetFullClientDetails(clusterConnectionString));
                }
                return details;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Null, empty or unrecognised text maps to Unknown instead of throwing.
        /// </summary>
        private static Clustering.ClusterStatus ParseClusterStatus(string status)
        {
            return Enum.TryParse<Clustering.ClusterStatus>(status, out var result) ? result : Clustering.ClusterStatus.Unknown;
        }

        /// <summary>
        /// Returns null when no node manager has the ID. Otherwise it saves IsEnabled = true and
        /// returns the node as a ClusterNode.
        /// </summary>
        public static ClusterNode EnableClusterNode(string clientAccessConnection, Guid nodeManagerID)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(clientAccessConnection))
                {
                    NortaliaNodeManager node = caContext.NortaliaNodeManagers.FirstOrDefault(n => n.NodeManagerID == nodeManagerID);
                    if (node == null)
                    {
                        return null;
                    }
                    // The tracked entity is changed in place, so SaveChanges writes just this
                    // flag.
                    node.IsEnabled = true;
                    caContext.SaveChanges();
                    return node.GetClusterNode();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirror of EnableClusterNode: saves IsEnabled = false and returns the updated node, or
        /// null when it is not found.
        /// </summary>
        public static ClusterNode DisableClusterNode(string clientAccessConnection, Guid nodeManagerID)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(clientAccessConnection))
                {
                    NortaliaNodeManager node = caContext.NortaliaNodeManagers.FirstOrDefault(n => n.NodeManagerID == nodeManagerID);
                    if (node == null)
                    {
                        return null;
                    }
                    node.IsEnabled = false;
                    caContext.SaveChanges();
                    return node.GetClusterNode();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// SQL is returned both for a missing client and for a blank or unrecognised mode, so
        /// callers always get a usable value.
        /// </summary>
        public static ClientDatabaseMode GetClientDatabaseMode(String clusterConnectionString, Guid clientID)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(clusterConnectionString))
                {
                    NortaliaClients client = caContext.NortaliaClients.SingleOrDefault(c => c.ClientID == clientID);
                    if (client == null)
                    {
                        return ClientDatabaseMode.SQL;
                    }
                    if (Enum.TryParse<ClientDatabaseMode>(client.DatabaseMode, out ClientDatabaseMode mode))
                    {
                        return mode;
                    }
                    return ClientDatabaseMode.SQL; // Default
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Uses the caller's context and returns null for an unknown client, unlike
        /// GetConnectionStrings, which throws.
        /// </summary>
        public static ClientFullDetails GetFullClientDetails(String clusterConnectionString, PulseContext clusterContext, Guid clientID)
        {
            try
            {
                NortaliaClients client = clusterContext.NortaliaClients.SingleOrDefault(c => c.ClientID == clientID);
                if (client == null)
                {
                    return null;
                }
                return client.GetFullClientDetails(clusterConnectionString);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A missing client gives an empty string, while a present client returns DatabaseSuffix as
        /// stored, which may be null.
        /// </summary>
        public static string GetClientDatabaseSuffix(String clusterConnectionString, Guid clientID)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(clusterConnectionString))
                {
                    NortaliaClients client = caContext.NortaliaClients.SingleOrDefault(c => c.ClientID == clientID);
                    return client == null ? string.Empty : client.DatabaseSuffix;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Produces the editable view of a client. Stored strings are copied as they are, except
        /// the two warehouse connections, which are split into KeyVaultDatabaseConnection parts
        /// without decryption. Invalid JSON in the read-schema column throws and is logged, then
        /// rethrown.
        /// </summary>
        private static ClientFullDetails GetFullClientDetails(this NortaliaClients client, String clusterConnectionString)
        {
            try
            {
                ClientStatus clientStatus;
                // The result of TryParse is ignored. An unrecognised Status leaves clientStatus at
                // the enum's default value.
                Enum.TryParse<ClientStatus>(client.Status, out clientStatus);
                var response = new ClientFullDetails
                {
                    ID = client.ClientID,
                    Name = client.Name,
                    Description = client.Description,
                    DatabaseSuffix = client.DatabaseSuffix,
                    AuditingConnectionString = client.AuditConnection,
                    ConnectionConfiguration = client.ConnectionConfiguration,
                    OperationalConnectionString = client.OperationalConnection,
                    InSituDatabaseId = client.InSituDatabaseId,
                    MercuryClientId = client.MercuryClientId,
                    Status = clientStatus,
                    DataWarehouseSchema = client.DataWarehouseSchema,
                    DatabaseWriteSchema = client.DataWarehouseWriteSchema,
                    DataImportSchema = client.DataImportSchema,
                    PIIVaultSchema = client.PIIVaultSchema,
                    DataWarehouseUseReadonlyDB = client.DataWarehouseUseReadonlyDB,
                    DataWarehouseReadonyDatabaseName = client.DataWarehouseReadonlyDatabaseName,
                    DataWarehouseWriteDatabaseName = client.DataWarehouseWriteDatabaseName,
                    DatabaseMode = ClientDatabaseMode.SQL,
                };

                if (client.Icon != null)
                {
                    response.IconArray = client.Icon.ToArray();
                }

                // The JSON list of schema names, for example ["s1","s2"], becomes one
                // DatabaseSchema per name. A blank column gives an empty collection, never null.
                if (!String.IsNullOrWhiteSpace(client.DataWarehouseAdditionalReadSchema))
                {
                    response.AdditionalReadSchema = new System.Collections.ObjectModel.ObservableCollection<DatabaseSchema>(
                        System.Text.Json.JsonSerializer.Deserialize<List<string>>(client.DataWarehouseAdditionalReadSchema)
                            .Select(s => new DatabaseSchema
                            {
                                Schema = s
                            }));
                }
                else
                {
                    response.AdditionalReadSchema = new System.Collections.ObjectModel.ObservableCollection<DatabaseSchema>();
                }


                // DatabaseMode was preset to SQL above and is replaced only when the stored text
                // parses.
                if (Enum.TryParse<ClientDatabaseMode>(client.DatabaseMode, out ClientDatabaseMode clientMode))
                {
                    response.DatabaseMode = clientMode;
                }

                if (client.PrimaryColor.HasValue)
                {
                    try
                    {
                        response.PrimaryColor = Color.FromArgb(client.PrimaryColor.Value);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                if (client.SecondaryColor.HasValue)
                {
                    try
                    {
                        response.SecondaryColor = Color.FromArgb(client.SecondaryColor.Value);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                // Each stored "@dwCS=...@sN=...@uS=..." value is split into its connection string,
                // secret name and flag. A value without the prefix becomes a plain connection.
                response.DataWarehouseConnection =
                    // MED-429 Revert to only decrypting connection information when admin views or edits client details
                    // this is to discourage secret query in insecure locations like logs.
                    ConvertConnectionStringToKeyVaultDatabaseConnection(client.DataWarehouseConnection);

                response.ReadonlyDataWarehouseConnection =
                    // MED-429 With reference to above Ticket.
                    ConvertConnectionStringToKeyVaultDatabaseConnection(client.ReadOnlyDataWarehouseConnection);

                return response;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates the edited details, then copies them onto the tracked client row and saves.
        /// The "[Not Set]" marker leaves the stored value in place for the operational and audit
        /// connections and the default schema. Validation failures throw before any field changes.
        /// </summary>
        public static void UpdateFullClientDetails(this ClientFullDetails client, PulseContext pulseContext)
        {
            try
            {
                // The checks run in this order, and the first failure throws: name present, name
                // at most 100 characters, warehouse connection or configuration present,
                // operational connection, audit connection. DataWarehouseConnection must not be
                // null, because its ConnectionString is read directly.
                if (String.IsNullOrEmpty(client.Name))
                {
                    throw InteractionAPIException.AnUpdatedClientIsMissingName();
                }

                if (client.Name.Length > 100)
                {
                    throw new UserException("The maximum length of a client name is 100 characters");
                }

                // A configuration string stands in for a missing warehouse connection string, so
                // either one satisfies this check.
                if (String.IsNullOrEmpty(client.DataWarehouseConnection.ConnectionString) && String.IsNullOrWhiteSpace(client.ConnectionConfiguration))
                {
                    throw new UserException($"The database warehouse connection string for client {client.Name} is missing");
                }

                if (String.IsNullOrEmpty(client.OperationalConnectionString))
                {
                    throw new UserException($"The operational database connection string for client {client.Name} is missing");
                }

                if (String.IsNullOrEmpty(client.AuditingConnectionString))
                {
                    throw new UserException($"The auditing database connection string for client {client.Name} is missing");
                }

                // No null check follows, so the client must already exist in this context.
                NortaliaClients nortaliaClient = pulseContext.NortaliaClients.SingleOrDefault(cl => cl.ClientID == client.ID);
                
                nortaliaClient.Name = client.Name;
                nortaliaClient.Description = client.Description;
                nortaliaClient.DatabaseSuffix = client.DatabaseSuffix;
                nortaliaClient.Icon = client.IconArray;
                // Colours are always written, as ARGB integers, so the stored values change even
                // when the client had none.
                nortaliaClient.PrimaryColor = client.PrimaryColor.ToArgb();
                nortaliaClient.SecondaryColor = client.SecondaryColor.ToArgb();

                // FML-16265
                nortaliaClient.DataWarehouseConnection = BuildConnectionStringFromKeyVaultDatabaseConnection(client.DataWarehouseConnection);
                // Both warehouse connections are written back in "@dwCS=...@sN=...@uS=..." form,
                // the inverse of the split done when loading details.
                nortaliaClient.ReadOnlyDataWarehouseConnection = BuildConnectionStringFromKeyVaultDatabaseConnection(client.ReadonlyDataWarehouseConnection);

                // FML-10811
                if (client.OperationalConnectionString != "[Not Set]")
                {
                    // The "[Not Set]" check keeps the stored operational connection when the
                    // editor did not reveal it; any other value, even an empty one, replaces it.
                    nortaliaClient.OperationalConnection = client.OperationalConnectionString;
                }
                if (client.AuditingConnectionString != "[Not Set]")
                {
                    nortaliaClient.AuditConnection = client.AuditingConnectionString;
                }
                nortaliaClient.ConnectionConfiguration = client.ConnectionConfiguration;

                nortaliaClient.DataWarehouseUseReadonlyDB = client.DataWarehouseUseReadonlyDB;
                nortaliaClient.DataWarehouseReadonlyDatabaseName = client.DataWarehouseReadonyDatabaseName;
                nortaliaClient.DataWarehouseWriteDatabaseName = client.DataWarehouseWriteDatabaseName;

                // FML-17255
                if (client.DataWarehouseSchema != "[Not Set]" && !string.IsNullOrWhiteSpace(client.DataWarehouseSchema))
                {
                    // The default schema is kept unless a real name is supplied; blank and "[Not
                    // Set]" are both ignored.
                    nortaliaClient.DataWarehouseSchema = client.DataWarehouseSchema;
                }
                nortaliaClient.DataWarehouseWriteSchema = client.DatabaseWriteSchema;
                nortaliaClient.DataImportSchema = client.DataImportSchema;
                nortaliaClient.PIIVaultSchema = client.PIIVaultSchema;

                // FML-22715
                if (client.AdditionalReadSchema?.Any() == true)
                {
                    // Schema names are stored as a JSON array of strings, which is the format
                    // GetConnectionStrings and GetFullClientDetails read back.
                    nortaliaClient.DataWarehouseAdditionalReadSchema = System.Text.Json.JsonSerializer.Serialize(client.AdditionalReadSchema.Select(s => s.Schema).ToList());
                }
                else
                {
                    // An empty or null collection clears the column, so readers see no additional
                    // schemas.
                    nortaliaClient.DataWarehouseAdditionalReadSchema = null;
                }

                
                // Every assignment above is saved together.
                pulseContext.SaveChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Throws when the "Cluster" row is missing, and returns null when it has no licence text.
        /// Malformed XML throws from XElement.Parse and is logged before being rethrown.
        /// </summary>
        public static XElement GetLicenseValidation(this PulseContext context)
        {
            try
            {
                var cluster = context.NortaliaCluster.AsNoTracking().SingleOrDefault(cluster => cluster.Cluster == "Cluster");
                if (cluster == null)
                {
                    throw PelneRexMiscellaneousException.NoClusterVersionDetailsFound();
                }
                if (string.IsNullOrWhiteSpace(cluster.LicenseValidation))
                {
                    return null;
                }
                // The stored text must be a single XML element, as written by
                // UpdateLicenseValidation.
                return XElement.Parse(cluster.LicenseValidation);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The query is tracked, not AsNoTracking, so the change below is saved. A missing
        /// "Cluster" row throws.
        /// </summary>
        public static void UpdateLicenseValidation(this PulseContext context, XElement validationDetails)
        {
            try
            {
                var cluster = context.NortaliaCluster.SingleOrDefault(cluster => cluster.Cluster == "Cluster");
                if (cluster == null)
                {
                    throw PelneRexMiscellaneousException.NoClusterVersionDetailsFound();
                }

                // The element is stored as its serialised text, which GetLicenseValidation parses
                // back.
                cluster.LicenseValidation = validationDetails.ToString();
                context.SaveChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static void UpdateClusterVersion(this PulseContext context, Version version)
        {
            try
            {
                var cluster = context.NortaliaCluster.SingleOrDefault(cluster => cluster.Cluster == "Cluster");
                if (cluster == null)
                {
                    throw PelneRexMiscellaneousException.NoClusterVersionDetailsFound();
                }

                cluster.Version = version.ToString();
                context.SaveChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the raw stored OperationalConnection values, without the shorthand expansion
        /// done by GetOperationalConnection.
        /// </summary>
        public static List<string> GetOperationalConnections(String clientAccessConnection, List<Guid> clientIDs)
        {
            try
            {
                using (PulseContext caContext = ContextHelper.GetPulseContext(clientAccessConnection))
                {
                    // IDs with no client row are skipped, and the list follows database order, not
                    // the order of clientIDs.
                    return caContext.NortaliaClients.Where(client => clientIDs.Contains(client.ClientID)).Select(client => client.OperationalConnection).ToList();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Turns a stored warehouse value into a usable connection string. An empty input, or one
        /// with the prefix but malformed markers, gives an empty string.
        /// </summary>
        public static string GetConnectionString(string connectionString)
        {
            if (!String.IsNullOrEmpty(connectionString))
            {
                // Null is returned only for an "@dwCS=" value whose "@sN=" and "@uS=" markers are
                // missing or out of order.
                KeyVaultDatabaseConnection conn = ConvertConnectionStringToKeyVaultDatabaseConnection(connectionString);
                if (conn != null)
                {
                    // When the secret flag is set, the secret name is passed to
                    // EncryptionHelper.Client.Decrypt and its result is used; the inline
                    // connection string is ignored.
                    if (conn.UseKeyVaultSecret)
                    {
                        return EncryptionHelper.Client.Decrypt(conn.KeyVaultSecretName, "ENCRYPTION_KEY_PLACEHOLDER", true);
                    }
                    else
                    {
                        return conn.ConnectionString;
                    }
                }
            }
            return string.Empty;
        }

        public static KeyVaultDatabaseConnection ConvertConnectionStringToKeyVaultDatabaseConnection(String connectionString)
        {
            // Blank input gives an object with an empty connection string, never null.
            if (String.IsNullOrWhiteSpace(connectionString))
            {
                return new KeyVaultDatabaseConnection(string.Empty);

            }
            else if (connectionString.StartsWith("@dwCS=", StringComparison.OrdinalIgnoreCase))
            {
                ///
                /// Extract the following @dwCS=[ConnectionString]@sN=[Key Vault Secret Name]@uS=[True/False]
                ///

                String after = connectionString.Substring("@dwCS=".Length);

                // LastIndexOf takes the final occurrence of each marker, so the connection part
                // may contain "@sN=" text of its own.
                int index1 = after.LastIndexOf("@sN=", StringComparison.OrdinalIgnoreCase);
                int index2 = after.LastIndexOf("@uS=", StringComparison.OrdinalIgnoreCase);

                // Both markers must exist, with "@sN=" before "@uS=". Otherwise control reaches
                // the null return at the end.
                if (index1 != -1 && index2 != -1
                    && index1 <= index2)
                {
                    bool keyVaultEnabled = false;

                    String keyVault, value;
                    bool res;
                    // The secret name is the text between the two markers. For
                    // "@dwCS=Server=a@sN=dw1@uS=True", after the prefix is removed, this gives
                    // "dw1".
                    keyVault = after.Substring(index1 + "@sN=".Length, index2 - (index1 + "@sN=".Length));
                    value = after.Substring(index2 + "@uS=".Length);

                    // bool.TryParse ignores letter case, so "True" and "true" both enable the
                    // secret. Any other text leaves it false.
                    if (bool.TryParse(value, out res))
                    {
                        keyVaultEnabled = res;
                    }

                    // Everything before "@sN=" is the inline connection string: "Server=a" in the
                    // example above.
                    after = after.Substring(0, index1);

                    return new KeyVaultDatabaseConnection(after)
                    {
                        KeyVaultSecretName = keyVault,
                        UseKeyVaultSecret = keyVaultEnabled
                    };
                }
            }
            else
            {
                return new KeyVaultDatabaseConnection(connectionString);
            }

            // Only reached when the prefix is present but the markers are malformed.
            return null;
        }

        /// <summary>
        /// Writes a KeyVaultDatabaseConnection in the form that
        /// ConvertConnectionStringToKeyVaultDatabaseConnection reads. A null input gives an empty
        /// string.
        /// </summary>
        public static string BuildConnectionStringFromKeyVaultDatabaseConnection(KeyVaultDatabaseConnection databaseConnection)
        {
            if (databaseConnection == null)
            {
                return string.Empty;
            }
            else
            {
                String prefix = "@dwCS=";
                // A "[Not Set]" connection is left out, giving "@dwCS=@sN=...". An empty inline
                // string then comes back on the next read.
                if (databaseConnection.ConnectionString != "[Not Set]")
                {
                    prefix += databaseConnection.ConnectionString;
                }
                String keyVaultSecretName = "@sN=" + databaseConnection.KeyVaultSecretName;
                // Boolean ToString gives "True" or "False"; for example, ("Server=a", "dw1",
                // false) becomes "@dwCS=Server=a@sN=dw1@uS=False".
                String keyVaultEnabled = "@uS=" + databaseConnection.UseKeyVaultSecret.ToString();

                return prefix + keyVaultSecretName + keyVaultEnabled;
            }
        }

        /// <summary>
        /// The cluster node row of a server (by its name, in any letter case) and node manager port, or null.
        /// </summary>
        public static NortaliaClusterNodes GetClusterItemOnServerName(PulseContext context, String serverName, int nodeManagerPortNumber)
        {
            // AsEnumerable loads every node row and filters in memory, so the name comparison
            // ignores letter case whatever the database collation.
            return context.NortaliaClusterNodes.AsEnumerable()
                          .FirstOrDefault(node => String.Equals(node.ServerName, serverName, StringComparison.OrdinalIgnoreCase) && node.NodeManagerPortNumber == nodeManagerPortNumber);
        }

        #endregion
    }
}
