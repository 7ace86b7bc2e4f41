/*
 * Builds a tree of decision rules from published XML, evaluates it for one visitor, and walks the
 * same tree to list the data that must be loaded first. The constructor recurses into nested rules
 * and keeps every condition in Items, in document order, which drives evaluation. The typed lists
 * (Attributes, Groups, EmbeddedDecisions, CALDetails, DecisionModelDetails) drive the
 * data-requirement walks. Evaluation only reads values already on the visitor or in the events
 * wrapper and never requests a CAL lookup or a selection rule run. GetDataFetchRequirements and
 * IsSelectionRuleDecisionRequired therefore describe what must be loaded before IsPassedAsync
 * gives a meaningful result. One embeddedDecisions dictionary, passed through the calls, carries
 * results by rule ID so that a rule reached twice is evaluated once.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// A realtime decision rule as published to the realtime cache, evaluated for one visitor.
    /// Element layout: &lt;Rule id="..." name="..." aoM="And|Or"&gt; holding, in order, its
    /// conditions: "Attr" elements (WebAttribute), nested "Rule" elements (groups) and "Embedded"
    /// elements (EmbeddedWebDecision: op="RuleIsPassed|RuleIsNotPassed" around one rule); beside
    /// them the "Cal" elements (CALDetails) and "ModelDetails" elements (ModelDetails) whose data
    /// the conditions read. "And" (the default) passes when every condition passes, "Or" when
    /// any does; a rule with no conditions passes.
    /// </summary>
    public class WebDecision
    {
        public WebDecision(XElement elemDecision)
        {
            // A missing id leaves ID null, which turns off the per-request result reuse in
            // IsPassedAsync.
            ID = elemDecision.Attribute("id")?.Value;
            Name = elemDecision.Attribute("name")?.Value;
            // Any aoM other than "Or" in any case, including a missing one, gives And mode.
            IsOrMode = string.Equals(elemDecision.Attribute("aoM")?.Value, "Or", StringComparison.InvariantCultureIgnoreCase);

            // Child elements with other names are ignored. Each Attr, Rule and Embedded child is
            // recorded twice, in its typed list and in Items, so both the evaluation order and the
            // requirement walks see it.
            foreach (XElement elemItem in elemDecision.Elements())
            {
                switch (elemItem.Name.LocalName)
                {
                    case "Attr":
                        var attribute = new WebAttribute(elemItem);
                        Attributes.Add(attribute);
                        Items.Add(attribute);
                        break;
                    case "Rule":
                        // Nested rules are parsed by this same constructor, so a group can hold
                        // its own Cal and ModelDetails children, which AddDataFetchRequirements
                        // reaches through Groups.
                        var group = new WebDecision(elemItem);
                        Groups.Add(group);
                        Items.Add(group);
                        break;
                    case "Embedded":
                        var embedded = new EmbeddedWebDecision(elemItem);
                        EmbeddedDecisions.Add(embedded);
                        Items.Add(embedded);
                        break;
                    case "Cal":
                        // Created only when a Cal child exists, so CALDetails stays null for a
                        // rule without one and readers use ?? [].
                        CALDetails ??= [];
                        var cal = new CALDetails(elemItem);
                        // A second Cal with the same DatabaseLookupID is dropped; the first one in
                        // document order is kept.
                        if (!CALDetails.Any(c => c.DatabaseLookupID == cal.DatabaseLookupID))
                        {
                            CALDetails.Add(cal);
                        }
                        break;
                    case "ModelDetails":
                        DecisionModelDetails ??= [];
                        // Each model is given this rule as its owner.
                        DecisionModelDetails.Add(new ModelDetails(this, elemItem));
                        break;
                }
            }
        }

        #region Properties

        public string? ID { get; set; }

        public string? Name { get; set; }

        public string? DecisionType { get; set; }

        /// <summary>
        /// True only for aoM="Or"; it selects the start value and the short-circuit test in both
        /// evaluation methods.
        /// </summary>
        public bool IsOrMode { get; set; }

        public List<WebAttribute> Attributes { get; set; } = [];

        public List<WebDecision> Groups { get; set; } = [];

        public List<EmbeddedWebDecision> EmbeddedDecisions { get; set; } = [];

        /// <summary>
        /// Null when the element had no Cal child.
        /// </summary>
        public List<CALDetails>? CALDetails { get; set; }

        public List<ModelDetails>? DecisionModelDetails { get; set; }

        /// <summary>
        /// The conditions in document order: WebAttribute, WebDecision or EmbeddedWebDecision.
        /// </summary>
        private List<object> Items { get; } = [];

        #endregion

        #region Evaluation

        /// <summary>
        /// Evaluates the rule for the visitor. A rule with an ID is evaluated once per request:
        /// its result is kept in embeddedDecisions under the ID and reused. A transaction-aware
        /// cached table (a "Cal" with trAware) is tested row value by row value: the rule passes
        /// when one transaction passes every condition together.
        /// </summary>
        public async Task<bool> IsPassedAsync(WebVisitor visitor, WebEventsWrapper? events, Dictionary<string, double>? scorecardResults, DateTime currentUserTime, Dictionary<string, bool>? embeddedDecisions)
        {
            // Reuse applies only when both an ID and the dictionary exist; with a null dictionary
            // nothing is cached and a rule reached twice is evaluated twice.
            if (!string.IsNullOrWhiteSpace(ID) && embeddedDecisions != null && embeddedDecisions.TryGetValue(ID, out bool known))
            {
                return known;
            }

            bool result;
            // Only the first Cal that is both transaction-aware and a cached table switches the
            // rule to per-transaction evaluation. Its row is looked up among the rows already
            // loaded on the events wrapper, and when there is no such row the rule falls back to
            // the normal path below.
            CALDetails? transactional = CALDetails?.FirstOrDefault(c => c.IsTransactionAware && c.IsDatabaseCacheTable);
            CacheTableRow? row = transactional == null ? null : events?.DecisionRows?.FirstOrDefault(r => r.TableID == transactional.DatabaseLookupID);
            if (row != null)
            {
                result = false;
                // The transaction count is the longest column of the row. With columns holding 3
                // and 2 values the loop tries i = 0, 1 and 2, and at i = 2 the shorter column
                // reads as no value. A row with no columns gives 0, and the rule fails.
                int count = row.DatabaseValues.Select(v => v.AttributeValues?.Count ?? 0).DefaultIfEmpty(0).Max();
                // Stops at the first transaction that passes every condition; groups and embedded
                // rules on this path neither use nor fill embeddedDecisions.
                for (int i = 0; i < count && !result; i++)
                {
                    result = EvaluateNestedTransationalDatabaseDecisionRule(visitor, events, scorecardResults, currentUserTime, row, i);
                }
            }
            else
            {
                // And starts true and Or starts false, and the result stays there when Items is
                // empty, so an empty And rule passes and an empty Or rule does not.
                result = !IsOrMode;
                foreach (object item in Items)
                {
                    // Items run one at a time in document order and evaluation stops at the first
                    // deciding item. Later conditions, including their service calls, are skipped,
                    // and no results are stored for rule IDs below them. An embedded rule always
                    // receives a dictionary; when the caller passed none, a new one is used for
                    // that call only and its entries are lost afterwards.
                    bool passed = item switch
                    {
                        WebAttribute attribute => await IsAttributePassedAsync(attribute, visitor, events, scorecardResults, currentUserTime).ConfigureAwait(false),
                        WebDecision group => await group.IsPassedAsync(visitor, events, scorecardResults, currentUserTime, embeddedDecisions).ConfigureAwait(false),
                        EmbeddedWebDecision embedded => await embedded.IsPassedAsync(visitor, events, scorecardResults, currentUserTime, embeddedDecisions ?? []).ConfigureAwait(false),
                        _ => false
                    };
                    if (IsOrMode && passed)
                    {
                        result = true;
                        break;
                    }
                    if (!IsOrMode && !passed)
                    {
                        result = false;
                        break;
                    }
                }
            }

            // Stores the result from either path, so a later rule with the same ID anywhere in the
            // request gets this value without evaluating its own conditions.
            if (!string.IsNullOrWhiteSpace(ID) && embeddedDecisions != null)
            {
                embeddedDecisions[ID] = result;
            }
            return result;
        }

        /// <summary>
        /// Evaluates the rule against transaction i of a cached table row: a condition on a column
        /// of the row reads the row's i-th value; other conditions read the visitor as usual
        /// (conditions that need a service, such as weather or drive time, do not pass here).
        /// </summary>
        public bool EvaluateNestedTransationalDatabaseDecisionRule(WebVisitor visitor, WebEventsWrapper? eventsWrapper, Dictionary<string, double>? scorecardResults, DateTime? currentUserTime, CacheTableRow cacheTableRow, int i)
        {
            // A null time means the server's current local time.
            DateTime now = currentUserTime ?? DateTime.Now;
            bool result = !IsOrMode;
            foreach (object item in Items)
            {
                bool passed;
                switch (item)
                {
                    case WebAttribute attribute:
                        // A condition whose Parameter names a column of this row reads that
                        // column; its CalID is not checked here.
                        DatabaseValue? column = cacheTableRow.GetDatabaseValue(attribute.Parameter);
                        if (column != null)
                        {
                            // An index i beyond the column's values gives an empty list, so Exists
                            // fails while NotExists and the negative operators pass for that
                            // transaction.
                            List<string?> value = column.AttributeValues != null && column.AttributeValues.Count > i ? [column.AttributeValues[i]] : [];
                            passed = attribute.EvaluateValues(attribute.ApplyJSONPath(value), visitor, scorecardResults, now);
                        }
                        else
                        {
                            // GetSynchronousValues returns null for Geofence, Weather, DriveTime,
                            // EventState and Goal conditions, and those count as not passed. Any
                            // exception here is not caught and leaves through IsPassedAsync.
                            List<string?>? values = GetSynchronousValues(attribute, visitor, eventsWrapper, scorecardResults, now);
                            passed = values != null && attribute.EvaluateValues(values, visitor, scorecardResults, now);
                        }
                        break;
                    case WebDecision group:
                        // Nested groups and embedded rules are tested against the same transaction
                        // i, so table conditions in every group must all hold for one transaction.
                        passed = group.EvaluateNestedTransationalDatabaseDecisionRule(visitor, eventsWrapper, scorecardResults, currentUserTime, cacheTableRow, i);
                        break;
                    case EmbeddedWebDecision embedded:
                        passed = embedded.EvaluateNestedTransationalDatabaseDecisionRule(visitor, eventsWrapper, scorecardResults, currentUserTime, cacheTableRow, i);
                        break;
                    default:
                        passed = false;
                        break;
                }
                if (IsOrMode && passed)
                {
                    return true;
                }
                if (!IsOrMode && !passed)
                {
                    return false;
                }
            }
            // Reached only when no item decided early: true for And, false for Or.
            return result;
        }

        private async Task<bool> IsAttributePassedAsync(WebAttribute attribute, WebVisitor visitor, WebEventsWrapper? events, Dictionary<string, double>? scorecardResults, DateTime currentUserTime)
        {
            try
            {
                // Kinds that need the visitor's location or loaded events are handled here; every
                // other kind falls through to the synchronous values below.
                switch (attribute.ItemType)
                {
                    case "Geofence":
                        // Without a known current location, geofence, weather and drive time
                        // conditions fail whatever their operator.
                        return visitor.CurrentLocation != null && await visitor.CurrentLocation.IsInGeofenceAsync(attribute).ConfigureAwait(false);
                    case "Weather":
                        // Index 0 is the current weather; the two forecast parameters select
                        // forecast 1 or 2.
                        int forecastIndex = attribute.ParameterID switch
                        {
                            DecisionParameters.Web_Weather_Forecast1 => 1,
                            DecisionParameters.Web_Weather_Forecast2 => 2,
                            _ => 0
                        };
                        return visitor.CurrentLocation != null && await visitor.CurrentLocation.ValidateWeatherDecisionAsync(visitor, forecastIndex, attribute, scorecardResults).ConfigureAwait(false);
                    case "DriveTime":
                        if (visitor.CurrentLocation == null || string.IsNullOrWhiteSpace(attribute.Location))
                        {
                            return false;
                        }
                        // Unit names are matched ignoring case. "Miles" and "Kilometers" pick
                        // those distances, and any other unit, including the default "Minutes",
                        // reads the Minutes value.
                        string unit = attribute.Unit ?? "Minutes";
                        GeoDistances? distances = await visitor.CurrentLocation.GetDistancesAsync(attribute.Location, unit).ConfigureAwait(false);
                        int? distance = distances == null ? null :
                            unit.Equals("Miles", StringComparison.InvariantCultureIgnoreCase) ? distances.Miles :
                            unit.Equals("Kilometers", StringComparison.InvariantCultureIgnoreCase) ? distances.Kilometers : distances.Minutes;
                        // A null distance reaches EvaluateAttribute as no value, so Exists fails
                        // while NotExists and the negative operators pass.
                        return attribute.EvaluateAttribute(distance, visitor, scorecardResults, currentUserTime);
                    case "EventState":
                    case "Goal":
                        return await IsEventStatePassedAsync(attribute, events, currentUserTime).ConfigureAwait(false);
                }

                List<string?>? values = GetSynchronousValues(attribute, visitor, events, scorecardResults, currentUserTime);
                return values != null && attribute.EvaluateValues(values, visitor, scorecardResults, currentUserTime);
            }
            catch (Exception ex)
            {
                // a condition that cannot be evaluated does not pass
                TraceLogHelper.SendTraceError(ex, $"Evaluating condition '{attribute.Parameter}' of rule '{Name}'");
                // Negative operators fail here too, because the result is false rather than the
                // operator's answer on an empty list.
                return false;
            }
        }

        /// <summary>
        /// Event and goal conditions: Parameter is the event (goal) name, the operator one of
        /// HappenedAnytime, NotHappenedAnytime, InTheLastNHours, NotInTheLastNHours (Value hours)
        /// and Latest (the most recent event's detail equals Value).
        /// </summary>
        private static async Task<bool> IsEventStatePassedAsync(WebAttribute attribute, WebEventsWrapper? events, DateTime currentUserTime)
        {
            // Events are loaded only when an event or goal condition is reached, through one
            // LoadEventsAsync call per such condition; without a wrapper both lists are empty.
            WebEvents? visitorEvents = events == null ? null : await events.LoadEventsAsync().ConfigureAwait(false);
            // Names match ignoring case. Goals carry no detail, so Latest on a goal matches only a
            // null Value.
            List<(DateTime Date, string? Detail)> occurrences = attribute.ItemType == "Goal"
                ? (visitorEvents?.Goals ?? []).Where(g => string.Equals(g.Name, attribute.Parameter, StringComparison.InvariantCultureIgnoreCase)).Select(g => (g.DateAttained, (string?)null)).ToList()
                : (visitorEvents?.Events ?? []).Where(e => string.Equals(e.Name, attribute.Parameter, StringComparison.InvariantCultureIgnoreCase)).Select(e => (e.Date, (string?)e.Detail)).ToList();

            // An unparsable or missing Value leaves hours at 0, so since is now and
            // InTheLastNHours matches only occurrences dated from this instant on. With Value
            // "24", since is 24 hours back.
            double.TryParse(attribute.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double hours);
            // Measured from the server's local clock, not from currentUserTime.
            DateTime since = DateTime.Now.AddHours(-hours);
            return attribute.Operator switch
            {
                "HappenedAnytime" => occurrences.Any(),
                "NotHappenedAnytime" => !occurrences.Any(),
                "InTheLastNHours" => occurrences.Any(o => o.Date >= since),
                "NotInTheLastNHours" => !occurrences.Any(o => o.Date >= since),
                "Latest" => occurrences.Any() && string.Equals(occurrences.OrderByDescending(o => o.Date).First().Detail, attribute.Value, StringComparison.InvariantCultureIgnoreCase),
                _ => false
            };
        }

        /// <summary>
        /// The visitor's values for a condition, or null when the condition cannot be evaluated
        /// without a service call. Built-in parameters (date and time from the visitor's current
        /// time, location) come first, then scores, page visits and selection rule results, then
        /// the cached table row of the condition's CAL, the visitor's parameters (by ID, then by
        /// name) and the visitor's database values; a JSON path is then applied.
        /// </summary>
        private List<string?>? GetSynchronousValues(WebAttribute attribute, WebVisitor visitor, WebEventsWrapper? events, Dictionary<string, double>? scorecardResults, DateTime currentUserTime)
        {
            // Built-in parameters are chosen by ParameterID alone, before the item type is looked
            // at.
            switch (attribute.ParameterID)
            {
                case DecisionParameters.Web_Datetime_DayPeriod:
                    int hour = currentUserTime.Hour;
                    // Hours 5 to 11 give Morning, 12 to 16 Afternoon, 17 to 20 Evening and the
                    // rest Night. For example, 21:30 and 04:59 both give Night.
                    return [hour >= 5 && hour < 12 ? "Morning" : hour >= 12 && hour < 17 ? "Afternoon" : hour >= 17 && hour < 21 ? "Evening" : "Night"];
                case DecisionParameters.Web_Datetime_TimeOfDay:
                    // Zero-padded 24-hour text such as "09:05", which a String condition compares
                    // as text.
                    return [currentUserTime.ToString("HH:mm", CultureInfo.InvariantCulture)];
                case DecisionParameters.Web_Datetime_DayOfWeek:
                    // The enum name in English, such as "Monday", whatever the culture.
                    return [currentUserTime.DayOfWeek.ToString()];
                case DecisionParameters.Web_Datetime_CurrentDate:
                    // Midnight of the visitor's date in round-trip "o" format, which a Date
                    // condition parses back.
                    return [WebAttribute.ToInvariantString(currentUserTime.Date)];
                case DecisionParameters.Web_Datetime_DayOfMonth:
                    return [currentUserTime.Day.ToString(CultureInfo.InvariantCulture)];
                case DecisionParameters.Web_Datetime_Month:
                    return [currentUserTime.Month.ToString(CultureInfo.InvariantCulture)];
                case DecisionParameters.Web_Geolocation_CountryName:
                    // An unknown location gives a null entry, which EvaluateValues drops, so
                    // Exists fails.
                    return [visitor.CurrentLocation?.Country];
                case DecisionParameters.Web_Geolocation_CountryCode:
                    return [visitor.CurrentLocation?.CountryCode];
                case DecisionParameters.Web_Geolocation_Locality:
                    return [visitor.CurrentLocation?.Locality];
            }

            switch (attribute.ItemType)
            {
                case "Score":
                    // The scorecard is named by ParameterID, else Parameter. Scores computed in
                    // this request win over scores stored on the visitor, and when neither has it
                    // the list is empty.
                    string scorecardID = attribute.ParameterID ?? attribute.Parameter ?? string.Empty;
                    if (scorecardResults != null && scorecardResults.TryGetValue(scorecardID, out double score))
                    {
                        return [WebAttribute.ToInvariantString(score)];
                    }
                    ScorecardScore? stored = visitor.Scores?.FirstOrDefault(s => s.PublishID == scorecardID);
                    return stored == null ? [] : [WebAttribute.ToInvariantString(stored.Score)];
                case "PageHits":
                    // Visits are summed over every history page with that name, ignoring case.
                    // With no history or no match the value is "0", so a condition such as
                    // IsLessThan 1 can pass.
                    int visits = visitor.History?.Pages?.Where(p => string.Equals(p.PageName, attribute.Parameter, StringComparison.InvariantCultureIgnoreCase)).Sum(p => p.NumberOfVisits) ?? 0;
                    return [visits.ToString(CultureInfo.InvariantCulture)];
                case "SelectionRule":
                    // An unparsable rule ID, or a rule with no stored result, gives no value;
                    // IsSelectionRuleDecisionRequired reports such a rule as still required.
                    if (!Guid.TryParse(attribute.ParameterID, out Guid ruleID))
                    {
                        return [];
                    }
                    VisitorSelectionRuleResult? ruleResult = visitor.History?.SelectionRuleResults?.FirstOrDefault(r => r.RuleID == ruleID);
                    if (ruleResult == null)
                    {
                        return [];
                    }
                    // RuleIsPassed / RuleIsNotPassed read as a test of the stored result
                    bool expected = attribute.Operator != "RuleIsNotPassed";
                    return [ruleResult.Result == expected ? "true" : "false"];
                case "DriveTime":
                case "Geofence":
                case "Weather":
                case "EventState":
                case "Goal":
                    // Null, not an empty list, tells callers the condition needs the async path
                    // and does not pass synchronously.
                    return null;
            }

            List<string?> values = [];
            // Sources are tried in order, each only when the ones before gave nothing: the loaded
            // CAL row, then the visitor's parameter, then the visitor's database value. A source
            // counts as found even if its entries are null or empty, which EvaluateValues drops
            // later, so such entries still block the later sources.
            if (attribute.CalID.HasValue)
            {
                DatabaseValue? rowValue = events?.DecisionRows?.FirstOrDefault(r => r.TableID == attribute.CalID.Value)?.GetDatabaseValue(attribute.Parameter);
                if (rowValue?.AttributeValues != null)
                {
                    values.AddRange(rowValue.AttributeValues);
                }
            }
            if (!values.Any())
            {
                // Looks up by ParameterID first, and by name only when there is no ID or no
                // parameter with it.
                WebParameter? parameter = (string.IsNullOrWhiteSpace(attribute.ParameterID) ? null : visitor.GetParameterOnID(attribute.ParameterID))
                    ?? visitor.GetParameterOnName(attribute.Parameter);
                if (parameter != null)
                {
                    if (parameter.IsCollection)
                    {
                        values.AddRange(parameter.ValueCollection ?? []);
                    }
                    else if (parameter.Value != null)
                    {
                        // A JSON parameter is given as compact JSON text so that a JSON path can
                        // be applied to it below.
                        values.Add(WebAttribute.ToInvariantString(parameter.IsJSON ? parameter.ValueJSON?.ToString(Newtonsoft.Json.Formatting.None) : parameter.Value));
                    }
                }
            }
            if (!values.Any())
            {
                DatabaseValue? databaseValue = visitor.GetDatabaseValue(attribute.Parameter);
                if (databaseValue?.AttributeValues != null)
                {
                    values.AddRange(databaseValue.AttributeValues);
                }
            }
            // The JSON path runs on whichever source supplied the values; with no path they are
            // returned unchanged.
            return attribute.ApplyJSONPath(values);
        }

        #endregion

        #region Data requirements

        /// <summary>
        /// The CAL lookups and models that must be fetched before the rule (with its groups,
        /// embedded rules and the rules of the scorecards that it reads) can be evaluated. A cached
        /// table or always-refreshed CAL is always fetched; any other CAL when one of its
        /// conditions (ValueLifetime above 0) has no database value on the visitor or one older
        /// than ValueLifetime days. A CAL whose lookup key has no value on the visitor is skipped.
        /// A recommender model is fetched when its results ("FF" parameter) are missing or older
        /// than NoMinsCacheRecommendResults minutes; other models always.
        /// </summary>
        public DataFetchRequirements GetDataFetchRequirements(WebVisitor visitor, List<DecisionScorecard>? scorecards)
        {
            // Each call starts with an empty result and an empty visited set, so nothing carries
            // over between calls.
            var requirements = new DataFetchRequirements();
            AddDataFetchRequirements(visitor, scorecards, requirements, []);
            return requirements;
        }

        private void AddDataFetchRequirements(WebVisitor visitor, List<DecisionScorecard>? scorecards, DataFetchRequirements requirements, HashSet<WebDecision> visited)
        {
            // Visited holds rule instances by reference, so a rule reached again through another
            // group or a scorecard is skipped. This also stops endless recursion when scorecard
            // rules lead back to a rule already walked.
            if (!visited.Add(this))
            {
                return;
            }

            // Only this rule's own conditions are checked against its CALs; conditions in groups
            // are checked when those groups are visited with their own Cal lists.
            List<WebAttribute> calAttributes = Attributes.Where(a => a.ValueLifetime > 0).ToList();
            foreach (CALDetails cal in CALDetails ?? [])
            {
                // A CAL already required by an earlier rule in the walk is not checked again. One
                // found not required here can still be added later when another rule holds it.
                if (requirements.CALLookups.Any(c => c.LookupID == cal.DatabaseLookupID))
                {
                    continue;
                }
                // Without a lookup key value the CAL is not fetched, so its conditions see only
                // the values the visitor already has.
                string? lookupValue = visitor.GetValueOrKey(cal.DatabaseLookupFieldName);
                if (string.IsNullOrWhiteSpace(lookupValue))
                {
                    TraceLogHelper.SendTraceInformation($"No lookup key '{cal.DatabaseLookupFieldName}' found for CAL {cal.DatabaseLookupID}", LogLevel.Information);
                    continue;
                }
                // A condition with no CalID counts against every CAL of this rule. For example,
                // with ValueLifetime 1.5, a value updated 2 days ago gives 2 > 1.5 and the CAL is
                // fetched; a value updated 1 day ago does not trigger a fetch.
                bool required = cal.IsDatabaseCacheTable || cal.IsAlwaysRefreshFromDB ||
                    calAttributes.Where(a => a.CalID == null || a.CalID == cal.DatabaseLookupID).Any(a =>
                    {
                        DatabaseValue? value = visitor.GetDatabaseValue(a.Parameter);
                        return value == null || DateTime.Now.Subtract(value.UpdatedDate).TotalDays > a.ValueLifetime;
                    });
                if (required)
                {
                    requirements.CALLookups.Add(new DatabaseCacheLookup
                    {
                        LookupID = cal.DatabaseLookupID,
                        LookupValue = lookupValue,
                        IsCachedTable = cal.IsDatabaseCacheTable,
                        IsAlwaysRefreshFromDB = cal.IsAlwaysRefreshFromDB,
                        IsSmartRule = cal.IsSmartRule
                    });
                }
            }

            // Missing configuration gives 0, which turns off the cache check so that every
            // recommender model is fetched.
            double cacheMinutes = WebConfigurationHelper.Configuration?.AppSettings?.NoMinsCacheRecommendResults ?? 0;
            foreach (ModelDetails model in DecisionModelDetails ?? [])
            {
                // Models without an ID are skipped, and each model ID is added only once for the
                // whole walk.
                if (string.IsNullOrWhiteSpace(model.ModelID) || requirements.DecisionModelDetails.Any(m => m.ModelID == model.ModelID))
                {
                    continue;
                }
                bool required = true;
                if (model.ModelType == "Recommender" && cacheMinutes > 0 && model.ModelFileID?.Length >= 2)
                {
                    // The results parameter ID replaces the last two characters of ModelFileID
                    // with "FF", so "abc12" gives "abcFF".
                    WebParameter? results = visitor.GetParameterOnID(model.ModelFileID[..^2] + "FF");
                    // With 30 cache minutes, results updated 45 minutes ago are older than the
                    // cutoff and the model is fetched; results updated 10 minutes ago are reused.
                    required = results == null || results.Updated < DateTime.Now.AddMinutes(-cacheMinutes);
                }
                if (required)
                {
                    requirements.DecisionModelDetails.Add(model);
                }
            }

            foreach (WebDecision group in Groups)
            {
                group.AddDataFetchRequirements(visitor, scorecards, requirements, visited);
            }
            foreach (EmbeddedWebDecision embedded in EmbeddedDecisions.Where(e => e.EmbeddedDecision != null))
            {
                embedded.EmbeddedDecision.AddDataFetchRequirements(visitor, scorecards, requirements, visited);
            }
            // Rules inside the scorecards this rule reads are walked too, so the data their scores
            // need is collected in the same pass.
            foreach (DecisionScorecard scorecard in GetReadScorecards(scorecards))
            {
                foreach (RuleWeight weight in scorecard.Weights.Where(w => w.Decision != null))
                {
                    weight.Decision.AddDataFetchRequirements(visitor, scorecards, requirements, visited);
                }
            }
        }

        /// <summary>
        /// Adds to the selection rule definition every selection rule that the rule (its groups,
        /// embedded rules and the rules of the scorecards it reads) tests and that has no result
        /// on the visitor yet, with the key fields that the database needs to run it (each key's
        /// value read from the visitor). Returns true when anything was added.
        /// </summary>
        public bool IsSelectionRuleDecisionRequired(WebVisitor visitor, DecisionSelectionRuleDefiniton selectionRuleManager, List<DecisionScorecard>? scorecards)
        {
            // Starts a fresh visited set. The definition passed in collects across calls, so IDs
            // and keys already in it are not added again.
            return AddSelectionRuleRequirements(visitor, selectionRuleManager, scorecards, []);
        }

        private bool AddSelectionRuleRequirements(WebVisitor visitor, DecisionSelectionRuleDefiniton selectionRuleManager, List<DecisionScorecard>? scorecards, HashSet<WebDecision> visited)
        {
            // A revisited rule adds nothing and reports false.
            if (!visited.Add(this))
            {
                return false;
            }
            bool added = false;
            foreach (WebAttribute attribute in Attributes.Where(a => a.ItemType == "SelectionRule"))
            {
                // A rule that cannot be named by a GUID, or whose result the visitor already has,
                // needs no run.
                if (!Guid.TryParse(attribute.ParameterID, out Guid ruleID) ||
                    visitor.History?.SelectionRuleResults?.Any(r => r.RuleID == ruleID) == true)
                {
                    continue;
                }
                // Added becomes true only for a new rule ID; key fields alone do not set it.
                if (!selectionRuleManager.SelectionRuleIDs.Contains(ruleID))
                {
                    selectionRuleManager.SelectionRuleIDs.Add(ruleID);
                    added = true;
                }
                // Key fields are added even when the rule ID was listed earlier. A name already
                // present, ignoring case, keeps its first value.
                foreach (string keyName in attribute.KeyFieldNames)
                {
                    if (!selectionRuleManager.KeyFieldNames.Any(k => string.Equals(k.KeyName, keyName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        selectionRuleManager.KeyFieldNames.Add(new ResolutionKey { KeyName = keyName, KeyValue = visitor.GetValueOrKey(keyName) });
                    }
                }
            }

            foreach (WebDecision group in Groups)
            {
                // The |= operator evaluates its right side every time, so every branch is walked
                // and collects its requirements even after something was added.
                added |= group.AddSelectionRuleRequirements(visitor, selectionRuleManager, scorecards, visited);
            }
            foreach (EmbeddedWebDecision embedded in EmbeddedDecisions.Where(e => e.EmbeddedDecision != null))
            {
                added |= embedded.EmbeddedDecision.AddSelectionRuleRequirements(visitor, selectionRuleManager, scorecards, visited);
            }
            foreach (DecisionScorecard scorecard in GetReadScorecards(scorecards))
            {
                foreach (RuleWeight weight in scorecard.Weights.Where(w => w.Decision != null))
                {
                    added |= weight.Decision.AddSelectionRuleRequirements(visitor, selectionRuleManager, scorecards, visited);
                }
            }
            return added;
        }

        private IEnumerable<DecisionScorecard> GetReadScorecards(List<DecisionScorecard>? scorecards)
        {
            if (scorecards == null)
            {
                return [];
            }
            // Scorecards are read through Score conditions (ParameterID, else Parameter) and
            // through any condition's CompareScorecard; blank IDs are dropped.
            var ids = Attributes.Where(a => a.ItemType == "Score").Select(a => a.ParameterID ?? a.Parameter)
                .Concat(Attributes.Select(a => a.CompareScorecard)).Where(id => !string.IsNullOrWhiteSpace(id)).ToHashSet();
            // IDs must match PublishID exactly, including case, and the scorecards come back in
            // the order of the list.
            return scorecards.Where(s => s.PublishID != null && ids.Contains(s.PublishID));
        }

        #endregion
    }
}
