using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// A message served to a visitor, with the visitor's ID and keys, as written to the message
    /// history cache (SerializorHelper.Serialize: the visitor ID, the keys and the message).
    /// </summary>
    public class WebMessageCache : WebSerializorBase
    {
        public string VisitorID { get; set; }

        public List<CacheKey> Keys { get; set; }

        public WebMessage MessageDetails { get; set; }

        public override string TypeName => "MessageCache";

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyString(elem, json, "vID", VisitorID, mode);
            SerializorHelper.AddArray(elem, json, Keys, "key", "keys", mode);
            SerializorHelper.AddChild(elem, json, MessageDetails, "msg", mode);
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            VisitorID = SerializorHelper.GetPropertyString(elem, json, "vID", mode);
            Keys = SerializorHelper.GetArray<CacheKey>(elem, json, "key", "keys", mode, version);
            MessageDetails = SerializorHelper.GetChild<WebMessage>(elem, json, "msg", mode, version);
        }
    }
}
