/*
 * A queue trigger whose key is exposed as ObjectName; its serialized body holds only the trigger
 * date, under key "d".
 */
using Newtonsoft.Json.Linq;
using PelneRex.Shared;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

public class QueueListenerEventTriggers : WebSerializorBase
{
    public string TriggerKey { get; set; }
    public DateTime TriggerDate { get; set; }

    public override string TypeName { get { return "QueueTrigger"; } }

    /// <summary>
    /// ObjectName and TriggerKey are one value, so setting either sets both. Serialize does not
    /// write TriggerKey.
    /// </summary>
    public override string ObjectName { get { return TriggerKey; } set { TriggerKey = value; } }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        TriggerDate = SerializorHelper.GetPropertyDate(elem, json, "d", DateTime.Now, mode).Value;
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        SerializorHelper.AddPropertyDate(elem, json, "d", TriggerDate, mode);
    }
}
