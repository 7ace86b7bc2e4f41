/*
 * Serializes a visitor's decision outcome: content, name, date, impression count and history ID,
 * plus a nested list of earlier impressions. Each nested impression is a smaller record of result,
 * content, count and date under the same short keys. Both types log and swallow errors in both
 * directions, so a failure partway leaves an object or its output partly filled.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

public class WebVisitorDecision : WebSerializorBase
{
    public string DecisionID { get; set; }
    public int DecisionResult { get; set; }
    public DateTime DecisionDate { get; set; }
    public string DecisionContent { get; set; }

    public int ImpressionCount { get; set; }
    public string DecisionName { get; set; }
    public int HistoryID { get; set; }

    public override string TypeName { get { return "Decision"; } }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyString(elem, json, "id", DecisionID, mode);
            SerializorHelper.AddPropertyInt(elem, json, "r", DecisionResult, mode);
            SerializorHelper.AddPropertyString(elem, json, "c", DecisionContent, mode);
            SerializorHelper.AddPropertyInt(elem, json, "i", ImpressionCount, mode);
            SerializorHelper.AddPropertyString(elem, json, "n", DecisionName, mode);
            SerializorHelper.AddPropertyDate(elem, json, "d", DecisionDate, mode);
            SerializorHelper.AddPropertyInt(elem, json, "hid", HistoryID, mode);
            // The history list uses "h" as both the item and the collection name. It is written
            // last, so any earlier failure leaves it out of the output.
            SerializorHelper.AddArray(elem, json, ImpressionHistory, "h", "h", mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing WebVisitorDecision");
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            DecisionID = SerializorHelper.GetPropertyString(elem, json, "id", mode);
            DecisionResult = SerializorHelper.GetPropertyInt(elem, json, "r", 0, mode).Value;
            DecisionContent = SerializorHelper.GetPropertyString(elem, json, "c", mode);
            DecisionName = SerializorHelper.GetPropertyString(elem, json, "n", mode);
            // A missing impression count falls back to 1, not 0. The history records use the same
            // rule.
            ImpressionCount = SerializorHelper.GetPropertyInt(elem, json, "i", 1, mode).Value;
            DecisionDate = SerializorHelper.GetPropertyDate(elem, json, "d", DateTime.Now, mode).Value;
            HistoryID = SerializorHelper.GetPropertyInt(elem, json, "hid", 0, mode).Value;
            // The history list is replaced by what is read, and the caller's version is passed on
            // to each item.
            ImpressionHistory = SerializorHelper.GetArray<DecisionImpressionHistory>(elem, json, "h", "h", mode, version);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing WebVisitorDecision");
        }
    }

    /// <summary>
    /// Starts as an empty list, so a decision with no history still has a non-null list to
    /// serialize.
    /// </summary>
    public List<DecisionImpressionHistory> ImpressionHistory { get; set; } = new List<DecisionImpressionHistory>();
}

/// <summary>
/// One past impression of a decision: the fields of WebVisitorDecision without its ID, name and
/// history ID, stored under the same keys.
/// </summary>
public class DecisionImpressionHistory : WebSerializorBase
{
    public override string TypeName { get { return "Decision History"; } }

    public int DecisionResult { get; set; }
    public DateTime DecisionDate { get; set; }
    public string DecisionContent { get; set; }
    public int ImpressionCount { get; set; }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            DecisionResult = SerializorHelper.GetPropertyInt(elem, json, "r", 0, mode).Value;
            DecisionContent = SerializorHelper.GetPropertyString(elem, json, "c", mode);
            ImpressionCount = SerializorHelper.GetPropertyInt(elem, json, "i", 1, mode).Value;
            DecisionDate = SerializorHelper.GetPropertyDate(elem, json, "d", DateTime.Now, mode).Value;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing DecisionImpressionHistory");
        }
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyInt(elem, json, "r", DecisionResult, mode);
            SerializorHelper.AddPropertyString(elem, json, "c", DecisionContent, mode);
            SerializorHelper.AddPropertyInt(elem, json, "i", ImpressionCount, mode);
            SerializorHelper.AddPropertyDate(elem, json, "d", DecisionDate, mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing DecisionImpressionHistory");
        }
    }
}
