/*
 * Serializes two goal records through the shared XML/JSON helper. The registration holds the goal
 * name, page, content ID, published instance, and registration and expiry times. The attained goal
 * holds a name, date, instance and URL. Each type reads back exactly the keys it writes, and only
 * the registration type catches and logs errors.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

public class WebGoalRegister : WebSerializorBase
{
    public string GoalName { get; set; }
    public DateTime DateRegistered { get; set; }
    public int PublishedInstanceID { get; set; }
    public string PageName { get; set; }
    public string ContentID { get; set; }
    public DateTime ExpiryDate { get; set; }

    public override string TypeName { get { return "GoalRegister"; } }

    /// <summary>
    /// Each key here must match Deserialize: "d" is the registration date, "exp" the expiry and "i"
    /// the published instance ID.
    /// </summary>
    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyString(elem, json, "gn", GoalName, mode);
            SerializorHelper.AddPropertyDate(elem, json, "d", DateRegistered, mode);
            SerializorHelper.AddPropertyInt(elem, json, "i", PublishedInstanceID, mode);
            SerializorHelper.AddPropertyString(elem, json, "pg", PageName, mode);
            SerializorHelper.AddPropertyString(elem, json, "cnt", ContentID, mode);
            SerializorHelper.AddPropertyDate(elem, json, "exp", ExpiryDate, mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing WebGoalRegister");
        }
    }

    /// <summary>
    /// DateTime.Now and 0 are the fallbacks passed for the dates and the instance ID. If a read
    /// throws, it is logged and the remaining reads are skipped, so those properties keep their
    /// previous values.
    /// </summary>
    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            GoalName = SerializorHelper.GetPropertyString(elem, json, "gn", mode);
            DateRegistered = SerializorHelper.GetPropertyDate(elem, json, "d", DateTime.Now, mode).Value;
            PublishedInstanceID = SerializorHelper.GetPropertyInt(elem, json, "i", 0, mode).Value;
            PageName = SerializorHelper.GetPropertyString(elem, json, "pg", mode);
            ContentID = SerializorHelper.GetPropertyString(elem, json, "cnt", mode);
            ExpiryDate = SerializorHelper.GetPropertyDate(elem, json, "exp", DateTime.Now, mode).Value;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey");
        }
    }
}

/// <summary>
/// Summary description for WebGoal.
/// </summary>
public class WebGoal : WebSerializorBase
{
    public string Name { get; set; }
    public DateTime DateAttained { get; set; }
    public int PublishedInstanceID { get; set; }
    public string PublishedURL { get; set; }

    public override string TypeName { get { return "WebGoal"; } }

    /// <summary>
    /// Uses full-word keys ("name", "date", "pub", "purl") that differ from WebGoalRegister's. With
    /// no try/catch, helper exceptions reach the caller.
    /// </summary>
    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        SerializorHelper.AddPropertyString(elem, json, "name", Name, mode);
        SerializorHelper.AddPropertyDate(elem, json, "date", DateAttained, mode);
        SerializorHelper.AddPropertyInt(elem, json, "pub", PublishedInstanceID, mode);
        SerializorHelper.AddPropertyString(elem, json, "purl", PublishedURL, mode);
    }

    /// <summary>
    /// Reads the same four keys, passing DateTime.Now and 0 as fallbacks.
    /// </summary>
    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        Name = SerializorHelper.GetPropertyString(elem, json, "name", mode);
        DateAttained = SerializorHelper.GetPropertyDate(elem, json, "date", DateTime.Now, mode).Value;
        PublishedInstanceID = SerializorHelper.GetPropertyInt(elem, json, "pub", 0, mode).Value;
        PublishedURL = SerializorHelper.GetPropertyString(elem, json, "purl", mode);
    }
}
