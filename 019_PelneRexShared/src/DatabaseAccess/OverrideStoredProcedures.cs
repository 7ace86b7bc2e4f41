/*
 * Reads a JSON configuration string and keeps each string-valued entry under its top-level
 * OfferCount object as a name-to-procedure pair, exposed through OfferCountProcedures. For
 * example, {"OfferCount":{"A":"p1","B":5}} yields only A→p1, because B is not a string. A blank
 * config, invalid JSON, or a missing or non-object OfferCount node leaves the map empty. Invalid
 * JSON is logged; any other error is logged and passed to the exception policy handler instead of
 * escaping the constructor.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace PelneRex.Shared.DatabaseAccess
{
    public class OverrideStoredProcedures
    {
        /// <summary>
        /// The top-level JSON key whose object holds the overrides.
        /// </summary>
        private const string OfferCountOverride = "OfferCount";

        readonly Dictionary<string, string> _offerCountProcedures = new Dictionary<string, string>();

        public OverrideStoredProcedures(string config)
        {
            try
            {
                // A null, empty or whitespace-only config is not an error; the map simply stays
                // empty.
                if (string.IsNullOrWhiteSpace(config))
                {
                    return;
                }

                JObject o = null;
                // A parse failure gets its own catch, so bad JSON is only logged and does not
                // reach the exception policy below.
                try
                {
                    o = JObject.Parse(config);
                }
                catch (System.Exception ex)
                {
                    LoggerHelper.LogException("Unable to parse JSON config for override stored procedures", ex);
                    return;
                }

                if (o.ContainsKey(OfferCountOverride))
                {
                    var offerCountNode = o[OfferCountOverride];
                    // An OfferCount value that is an array, string or number is ignored without
                    // logging.
                    if (offerCountNode.Type == JTokenType.Object)
                    {
                        var offerCountObject = (JObject)offerCountNode;
                        foreach (var property in offerCountObject.Properties())
                        {
                            // Numbers, booleans, nulls and nested objects are skipped, so only
                            // string values become procedure names.
                            if (property.Value.Type == JTokenType.String)
                            {
                                _offerCountProcedures.Add(property.Name, (string)property.Value);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors after parsing, such as from adding to the dictionary, end up here; the
                // map keeps whatever was added before the failure.
                LoggerHelper.LogException("Error initializing override stored procedures", ex);
                LoggerHelper.HandleException(ex, "Business Exception Policy");
            }
        }

        /// <summary>
        /// Returns the same dictionary instance, so any change a caller makes alters this object's
        /// map.
        /// </summary>
        public Dictionary<string, string> OfferCountProcedures => _offerCountProcedures;
    }
}
