/*
 * A score for one identifier under one publish ID, with its update time, serialized under short
 * keys through the shared XML/JSON helper. Errors in either direction are logged, not thrown.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

public class ScorecardScore : WebSerializorBase
{
    public string PublishID { get; set; }
    /// <summary>
    /// The property is used under this spelling and maps to key "i" both ways.
    /// </summary>
    public string Idenitifer { get; set; }
    public double Score { get; set; }
    public DateTime Updated { get; set; }

    public override string TypeName { get { return "Scorecard"; } }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyString(elem, json, "pubID", PublishID, mode);
            SerializorHelper.AddPropertyString(elem, json, "i", Idenitifer, mode);
            SerializorHelper.AddPropertyDouble(elem, json, "sc", Score, mode);
            SerializorHelper.AddPropertyDate(elem, json, "d", Updated, mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing ScorecardScore");
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            PublishID = SerializorHelper.GetPropertyString(elem, json, "pubID", mode);
            Idenitifer = SerializorHelper.GetPropertyString(elem, json, "i", mode);
            // 0.0 and DateTime.Now are the fallbacks passed for the score and the date. If a read
            // throws, the catch logs it and the properties after it keep their previous values.
            Score = SerializorHelper.GetPropertyDouble(elem, json, "sc", 0.0, mode).Value;
            Updated = SerializorHelper.GetPropertyDate(elem, json, "d", DateTime.Now, mode).Value;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey");
        }
    }
}
