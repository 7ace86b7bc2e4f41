/*
 * Holds one name/value pair and writes it to, or reads it from, an XML element and JSON object
 * through SerializorHelper under the short property names "n" and "v".
 */
using Newtonsoft.Json.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// One of the visitor's keys (name and value) as stored with a message history entry.
    /// </summary>
    public class CacheKey : WebSerializorBase
    {
        public string KeyName { get; set; }

        public string KeyValue { get; set; }

        public override string TypeName => "Key";

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyString(elem, json, "n", KeyName, mode);
            SerializorHelper.AddPropertyString(elem, json, "v", KeyValue, mode);
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            // Reads the same names that Serialize writes, so the two must change together; the
            // version argument is not used.
            KeyName = SerializorHelper.GetPropertyString(elem, json, "n", mode);
            KeyValue = SerializorHelper.GetPropertyString(elem, json, "v", mode);
        }
    }
}
