/*
 * Holds a visitor's cached state as serialized JSON strings and turns each one back into typed
 * objects on demand. Every getter takes the same path: blank input gives an empty result, and
 * input that starts with the four-character marker "*RP*" is deserialized without the marker and
 * with the flag argument true. Any other input is deserialized whole with false. Only GetProfile
 * lets deserialization errors reach the caller; the other three getters log them under the Shared
 * category and return empty values.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    using Newtonsoft.Json;
    using PelneRex.Resonance.Web.Shared.Logging;

    public class VisitorCacheObject
    {
        /// <summary>
        /// Stored alongside the payloads; none of the getters below reads it.
        /// </summary>
        public string? VisitorID { get; set; }

        public string? Profile { get; set; }

        public string? ParameterValues { get; set; }

        public string? DatabaseValues { get; set; }

        public string? History { get; set; }

        /// <summary>
        /// Returns null rather than an empty visitor when Profile is null, empty or whitespace, so
        /// callers must check the result.
        /// </summary>
        public WebVisitor GetProfile()
        {
            if (String.IsNullOrWhiteSpace(this.Profile))
            {
                return null!;
            }
            else
            {
                try
                {
                    // Substring(4) drops just the marker, so for "*RP*{...}" the deserializer
                    // receives "{...}".
                    if (this.Profile.StartsWith("*RP*"))
                    {
                        return SerializorHelper.Deserialize<WebVisitor>(this.Profile.Substring(4), true, SerializorMode.JSON);
                    }
                    else
                    {
                        return SerializorHelper.Deserialize<WebVisitor>(this.Profile, false, SerializorMode.JSON);
                    }
                }
                catch (Exception)
                {
                    // Rethrows with the original stack trace, so a malformed profile surfaces as
                    // an exception rather than null.
                    throw;
                }
            }
        }

        /// <summary>
        /// Blank input and failed deserialization both yield a new, empty WebVisitorHistory instead
        /// of an exception.
        /// </summary>
        public WebVisitorHistory GetHistory()
        {
            if (String.IsNullOrWhiteSpace(this.History))
            {
                return new WebVisitorHistory();
            }
            else
            {
                try
                {
                    if (this.History.StartsWith("*RP*"))
                    {
                        return SerializorHelper.Deserialize<WebVisitorHistory>(this.History.Substring(4), true, SerializorMode.JSON);
                    }
                    else
                    {
                        return SerializorHelper.Deserialize<WebVisitorHistory>(this.History, false, SerializorMode.JSON);
                    }
                }
                catch (Exception ex)
                {
                    // Logs the failure and falls back to an empty history, so one corrupt cached
                    // entry does not stop the caller.
                    TraceLogHelper.SendTraceError(
                        ex,
                        "Error deserializing visitor history from JSON",
                        category: RealtimeLogCategory.Shared);
                    return new WebVisitorHistory();
                }
            }
        }

        /// <summary>
        /// Unwraps the list from its WebDatabaseValues container; blank input, a missing list and
        /// any exception all give an empty list.
        /// </summary>
        public List<DatabaseValue> GetDatabaseValues()
        {
            if (String.IsNullOrWhiteSpace(this.DatabaseValues))
            {
                return [];
            }
            else
            {
                try
                {
                    WebDatabaseValues values = new WebDatabaseValues();
                    if (this.DatabaseValues.StartsWith("*RP*"))
                    {

                        values = SerializorHelper.Deserialize<WebDatabaseValues>(this.DatabaseValues.Substring(4), true, SerializorMode.JSON);
                    }
                    else
                    {
                        values = SerializorHelper.Deserialize<WebDatabaseValues>(this.DatabaseValues, false, SerializorMode.JSON);
                    }
                    // If deserialization returned null instead, reading the property throws and
                    // the catch below returns an empty list.
                    if (values.DatabaseValues == null)
                    {
                        return [];
                    }
                    return values.DatabaseValues;
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError(
                        ex,
                        "Error deserializing visitor database values from JSON",
                        category: RealtimeLogCategory.Shared);
                    return [];
                }
            }
        }

        public List<WebParameter> GetParameterValues()
        {
            if (String.IsNullOrWhiteSpace(this.ParameterValues))
            {
                return [];
            }
            else
            {
                try
                {
                    WebParameterValues values = new WebParameterValues();
                    if (this.ParameterValues.StartsWith("*RP*"))
                    {

                        values = SerializorHelper.Deserialize<WebParameterValues>(this.ParameterValues.Substring(4), true, SerializorMode.JSON);
                    }
                    else
                    {
                        values = SerializorHelper.Deserialize<WebParameterValues>(this.ParameterValues, false, SerializorMode.JSON);
                    }
                    // With this check every path returns a non-null list, so callers can iterate
                    // without testing for null.
                    if (values.Values == null)
                    {
                        return [];
                    }
                    return values.Values;
                }
                catch (Exception ex)
                {
                    // The error is logged, not rethrown, and the visitor's parameters are treated
                    // as absent.
                    TraceLogHelper.SendTraceError(
                        ex,
                        "Error deserializing visitor parameter values from JSON",
                        category: RealtimeLogCategory.Shared);
                    return [];
                }
            }
        }
    }
}
