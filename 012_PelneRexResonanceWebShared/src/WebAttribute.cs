using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Decisions;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// One condition of a realtime decision rule (an "Attr" element of a WebDecision). It names the
    /// visitor value to test (Parameter, ParameterID), what kind of value it is (ItemType), the
    /// operator and the value to compare with. Element layout:
    /// &lt;Attr pID="..." p="name" t="String" op="IsEqualTo" v="value" vt="days" cal="guid"
    /// jp="$.json.path" dt="RelativeDate" cmpP="parameter" cmpS="scorecard id" unit="Miles"
    /// loc="search"&gt; with optional &lt;V&gt;list value&lt;/V&gt; children (IsInList), &lt;Key n="field"/&gt;
    /// children (selection rule keys) and a &lt;Geofence&gt;&lt;Point lat="" lon=""/&gt;&lt;/Geofence&gt;
    /// child (ExtraDetails).
    /// </summary>
    public class WebAttribute
    {
        public WebAttribute()
        {
        }

        public WebAttribute(XElement elemAttribute)
        {
            ParameterID = elemAttribute.Attribute("pID")?.Value;
            Parameter = elemAttribute.Attribute("p")?.Value;
            ItemType = elemAttribute.Attribute("t")?.Value ?? "String";
            Operator = elemAttribute.Attribute("op")?.Value ?? "IsEqualTo";
            Value = elemAttribute.Attribute("v")?.Value;
            JSONPath = elemAttribute.Attribute("jp")?.Value;
            DateType = elemAttribute.Attribute("dt")?.Value;
            CompareParameter = elemAttribute.Attribute("cmpP")?.Value;
            CompareScorecard = elemAttribute.Attribute("cmpS")?.Value;
            Unit = elemAttribute.Attribute("unit")?.Value;
            Location = elemAttribute.Attribute("loc")?.Value;
            if (double.TryParse(elemAttribute.Attribute("vt")?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double lifetime))
            {
                ValueLifetime = lifetime;
            }
            if (Guid.TryParse(elemAttribute.Attribute("cal")?.Value, out Guid calID))
            {
                CalID = calID;
            }
            Values = elemAttribute.Elements("V").Select(v => v.Value).ToList();
            KeyFieldNames = elemAttribute.Elements("Key").Select(k => k.Attribute("n")?.Value).Where(k => !string.IsNullOrWhiteSpace(k)).ToList();
            ExtraDetails = elemAttribute.Element("Geofence");
        }

        #region Properties

        public string? ParameterID { get; set; }

        public string? Parameter { get; set; }

        /// <summary>
        /// String, Numeric, Date, Boolean, Score, PageHits, Goal, EventState, DriveTime, Geofence,
        /// Weather, SelectionRule (the decision designer's attribute kinds).
        /// </summary>
        public string ItemType { get; set; } = "String";

        public string Operator { get; set; } = "IsEqualTo";

        public string? Value { get; set; }

        /// <summary>
        /// Days a database (CAL) value stays fresh; above 0 marks the attribute as read from a CAL.
        /// </summary>
        public double ValueLifetime { get; set; }

        public Guid? CalID { get; set; }

        public string? JSONPath { get; set; }

        public string? DateType { get; set; }

        public string? CompareParameter { get; set; }

        public string? CompareScorecard { get; set; }

        public string? Unit { get; set; }

        public string? Location { get; set; }

        public List<string> Values { get; set; } = [];

        public List<string> KeyFieldNames { get; set; } = [];

        public XElement? ExtraDetails { get; set; }

        #endregion

        #region Evaluation

        /// <summary>
        /// Compares one value with the attribute's value under its operator. Strings are compared
        /// ignoring case; numbers and dates by value. The comparison value is the attribute's
        /// Value unless CompareParameter (a visitor value) or CompareScorecard (a scorecard result)
        /// names another.
        /// </summary>
        public bool EvaluateAttribute(object? value, WebVisitor? visitor, Dictionary<string, double>? scorecardResults, DateTime? currentUserTime = null)
        {
            List<string?> values = value switch
            {
                null => [],
                IEnumerable<string> list when value is not string => list.Cast<string?>().ToList(),
                _ => [ToInvariantString(value)]
            };
            return EvaluateValues(values, visitor, scorecardResults, currentUserTime ?? DateTime.Now);
        }

        /// <summary>
        /// Several values (a collection parameter or database attribute) pass a positive operator
        /// when any of them does; a negative operator (IsNotEqualTo, DoesNotContain, IsNotInList,
        /// NotExists) passes only when none of them matches.
        /// </summary>
        internal bool EvaluateValues(List<string?> values, WebVisitor? visitor, Dictionary<string, double>? scorecardResults, DateTime currentUserTime)
        {
            values = values.Where(v => !string.IsNullOrEmpty(v)).ToList();
            switch (Operator)
            {
                case "Exists":
                    return values.Any();
                case "NotExists":
                    return !values.Any();
                case "IsNotEqualTo":
                    return !values.Any(v => Compare(v!, "IsEqualTo", visitor, scorecardResults, currentUserTime));
                case "DoesNotContain":
                    return !values.Any(v => Compare(v!, "Contains", visitor, scorecardResults, currentUserTime));
                case "DoesNotStartWith":
                    return !values.Any(v => Compare(v!, "StartsWith", visitor, scorecardResults, currentUserTime));
                case "DoesNotEndWith":
                    return !values.Any(v => Compare(v!, "EndsWith", visitor, scorecardResults, currentUserTime));
                case "IsNotInList":
                    return !values.Any(v => Compare(v!, "IsInList", visitor, scorecardResults, currentUserTime));
                default:
                    return values.Any(v => Compare(v!, Operator, visitor, scorecardResults, currentUserTime));
            }
        }

        private bool Compare(string actual, string op, WebVisitor? visitor, Dictionary<string, double>? scorecardResults, DateTime currentUserTime)
        {
            string? expected = GetComparisonValue(visitor, scorecardResults);
            if (op == "IsInList")
            {
                List<string?> list = Values.Any() ? Values.Cast<string?>().ToList() : [expected];
                return list.Any(item => item != null && CompareTo(actual, item, currentUserTime) == 0);
            }
            if (op == "PresetTimespan")
            {
                if (!TryParseDate(actual, out DateTime date) || !Enum.TryParse(expected, true, out PresetTimespan timespan))
                {
                    return false;
                }
                PresetTimespanRange range = RelativeDateHelper.GetPresetDateRange(timespan, currentUserTime.Date);
                return date >= range.StartDate && date < range.EndDate;
            }
            if (op == "InTheFuture")
            {
                // later than the visitor's current time; the rule carries no value
                return TryParseDate(actual, out DateTime date) && date > currentUserTime;
            }
            if (op == "IsWithinPeriod")
            {
                // within the last N days of the visitor's current time
                return TryParseDate(actual, out DateTime date) && TryParseNumber(expected, out double days) &&
                    date <= currentUserTime && date >= currentUserTime.AddDays(-days);
            }
            if (expected == null)
            {
                return false;
            }
            if (op == "Contains")
            {
                return actual.Contains(expected, StringComparison.InvariantCultureIgnoreCase);
            }
            if (op == "StartsWith")
            {
                return actual.StartsWith(expected, StringComparison.InvariantCultureIgnoreCase);
            }
            if (op == "EndsWith")
            {
                return actual.EndsWith(expected, StringComparison.InvariantCultureIgnoreCase);
            }
            int? cmp = CompareTo(actual, expected, currentUserTime);
            if (cmp == null)
            {
                return false;
            }
            return op switch
            {
                "IsEqualTo" or "RuleIsPassed" => cmp == 0,
                "IsGreaterThan" or "IsAfter" or "MoreThan" => cmp > 0,
                "IsGreaterThanOrEqualTo" or "MoreThanOrEqualTo" => cmp >= 0,
                "IsLessThan" or "IsBefore" or "LessThan" => cmp < 0,
                "IsLessThanOrEqualTo" or "LessThanOrEqualTo" => cmp <= 0,
                _ => false
            };
        }

        /// <summary>
        /// Compares by the attribute's kind: numbers and scores numerically, dates by day (a
        /// RelativeDate value is a number of days from the visitor's current date), booleans as
        /// true/false, anything else as text ignoring case. Null when the values do not parse.
        /// </summary>
        private int? CompareTo(string actual, string expected, DateTime currentUserTime)
        {
            switch (ItemType)
            {
                case "Numeric":
                case "Score":
                case "PageHits":
                case "DriveTime":
                case "ModelScore":
                    if (TryParseNumber(actual, out double a) && TryParseNumber(expected, out double e))
                    {
                        return a.CompareTo(e);
                    }
                    return null;
                case "Date":
                    if (!TryParseDate(actual, out DateTime actualDate))
                    {
                        return null;
                    }
                    DateTime expectedDate;
                    if (DateType == "RelativeDate")
                    {
                        if (!TryParseNumber(expected, out double days))
                        {
                            return null;
                        }
                        expectedDate = currentUserTime.Date.AddDays(days);
                    }
                    else if (!TryParseDate(expected, out expectedDate))
                    {
                        return null;
                    }
                    return actualDate.Date.CompareTo(expectedDate.Date);
                case "Boolean":
                    if (TryParseBool(actual, out bool ab) && TryParseBool(expected, out bool eb))
                    {
                        return ab == eb ? 0 : (ab ? 1 : -1);
                    }
                    return null;
                default:
                    return string.Compare(actual, expected, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        private string? GetComparisonValue(WebVisitor? visitor, Dictionary<string, double>? scorecardResults)
        {
            if (!string.IsNullOrWhiteSpace(CompareScorecard))
            {
                if (scorecardResults != null && scorecardResults.TryGetValue(CompareScorecard, out double score))
                {
                    return ToInvariantString(score);
                }
                ScorecardScore? stored = visitor?.Scores?.FirstOrDefault(s => s.PublishID == CompareScorecard);
                return stored == null ? null : ToInvariantString(stored.Score);
            }
            if (!string.IsNullOrWhiteSpace(CompareParameter))
            {
                string? fromVisitor = visitor?.GetValueFromParameterOrDB(CompareParameter);
                return string.IsNullOrEmpty(fromVisitor) ? null : fromVisitor;
            }
            return Value;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Applies the attribute's JSON path to a JSON text; several matches come back as one JSON
        /// array, a missing match or bad JSON as nothing.
        /// </summary>
        internal List<string?> ApplyJSONPath(List<string?> values)
        {
            if (string.IsNullOrWhiteSpace(JSONPath))
            {
                return values;
            }
            var results = new List<string?>();
            foreach (string? value in values.Where(v => !string.IsNullOrWhiteSpace(v)))
            {
                try
                {
                    List<JToken> tokens = JToken.Parse(value!).SelectTokens(JSONPath).ToList();
                    results.AddRange(tokens.Select(t => t.Type == JTokenType.String ? t.ToString() : t.ToString(Newtonsoft.Json.Formatting.None)));
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceInformation($"Unable to apply JSON path '{JSONPath}' to '{Parameter}': {ex.Message}", LogLevel.Warning);
                }
            }
            return results;
        }

        internal static string? ToInvariantString(object? value)
        {
            return value switch
            {
                null => null,
                DateTime date => date.ToString("o", CultureInfo.InvariantCulture),
                bool b => b ? "true" : "false",
                IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
                _ => value.ToString()
            };
        }

        private static bool TryParseNumber(string? text, out double number)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ||
                double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number);
        }

        private static bool TryParseDate(string? text, out DateTime date)
        {
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        private static bool TryParseBool(string? text, out bool result)
        {
            switch (text?.Trim().ToLowerInvariant())
            {
                case "true":
                case "1":
                case "yes":
                    result = true;
                    return true;
                case "false":
                case "0":
                case "no":
                    result = false;
                    return true;
                default:
                    result = false;
                    return false;
            }
        }

        #endregion
    }
}
