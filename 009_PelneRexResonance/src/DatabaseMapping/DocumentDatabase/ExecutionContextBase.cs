using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// What the document database execution contexts share: turning the JSON values a document
    /// holds into plain values (text, whole numbers, numbers, yes/no, dates, GUIDs, lists and
    /// nested name/value sets).
    /// </summary>
    public abstract class ExecutionContextBase
    {
        /// <summary>A converted value; a JSON null or undefined value converts to no value at all.</summary>
        public sealed class TokenValue
        {
            public TokenValue(object value)
            {
                Value = value;
            }

            public object Value { get; }
        }

        /// <summary>
        /// The plain value of a JSON token, or null for a JSON null / undefined token (so that the
        /// caller can leave the value out rather than keep a null). Array items and object
        /// properties that are null are kept as null inside the list / set.
        /// </summary>
        public static TokenValue ConvertJTokenValue(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined)
            {
                return null;
            }
            return new TokenValue(ToValue(token));
        }

        private static object ToValue(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                case JTokenType.Array:
                    return token.Children().Select(ToValue).ToList();
                case JTokenType.Object:
                    var values = new Dictionary<string, object>();
                    foreach (JProperty property in ((JObject)token).Properties())
                    {
                        values[property.Name] = ToValue(property.Value);
                    }
                    return values;
                case JTokenType.Property:
                    return ToValue(((JProperty)token).Value);
                default:
                    // integers come as long, floats as double, dates as DateTime, GUIDs as Guid
                    return ((JValue)token).Value;
            }
        }
    }
}
