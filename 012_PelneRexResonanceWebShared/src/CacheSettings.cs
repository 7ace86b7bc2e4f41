/*
 * Holds the settings for a client's named caches, creates each cache's plugin implementation,
 * wraps cache calls so failures are logged, and defines a table/row model that converts to and
 * from XML. CacheHelper.InitializeAsync passes each configured cache's CacheSettings to
 * SetCacheAsync. SetCacheAsync builds the IWebCache from the Assembly and Class names and stores
 * it in CacheSettings.WebCache. CacheAccess then calls that WebCache for its operations, taking
 * the lifetime from its ProfileSettings unless a call overrides it. CacheTable.SetXML and
 * CacheTableRow.SetXML rebuild their child lists from elements in the layout the matching GetXML
 * methods write.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Shared.Configuration.Core;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// ClientID identifies the client these caches belong to. Each cache property may be null, and
    /// InitializeAsync skips a null property or one without CacheSettings.
    /// </summary>
    public record CacheHelper
    {
        public Guid ClientID { get; set; }
        public CacheAccess DefaultCache { get; set; } = null;
        public CacheAccess HistoryCache { get; set; } = null;
        public CacheAccess MetaCache { get; set; } = null;
        public CacheAccess ProductRecommendationCache { get; set; } = null;
        public CacheAccess VisitorBackupCache { get; set; } = null;
        public CacheAccess MessageHistoryCache { get; set; } = null;
        public CacheAccess VisitorParameterCache { get; set; } = null;
        public CacheAccess OfferHistoryCache { get; set; } = null;
        /// <summary>
        /// InitializeAsync does not go through this list; it initializes only the eight named
        /// properties.
        /// </summary>
        public List<CacheSettings> AllCacheSettings { get; set; } = new List<CacheSettings>();

        /// <summary>
        /// Initializes the caches one after another in the fixed order below. SetCacheAsync catches
        /// and logs its own errors, so one cache failing to load does not stop the rest. With
        /// refreshPending false, a cache that already has a WebCache is left as it is; with true,
        /// it is rebuilt.
        /// </summary>
        public async Task InitializeAsync(bool refreshPending = false)
        {
            if (DefaultCache?.CacheSettings != null)
            {
                await SetCacheAsync(DefaultCache.CacheSettings, refreshPending).ConfigureAwait(false);
            }
            if (HistoryCache?.CacheSettings != null)
            {
                await SetCacheAsync(HistoryCache.CacheSettings, refreshPending).ConfigureAwait(false);
            }
            if (MetaCache?.CacheSettings != null)
            {
                await SetCacheAsync(MetaCache.CacheSettings, refreshPending).ConfigureAwait(false);
            }
            if (ProductRecommendationCache?.CacheSettings != null)
            {
                await SetCacheAsync(ProductRecommendationCache.CacheSettings, refreshPending).ConfigureAwait(false);
            }
            if (VisitorBackupCache?.CacheSettings != null)
            {
                await SetCacheAsync(VisitorBackupCache.CacheSettings, refreshPending).ConfigureAwait(false);
            }
            if (MessageHistoryCache?.CacheSettings != null)
            {
                await SetCacheAsync(MessageHistoryCache.CacheSettings, refreshPending).ConfigureAwait(false);
            }
            if (VisitorParameterCache?.CacheSettings != null)
            {
                await SetCacheAsync(VisitorParameterCache.CacheSettings, refreshPending).ConfigureAwait(false);
            }
            if (OfferHistoryCache?.CacheSettings != null)
            {
                await SetCacheAsync(OfferHistoryCache.CacheSettings, refreshPending).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Creates the cache only when it has none yet or a refresh is forced, and only when both
        /// Assembly and Class are non-empty; otherwise nothing happens. Example: with WebCache
        /// already set and refreshPending false, the condition is false and the existing instance
        /// stays.
        /// </summary>
        public static async Task SetCacheAsync(CacheSettings cache, bool refreshPending)
        {
            try
            {
                if ((cache.WebCache == null || refreshPending) && !String.IsNullOrEmpty(cache.Assembly) && !String.IsNullOrEmpty(cache.Class))
                {
                    // The instance is assigned only after InitializeAsync succeeds, so if that
                    // call throws, WebCache keeps its previous value and a later call tries again.
                    var webCache = PluginClassCreator.CreateObject<IWebCache>(cache.Assembly, cache.Class);
                    await webCache.InitializeAsync(cache.Settings).ConfigureAwait(false);
                    cache.WebCache = webCache;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the returned task does not show whether
                // the cache was created; check WebCache afterwards.
                TraceLogHelper.SendTraceError("error initializing cache " + cache.Name, ex, null, LogLevel.Error, RealtimeLogCategory.Shared);
            }
        }
    }

    /// <summary>
    /// Defines a webcache from the settings
    /// </summary>
    public class CacheSettings
    {
        /// <summary>
        /// Within this file, Name is used to identify the cache in log messages.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Null until SetCacheAsync succeeds, and every CacheAccess operation calls through it.
        /// </summary>
        public IWebCache WebCache { get; set; } 
        /// <summary>
        /// Assembly and Class are passed to PluginClassCreator to create the IWebCache, and both
        /// must be non-empty for SetCacheAsync to create it.
        /// </summary>
        public string Assembly { get; set; }
        public string Class { get; set; }
        /// <summary>
        /// Handed unchanged to the created cache's InitializeAsync.
        /// </summary>
        public List<KeyValueConfig> Settings { get; set; }
    }

    /// <summary>
    /// Defines a cache with extra data (such as profile settings) 
    /// </summary>
    public class CacheAccess
    {
        public CacheSettings CacheSettings { get; set; }

        public ProfileSettings Profile { get; set; }

        /// <summary>
        /// Returns false instead of throwing when the settings or the created cache are missing.
        /// </summary>
        public bool SupportsMGet => CacheSettings?.WebCache?.SupportsMGET ?? false;

        /// <summary>
        /// Checks only that Assembly and Class are set, and counts whitespace-only values as unset.
        /// It does not mean WebCache has been created.
        /// </summary>
        public bool IsConfigured
        {
            get
            {
                return !String.IsNullOrWhiteSpace(this.CacheSettings?.Assembly) && !String.IsNullOrWhiteSpace(this.CacheSettings?.Class);
            }
        }

        /// <summary>
        /// Writes with the override lifetime when one is given, and otherwise with
        /// Profile.DaysLifetime. For example, an override of 7 gives 7 days, and no override with a
        /// default profile gives 365. Errors are logged and swallowed unless throwOnError is true,
        /// in which case the original exception is rethrown.
        /// </summary>
        public async Task PutAsync(string key, string value, bool throwOnError = false, int? daysToPersistOverride = null)
        {
            try
            {
                await this.CacheSettings.WebCache.PutAsync(key, value, daysToPersistOverride ?? this.Profile.DaysLifetime);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error writing to the " + this.CacheSettings.Name + " cache", null, RealtimeLogCategory.Shared);
                if (throwOnError)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Blocks until PutWithDaysOverrideAsync completes.
        /// </summary>
        public void PutWithDaysOverride(string key, string value, int daysOverride) => PutWithDaysOverrideAsync(key, value, daysOverride).GetAwaiter().GetResult();

        /// <summary>
        /// Unlike PutAsync, this method has no throwOnError option: failures are always logged and
        /// swallowed, and Profile is not read.
        /// </summary>
        public async Task PutWithDaysOverrideAsync(string key, string value, int daysOverride)
        {
            try
            {
                await this.CacheSettings.WebCache.PutAsync(key, value, daysOverride).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error writing to the " + this.CacheSettings.Name + " cache", null, RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// Returns null both when the cache itself returns null and when an error is swallowed;
        /// pass throwOnError to tell the two apart.
        /// </summary>
        public async Task<string> GetAsync(string key, bool throwOnError = false)
        {
            try
            {
                return await this.CacheSettings.WebCache.GetAsync(key).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error reading {key} from the {this.CacheSettings.Name} cache", null, RealtimeLogCategory.Shared);
                if (throwOnError)
                {
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// SupportsMGet exposes the cache's SupportsMGET flag for callers to check first. When an
        /// error is swallowed, the result is null, not an empty dictionary.
        /// </summary>
        public async Task<Dictionary<string, string>> MGetAsync(List<string> keys, bool throwOnError= false)
        {
            try
            {
                return await this.CacheSettings.WebCache.MGetAsync(keys).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error reading multiple keys from the " + this.CacheSettings.Name + " cache", null, RealtimeLogCategory.Shared);
                if (throwOnError)
                {
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// The three counter methods return 0 on any error and never rethrow, so a result of 0 may
        /// mean a counter at zero or a failed call.
        /// </summary>
        public async Task<long> GetIncrementAsync(string key)
        {
            try
            {
                return await this.CacheSettings.WebCache.GetIncrementAsync(key).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error reading increment {key} from the {this.CacheSettings.Name} cache", null, RealtimeLogCategory.Shared);
                return 0;
            }
        }

        /// <summary>
        /// Passes Profile.DaysLifetime as the counter's lifetime, so Profile must be set.
        /// </summary>
        public async Task<long> InitializeIncrementAsync(string key, long value)
        {
            try
            {
                return await this.CacheSettings.WebCache.InitializeIncrementAsync(key, value, this.Profile.DaysLifetime).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error initializing increment {key} from the {this.CacheSettings.Name} cache", null, RealtimeLogCategory.Shared);
                return 0;
            }
        }

        /// <summary>
        /// Like InitializeIncrementAsync, this passes Profile.DaysLifetime along with the
        /// increment.
        /// </summary>
        public async Task<long> IncrementAsync(string key, int increment)
        {
            try
            {
                return await this.CacheSettings.WebCache.IncrementAsync(key, increment, this.Profile.DaysLifetime);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error updating increment {key} from the {this.CacheSettings.Name} cache", null, RealtimeLogCategory.Shared);
                return 0;
            }
        }

        /// <summary>
        /// Failures are only logged, and the returned task completes normally.
        /// </summary>
        public async Task DeleteAsync(string key)
        {
            try
            {
                await this.CacheSettings.WebCache.DeleteAsync(key).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error deleting {key} from the {this.CacheSettings.Name} cache", null, RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// Unlike the other operations here, this one always rethrows after logging, so callers
        /// asking for status see the failure.
        /// </summary>
        public async Task<string> GetStatusStatsAsync()
        {
            try
            {
                return await this.CacheSettings.WebCache.GetStatusStatsAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error getting the status of the " + this.CacheSettings.Name + " cache", null, RealtimeLogCategory.Shared);
                throw;
            }
        }
    }

    /// <summary>
    /// CacheAccess reads DaysLifetime from the profile as the default lifetime for writes and
    /// counters.
    /// </summary>
    public class ProfileSettings
    {
        /// <summary>
        /// The name of the current profile
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// A suffix to add to the key when getting/setting data to the cache
        /// </summary>
        public string KeySuffix { get; set; }

        /// <summary>
        /// Whether or not to compress values being written to the cache
        /// </summary>
        public bool Compress { get; set; } = true;

        /// <summary>
        /// Amount of time to persist data in the cache (in days)
        /// </summary>
        public int DaysLifetime { get; set; } = 365;

    }


    /// <summary>
    /// GetXML and SetXML round-trip a table: the attributes name, id, lft and upDt come first, then
    /// one R element per row.
    /// </summary>
    public class CacheTable
    {
        public string TableName { get; set; }
        public Guid TableID { get; set; }
        public DateTime UpdateDate { get; set; }
        public int TableLifetime { get; set; } // time in days

        public List<CacheTableRow> Rows { get; set; } = new List<CacheTableRow>();

        public XElement GetXML()
        {
            XElement xTable = new XElement("Table");
            xTable.SetAttributeValue("name", TableName);
            xTable.SetAttributeValue("id", TableID.ToString());
            xTable.SetAttributeValue("lft", TableLifetime.ToString());
            // The "o" round-trip format writes the full date and time so that SetXML can parse it
            // back.
            xTable.SetAttributeValue("upDt", UpdateDate.ToString("o"));
            foreach (var row in this.Rows)
            {
                xTable.Add(row.GetXML());
            }
            return xTable;
        }

        /// <summary>
        /// Attributes that are missing or fail to parse leave the current TableName, TableID and
        /// UpdateDate unchanged. TableLifetime is reset to 0 first, so a missing lft yields 0.
        /// Always returns true.
        /// </summary>
        public bool SetXML(XElement elemTable)
        {
            if (elemTable.Attribute("name") != null)
            {
                this.TableName = elemTable.Attribute("name").Value;
            }
            Guid g;
            if (elemTable.Attribute("id") != null
                && Guid.TryParse(elemTable.Attribute("id").Value, out g))
            {
                this.TableID = g;
            }
            this.TableLifetime = 0;
            int l;
            if (elemTable.Attribute("lft") != null
                && int.TryParse(elemTable.Attribute("lft").Value, out l))
            {
                this.TableLifetime = l;
            }
            DateTime d;
            if (elemTable.Attribute("upDt") != null
                && DateTime.TryParse(elemTable.Attribute("upDt").Value, out d))
            {
                this.UpdateDate = d;
            }

            // Rows are replaced, not merged. They are read after the table attributes so that each
            // row gets the parsed TableID and TableName, and rows whose SetXML returns false are
            // dropped.
            this.Rows = new List<CacheTableRow>();
            foreach (var row in elemTable.Elements("R"))
            {
                CacheTableRow r = new CacheTableRow
                {
                    TableID = this.TableID,
                    TableName = this.TableName
                };
                if (r.SetXML(row))
                {
                    this.Rows.Add(r);
                }
            }
            return true;
        }
    }

    public class CacheTableRow
    {
        public string TableName { get; set; }
        public Guid TableID { get; set; }
        public string LookupValue { get; set; }

        public List<DatabaseValue> DatabaseValues { get; set; } = new List<DatabaseValue>();

        /// <summary>
        /// Matches ignoring case and all spaces and returns the first match, so "Product Name"
        /// finds an entry named "productname". Returns null for a null name or when nothing
        /// matches, and skips entries with no AttributeName.
        /// </summary>
        public DatabaseValue GetDatabaseValue(string fieldName)
        {
            if (fieldName == null)
            {
                return null;
            }
            return this.DatabaseValues.Where(dbVal => dbVal.AttributeName != null &&
                    fieldName.Replace(" ", "").Equals(dbVal.AttributeName.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        }

        public XElement GetXML()
        {
            XElement xRow = new XElement("R");
            // The lookup value goes in the l attribute, which SetXML reads back together with the
            // DBVal children.
            xRow.SetAttributeValue("l", LookupValue);
            foreach (var val in this.DatabaseValues)
            {
                xRow.Add(val.GetXML());
            }
            return xRow;
        }

        /// <summary>
        /// A missing l attribute keeps the current LookupValue. DatabaseValues is rebuilt and keeps
        /// only values whose own SetXML returns true. Always returns true, so CacheTable keeps
        /// every row.
        /// </summary>
        public bool SetXML(XElement elemRow)
        {
            if (elemRow.Attribute("l") != null)
            {
                this.LookupValue = elemRow.Attribute("l").Value;
            }

            this.DatabaseValues = new List<DatabaseValue>();
            foreach (var xVal in elemRow.Elements("DBVal"))
            {
                DatabaseValue dbVal = new DatabaseValue();
                if (dbVal.SetXML(xVal))
                {
                    this.DatabaseValues.Add(dbVal);
                }
            }
            return true;
        }

    }

}
