/*
 * Keeps a visitor's recent web events and goals, turns them to and from XML or JSON, and loads and
 * saves them through the history cache. WebEvent holds one event, keyed by name and detail, with
 * its last date, metric and a list of metadata snapshots made of name/value pairs. WebEvents
 * prunes old entries, inserts or updates events from realtime input, and merges another instance
 * in. WebEventsWrapper loads a WebEvents from the cache under the visitor ID plus "_WE" and keeps
 * it in a private field that SaveEventsAsync and GetGoals also read. It also memoizes offer
 * history per key and copies browser and platform values parsed from the user agent onto a
 * visitor.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.UAParser;
using UAParser;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// One tracked event, identified by Name plus Detail; Date is when it was last recorded and
    /// Metric is the latest metric, not a running total.
    /// </summary>
    public class WebEvent : WebSerializorBase
    {
        public string Name { get; set; }

        public string Detail { get; set; }

        public DateTime Date { get; set; }

        public double Metric { get; set; }

        /// <summary>
        /// Shallow copy: the new list holds the same WebEventMetaCollection objects, so changing a
        /// snapshot through the copy also changes it in the source.
        /// </summary>
        public WebEvent Copy() => new WebEvent
        {
            Name = Name,
            Detail = Detail,
            Date = Date,
            Metric = Metric,
            MetaInstances = new List<WebEventMetaCollection>(MetaInstances)
        };

        public override string TypeName => "WebEvent";

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyString(elem, json, "name", Name, mode);
            SerializorHelper.AddPropertyString(elem, json, "detail", Detail, mode);
            SerializorHelper.AddPropertyDate(elem, json, "date", Date, mode);
            SerializorHelper.AddPropertyDouble(elem, json, "metric", Metric, mode);
            SerializorHelper.AddArray(elem, json, MetaInstances, "meta", "meta", mode);
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            Name = SerializorHelper.GetPropertyString(elem, json, "name", mode);
            Detail = SerializorHelper.GetPropertyString(elem, json, "detail", mode);
            // The current time and zero are the defaults handed to the helper for a missing date
            // or metric; .Value assumes the helper then returns a value.
            Date = SerializorHelper.GetPropertyDate(elem, json, "date", DateTime.Now, mode).Value;
            Metric = SerializorHelper.GetPropertyDouble(elem, json, "metric", 0, mode).Value;
            MetaInstances = SerializorHelper.GetArray<WebEventMetaCollection>(elem, json, "meta", "meta", mode, version);
        }

        public List<WebEventMetaCollection> MetaInstances { get; set; } = new List<WebEventMetaCollection>();
    }

    /// <summary>
    /// One metadata snapshot, that is, the name/value pairs sent with a single occurrence of an
    /// event, stamped with the time it was captured.
    /// </summary>
    public class WebEventMetaCollection : WebSerializorBase
    {
        public DateTime EventTime { get; set; }

        public override string TypeName => "WebEventMetaCollection";

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyDate(elem, json, "eDt", EventTime, mode);
            SerializorHelper.AddObject(elem, json, Meta, "Meta", "Meta", mode);
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            EventTime = SerializorHelper.GetPropertyDate(elem, json, "eDt", DateTime.Now, mode).Value;
            Meta = SerializorHelper.GetObject<WebEventMeta>(elem, json, "Meta", "Meta", mode, version);
        }

        public List<WebEventMeta> Meta { get; set; } = new List<WebEventMeta>();
    }

    /// <summary>
    /// A single name/value pair. Only Value is written, under "v"; Name is exposed through
    /// ObjectName rather than written as a property.
    /// </summary>
    public class WebEventMeta : WebSerializorBase
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public override string TypeName => "WebEventMeta";

        public override string ObjectName { get => Name; set => Name = value; }

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyString(elem, json, "v", Value, mode);
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            Value = SerializorHelper.GetPropertyString(elem, json, "v", mode);
        }
    }

    /// <summary>
    /// A value paired with the dates it occurred; the dates are written and read by hand here
    /// rather than through the array helpers.
    /// </summary>
    public class WebEventMetaItem : WebSerializorBase
    {
        public string Value { get; set; }

        public List<DateTime> EventDates { get; set; } = new List<DateTime>();

        public override string TypeName => "WebEventMetaItem";

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyString(elem, json, "v", Value, mode);
            if (EventDates?.Any() == true)
            {
                switch (mode)
                {
                    case SerializorMode.XML:
                        foreach (var dt in EventDates)
                        {
                            // XML writes each date as its own "d" child in the sortable "s"
                            // pattern (yyyy-MM-ddTHH:mm:ss), which DateTime.TryParse reads back in
                            // Deserialize.
                            elem.Add(new XElement("d", dt.ToString("s")));
                        }
                        break;
                    case SerializorMode.JSON:
                        // JSON writes all dates as a single "d" array; nothing is written in
                        // either mode when the list is null or empty.
                        json.Add(new JProperty("d", new JArray(EventDates.ToArray())));
                        break;
                }
            }
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            // The retention window is read from configuration on every deserialization, so dates
            // are filtered against the current setting and not the one in force when they were
            // saved.
            var noDays = WebConfigurationHelper.Configuration.AppSettings.NoDaysPersistWebEvents;
            Value = SerializorHelper.GetPropertyString(elem, json, "v", mode);
            EventDates = new List<DateTime>();
            switch (mode)
            {
                case SerializorMode.XML:
                    foreach (var dtElem in elem.Elements("d"))
                    {
                        if (DateTime.TryParse(dtElem.Value, out var dt))
                        {
                            // Dates older than the window are dropped while reading; with noDays =
                            // 30, a date 31 days old is skipped. XML values that fail to parse are
                            // skipped quietly.
                            if (DateTime.Now.Subtract(dt).TotalDays <= noDays)
                            {
                                EventDates.Add(dt);
                            }
                        }
                    }
                    break;
                case SerializorMode.JSON:
                    if (json["d"] is JArray eventDates)
                    {
                        foreach (JToken dtToken in eventDates)
                        {
                            // The explicit JToken cast throws if a token cannot convert to a
                            // DateTime, so one bad JSON entry aborts the whole read.
                            var dt = (DateTime)dtToken;
                            if (DateTime.Now.Subtract(dt).TotalDays <= noDays)
                            {
                                EventDates.Add(dt);
                            }
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Per-visitor store of goals and events, filled by AddWebEvent or Merge and persisted as a
    /// whole by WebEventsWrapper.
    /// </summary>
    public class WebEvents : WebSerializorBase
    {
        /// <summary>
        /// Makes the age-based pruning of Events run once per instance. Deserialize and Merge do
        /// not reset it, so events merged in later are not pruned by AddWebEvent.
        /// </summary>
        private bool _isClean = false;
        /// <summary>
        /// Retention in days, read from configuration on the first AddWebEvent call and then reused
        /// for this instance.
        /// </summary>
        private int? _noDaysPersistWebEvents;

        public DateTime LastDataTransferDate { get; set; } = DateTime.Now;

        public List<WebGoal> Goals { get; set; } = new List<WebGoal>();

        public List<WebEvent> Events { get; set; } = new List<WebEvent>();

        public string VisitorID { get; set; }

        public string SessionID { get; set; }

        public override string TypeName => "WebEvents";

        public void AddWebEvent(RealtimeEvent realtimeEvent)
        {
            // Add event to profile for later processing events.
            try
            {
                if (!_noDaysPersistWebEvents.HasValue)
                {
                    _noDaysPersistWebEvents = WebConfigurationHelper.Configuration.AppSettings.NoDaysPersistWebEvents;
                }

                if (!_isClean)
                {
                    if (Events == null)
                    {
                        Events = new List<WebEvent>();
                    }
                    else
                    {
                        // clear events that are too old first.
                        Events.RemoveAll(ev => DateTime.Now.Subtract(ev.Date).TotalDays > _noDaysPersistWebEvents.Value);
                    }

                    _isClean = true;
                }

                // Pruning above has already run by this point. A retention of zero or less, or a
                // blank event name, means nothing is recorded for this call.
                if (_noDaysPersistWebEvents.Value <= 0 || string.IsNullOrWhiteSpace(realtimeEvent.EventName))
                {
                    return;
                }

                // A null detail is stored and compared as an empty string. An existing event whose
                // Detail is null therefore never matches, because "".Equals(null) is false.
                var detail = realtimeEvent.EventDetail ?? string.Empty;

                // Lookup is case-insensitive on both name and detail, so "Click"/"Home" and
                // "click"/"HOME" update the same entry.
                var updateEvent = Events.Where(ev => realtimeEvent.EventName.Equals(ev.Name, StringComparison.InvariantCultureIgnoreCase) && detail.Equals(ev.Detail, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                double value = 0;
                if (realtimeEvent.MetricValue.HasValue)
                {
                    value = realtimeEvent.MetricValue.Value;
                }

                if (updateEvent == null)
                {
                    updateEvent = new WebEvent
                    {
                        Name = realtimeEvent.EventName,
                        Detail = detail,
                        Date = DateTime.Now,
                        Metric = value
                    };
                    Events.Add(updateEvent);
                }
                else
                {
                    updateEvent.Date = DateTime.Now;
                    // The metric is replaced, not added to: recording "Purchase" with 10 and then
                    // with 5 leaves 5, and a missing metric sets 0.
                    updateEvent.Metric = value;
                }

                if (updateEvent.MetaInstances == null)
                {
                    updateEvent.MetaInstances = new List<WebEventMetaCollection>();
                }
                else
                {
                    // remove metadata instances that are too old.
                    updateEvent.MetaInstances.RemoveAll(ev => DateTime.Now.Subtract(ev.EventTime).TotalDays > _noDaysPersistWebEvents.Value);
                }

                if (realtimeEvent.Metadata?.Any() == true)
                {
                    // Add a new ones.
                    var newMetadata = new WebEventMetaCollection
                    {
                        EventTime = DateTime.Now
                    };
                    // Items flagged IgnoreForCache and items with blank names are left out, and if
                    // none remain no snapshot is added.
                    foreach (var m in realtimeEvent.Metadata.Where(m => !m.IgnoreForCache))
                    {
                        if (!string.IsNullOrWhiteSpace(m.Name))
                        {
                            newMetadata.Meta.Add(new WebEventMeta
                            {
                                Name = m.Name,
                                Value = m.Value
                            });
                        }
                    }
                    if (newMetadata.Meta.Any())
                    {
                        // Newest snapshot goes first. If the count then exceeds the configured
                        // maximum, the list is rebuilt keeping the newest by EventTime. With a
                        // maximum of 3 and 4 entries, the oldest is dropped. A maximum of zero or
                        // less empties the list.
                        updateEvent.MetaInstances.Insert(0, newMetadata);
                        if (updateEvent.MetaInstances.Count > WebConfigurationHelper.Configuration.AppSettings.MaxNoEventMetadataInstances)
                        {
                            updateEvent.MetaInstances = updateEvent.MetaInstances.OrderByDescending(m => m.EventTime).Take(WebConfigurationHelper.Configuration.AppSettings.MaxNoEventMetadataInstances).ToList();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Folds another instance into this one. Incoming goals are added by reference when no goal
        /// here has the same non-blank name. Incoming events are added when no event here matches
        /// on name and non-null detail; for a matching event only a later Date is taken, and its
        /// Metric and MetaInstances stay as they were.
        /// </summary>
        public void Merge(WebEvents events)
        {
            if (Goals == null)
            {
                Goals = new List<WebGoal>();
            }
            if (events.Goals != null)
            {
                foreach (var goal in events.Goals)
                {
                    // Goals here with blank names are never treated as matches, so an incoming
                    // goal is added whenever none of the named goals here shares its name.
                    if (!Goals.Where(val => !string.IsNullOrWhiteSpace(val.Name) && val.Name.Equals(goal.Name, StringComparison.InvariantCultureIgnoreCase)).Any())
                    {
                        Goals.Add(goal);
                    }
                }
            }
            if (Events == null)
            {
                Events = new List<WebEvent>();
            }
            if (events.Events != null)
            {
                foreach (var ev in events.Events)
                {
                    var thisEvent = Events.Where(val => !string.IsNullOrWhiteSpace(val.Name) && val.Name.Equals(ev.Name, StringComparison.InvariantCultureIgnoreCase) && val.Detail != null && val.Detail.Equals(ev.Detail, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (thisEvent == null)
                    {
                        Events.Add(ev);
                    }
                    else if (thisEvent.Date < ev.Date)
                    {
                        // This event is newer than the existing event. Update the last date to this event.
                        thisEvent.Date = ev.Date;
                    }
                }
            }
        }

        /// <summary>
        /// Compact summary of goal names and event name/detail pairs, used for the verbose log in
        /// SaveEventsAsync; dates, metrics and metadata are left out.
        /// </summary>
        public XElement GetXML()
        {
            XElement rootElement = new XElement("VisitorEvents");

            foreach (var goal in Goals)
            {
                rootElement.Add(new XElement("Goal", goal.Name));
            }
            foreach (var ev in Events)
            {
                var elem = new XElement("Event", ev.Name);
                elem.SetAttributeValue("detail", ev.Detail);
                rootElement.Add(elem);
            }

            return rootElement;
        }
        /// <summary>
        /// VisitorID and SessionID are not written, so a deserialized instance has no VisitorID
        /// until LoadEventsAsync sets it again.
        /// </summary>
        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyDate(elem, json, "lTransfer", LastDataTransferDate, mode);
            SerializorHelper.AddArray(elem, json, Goals, "Goal", "Goals", mode);
            SerializorHelper.AddArray(elem, json, Events, "Event", "Events", mode);
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            LastDataTransferDate = SerializorHelper.GetPropertyDate(elem, json, "lTransfer", DateTime.Now, mode).Value;
            Goals = SerializorHelper.GetArray<WebGoal>(elem, json, "Goal", "Goals", mode, version);
            Events = SerializorHelper.GetArray<WebEvent>(elem, json, "Event", "Events", mode, version);
        }
    }

    /// <summary>
    /// Per-visitor holder that lazily loads and saves the WebEvents and carries decision rows,
    /// lookups, model details and memoized offer history alongside them.
    /// </summary>
    public class WebEventsWrapper
    {
        /// <summary>
        /// Set only by LoadEventsAsync; SaveEventsAsync writes whatever this holds and GetGoals
        /// returns an empty list while it is null.
        /// </summary>
        private WebEvents _events;

        public List<CacheTableRow> DecisionRows { get; set; } = new List<CacheTableRow>();

        public List<DatabaseCacheLookup> DatabaseLookups { get; set; } = new List<DatabaseCacheLookup>();

        public List<ModelDetails> ModelDetails { get; set; } = new List<ModelDetails>();

        public string VisitorID { get; set; }

        public bool IsSaveRequired { get; set; }

        public string UserAgentString { get; set; }

        public string IPAddress { get; set; }

        /// <summary>
        /// Blocks until LoadEventsAsync completes.
        /// </summary>
        public WebEvents LoadEvents() => LoadEventsAsync().GetAwaiter().GetResult();

        public async Task<WebEvents> LoadEventsAsync()
        {
            try
            {
                // With no visitor ID nothing is loaded or cached, and null is returned.
                if (string.IsNullOrWhiteSpace(VisitorID))
                {
                    return null;
                }

                if (_events == null)
                {
                    #region History Cache
                    // Once loaded, the instance is reused and the cache is not read again. The key
                    // must match the one in SaveEventsAsync; visitor "abc" uses "abc_WE".
                    var cacheObject = await WebCacheAccess.Instance.GetFromHistoryCacheAsync(VisitorID + "_WE").ConfigureAwait(false);
                    // The cache can return either a live WebEvents or its serialized JSON string;
                    // anything else, including null, starts a fresh instance.
                    if (cacheObject is WebEvents b)
                    {
                        _events = b;
                    }
                    else if (cacheObject is string str)
                    {
                        try
                        {
                            // A "*RP*" prefix is removed (four characters) before deserializing,
                            // and true is passed as the second argument instead of false.
                            if (str.StartsWith("*RP*"))
                            {
                                _events = SerializorHelper.Deserialize<WebEvents>(str.Substring(4), true, SerializorMode.JSON);
                            }
                            else
                            {
                                _events = SerializorHelper.Deserialize<WebEvents>(str, false, SerializorMode.JSON);
                            }
                            if (_events == null)
                            {
                                _events = new WebEvents
                                {
                                    VisitorID = VisitorID
                                };
                            }
                            else
                            {
                                _events.VisitorID = VisitorID;
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, "Error deserializing visitor events from JSON", VisitorID, RealtimeLogCategory.Shared);
                            // When deserialization fails the error is logged and an empty instance
                            // is used; unlike the other branches, it does not get the VisitorID.
                            _events = new WebEvents();
                        }
                    }
                    else
                    {
                        _events = new WebEvents
                        {
                            VisitorID = VisitorID
                        };
                    }
                    #endregion
                }
                // Callers can rely on Goals and Events being non-null lists after a successful
                // load, even if the stored data lacked them.
                if (_events.Goals == null)
                {
                    _events.Goals = new List<WebGoal>();
                }
                if (_events.Events == null)
                {
                    _events.Events = new List<WebEvent>();
                }
                return _events;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported as null, so callers must handle a null
                // result as well as an empty visitor ID.
                TraceLogHelper.SendTraceError(ex, "LoadEvents", VisitorID, RealtimeLogCategory.Shared);
                return null;
            }
        }

        /// <summary>SaveEventsAsync, waited for (the event sender's synchronous path).</summary>
        public void SaveEvents()
        {
            SaveEventsAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Writes the current instance to the history cache under the same key LoadEventsAsync
        /// reads, using the configured retention override. Failures are logged and not rethrown.
        /// </summary>
        public async Task SaveEventsAsync()
        {
            try
            {
                TraceLogHelper.SendTraceInformation($"Saving event profile to cache", LogLevel.Information, VisitorID, RealtimeLogCategory.Shared);

                await WebCacheAccess.Instance.SetToHistoryCacheAsync(VisitorID + "_WE", _events, WebConfigurationHelper.Configuration.AppSettings.EventDaysToPersistOverride).ConfigureAwait(false);

                TraceLogHelper.SendTraceInformation($"Event profile saved", LogLevel.Information, VisitorID, RealtimeLogCategory.Shared);

                try
                {
                    // Failures in building or sending the verbose summary are swallowed here so
                    // they do not reach the outer handler and get logged as save errors.
                    TraceLogHelper.SendVerboseEntry(VisitorID, "visitor events", "", _events.GetXML().ToString(), RealtimeLogCategory.Shared);
                }
                catch (Exception)
                {
                    // Ignore if verbose logging is not required
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "SaveEvents", VisitorID, RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// Memoizes offer history per lookup key for the life of this wrapper. Two callers racing
        /// on the same key can both fetch, and TryAdd keeps the first result. On failure an empty
        /// list is returned but not stored, so the next call tries again.
        /// </summary>
        public async Task<List<OfferHistory>> GetOfferHistoryAsync(string lookupKey)
        {
            try
            {
                if (!OfferHistory.TryGetValue(lookupKey, out var offers))
                {
                    offers = await WebCacheAccess.Instance.GetOfferHistoryAsync(lookupKey).ConfigureAwait(false);
                    OfferHistory.TryAdd(lookupKey, offers);
                }

                return offers;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "GetOfferHistory", VisitorID, RealtimeLogCategory.Shared);
                return new List<OfferHistory>();
            }
        }

        /// <summary>
        /// Set as soon as a non-blank user agent string is seen, even if parsing then fails and no
        /// values are written.
        /// </summary>
        public bool HasUserAgentValues { get; set; } = false;

        public void SetUserAgentValues(WebVisitor visitorDetails)
        {
            try
            {
                TraceLogHelper.SendTraceInformation($"Parsing user agent string { UserAgentString }", LogLevel.Trace, null, RealtimeLogCategory.Shared);

                // A blank user agent leaves the visitor untouched and HasUserAgentValues
                // unchanged.
                if (string.IsNullOrWhiteSpace(UserAgentString))
                {
                    return;
                }
                HasUserAgentValues = true;

                // get values
                var browser = string.Empty;
                int? browserVer = null;
                var platform = string.Empty;

                if (!string.IsNullOrWhiteSpace(UserAgentString))
                {
                    try
                    {
                        // Browser family and OS family come from UAParser's default parser. Only a
                        // numeric major version is kept, so "118" becomes 118 and a non-numeric
                        // major leaves the version unset.
                        var uaParser = Parser.GetDefault();
                        var info = uaParser.ParseUserAgent(UserAgentString);
                        browser = info.Family;
                        if (Int32.TryParse(info.Major, out var val))
                        {
                            browserVer = val;
                        }
                        var os = uaParser.ParseOS(UserAgentString);

                        platform = os.Family;
                    }
                    catch (Exception ex)
                    {
                        // A parse failure is logged at trace level and processing continues with
                        // whatever values were set before the exception.
                        TraceLogHelper.SendTraceInformation($"Unable to parse the user agent string {ex.Message}", LogLevel.Trace, null, RealtimeLogCategory.Shared);
                    }
                }
                TraceLogHelper.SendTraceInformation($"Browser = {browser} ({(browserVer.HasValue ? browserVer.Value.ToString() : string.Empty)})   Platform = {platform}", LogLevel.Trace, null, RealtimeLogCategory.Shared);

                // set behaviour values
                if (!string.IsNullOrWhiteSpace(browser))
                {
                    // Any family starting with "IE" is reported as "InternetExplorer", so "IE" and
                    // "IE Mobile" both map to it.
                    if (browser?.StartsWith("IE") == true)
                    {
                        browser = "InternetExplorer";
                    }

                    // Each value is written under a fixed identifier and label, and only when it
                    // was actually obtained from parsing.
                    visitorDetails.SetValue("f4d359fd-0933-4eae-a276-3d2492a05b54", "Browser", browser);
                }

                if (browserVer.HasValue)
                {
                    visitorDetails.SetValue("6882f14d-c643-413c-9881-2da0b55e2480", "Browser version", browserVer.Value);
                }

                if (!string.IsNullOrWhiteSpace(platform))
                {
                    visitorDetails.SetValue("fcefc329-b2c0-410d-826e-3501d5e3a7d0", "Platform", platform);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, nameof(SetUserAgentValues), VisitorID, RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// Cache behind GetOfferHistoryAsync, keyed by lookup key; a concurrent dictionary so async
        /// callers can share it.
        /// </summary>
        public ConcurrentDictionary<string, List<OfferHistory>> OfferHistory { get; set; } = new ConcurrentDictionary<string, List<OfferHistory>>();

        /// <summary>
        /// Returns goals whose DateAttained is on or after the given date, or an empty list when
        /// events have not been loaded or any error occurs.
        /// </summary>
        public List<WebGoal> GetGoals(DateTime date)
        {
            try
            {
                if (_events == null || _events.Goals == null)
                {
                    return new List<WebGoal>();
                }

                return _events.Goals.Where(g => g.DateAttained >= date).ToList();
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "GetGoals", VisitorID, RealtimeLogCategory.Shared);
                return new List<WebGoal>();
            }
        }
    }
}
