/*
 * Two wrappers that let a list of DatabaseValue or WebParameter items pass through the shared
 * XML/JSON serializer as one object. Each list is stored as item-named entries inside a collection
 * name.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Shared;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

public class WebDatabaseValues : WebSerializorBase
{
    public List<DatabaseValue> DatabaseValues { get; set; } = new List<DatabaseValue>();

    public override string TypeName { get { return "WebDatabaseValues"; } }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        // A fixed version of 1 is passed for the items instead of the version argument. The list
        // is replaced, not appended to.
        DatabaseValues = SerializorHelper.GetObject<DatabaseValue>(elem, json, "DBVal", "DBVals", mode, 1);
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        SerializorHelper.AddObject<DatabaseValue>(elem, json, DatabaseValues, "DBVal", "DBVals", mode);
    }
}

public class WebParameterValues : WebSerializorBase
{
    public List<WebParameter> Values { get; set; } = new List<WebParameter>();

    public override string TypeName { get { return "WebParameterValues"; } }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        // Reads "Value" entries inside "Values", the same names Serialize writes.
        Values = SerializorHelper.GetObject<WebParameter>(elem, json, "Value", "Values", mode, 1);
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        SerializorHelper.AddObject(elem, json, Values, "Value", "Values", mode);
    }
}
