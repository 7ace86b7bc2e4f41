/*
 * Two payload types go through the shared WebSerializorBase contract. Each writes its properties
 * under short keys into an XML element or a JSON object, as SerializorMode selects, and reads them
 * back under the same keys. The request carries an ID, a list name and a request time. The result
 * carries a lookup field and value plus DatabaseValue entries, and also gives a readable log text
 * and a name-to-values dictionary.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

public class BackgroundAttributeLoadRequest : WebSerializorBase
{
    public string ID { get; set; }
    public string ListName { get; set; }
    public DateTime LoadRequested { get; set; }

    public override string TypeName { get { return "LoadRequest"; } }

    /// <summary>
    /// Keys written here must match those read in Deserialize, or stored and queued data no longer
    /// round-trips. Exceptions are logged and swallowed, so a failure partway leaves the output
    /// partly written.
    /// </summary>
    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyString(elem, json, "id", ID, mode);
            SerializorHelper.AddPropertyString(elem, json, "ln", ListName, mode);
            SerializorHelper.AddPropertyDate(elem, json, "req", LoadRequested, mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing VisitorKey");
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            ID = SerializorHelper.GetPropertyString(elem, json, "id", mode);
            ListName = SerializorHelper.GetPropertyString(elem, json, "ln", mode);
            // DateTime.Now is passed as the fallback and the nullable result is unwrapped with
            // .Value. If that throws, the catch below logs it and the properties already read stay
            // set.
            LoadRequested = SerializorHelper.GetPropertyDate(elem, json, "req", DateTime.Now, mode).Value;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey");
        }
    }
}

public class BackgroundAttributeLoadResult : WebSerializorBase
{
    public string LookupField { get; set; }
    public string LookupValue { get; set; }
    public bool IsJson { get; set; }
    public List<DatabaseValue> DatabaseValues { get; set; } = new List<DatabaseValue>();

    public override string TypeName { get { return "BackgroundAttributeLoadResult"; } }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            LookupField = SerializorHelper.GetPropertyString(elem, json, "lf", mode);
            LookupValue = SerializorHelper.GetPropertyString(elem, json, "lv", mode);
            IsJson = SerializorHelper.GetPropertyBool(elem, json, "ij", false, mode);
            // Items are read as "Val" entries inside a "Vals" collection, and the caller's version
            // is passed on to each item.
            DatabaseValues = SerializorHelper.GetArray<DatabaseValue>(elem, json, "Val", "Vals", mode, version);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey");
        }
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyString(elem, json, "lf", LookupField, mode);
            SerializorHelper.AddPropertyBool(elem, json, "ij", IsJson, mode);
            SerializorHelper.AddPropertyString(elem, json, "lv", LookupValue, mode);
            SerializorHelper.AddArray<DatabaseValue>(elem, json, DatabaseValues, "Val", "Vals", mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing VisitorKey");
        }
    }

    /// <summary>
    /// Builds the request ID, the lookup field and the lookup value, then one indented line for
    /// each non-null attribute value. For example, attribute "Colour" with values red, null, blue
    /// gives "   Colour : red" and "   Colour : blue". On an exception it returns the exception
    /// message instead of throwing.
    /// </summary>
    public string GetVerboseLog(string requestID)
    {
        try
        {
            var str = new StringBuilder(1024);

            str.AppendFormat("Request ID : {0}", requestID).AppendLine();
            str.AppendFormat("Lookup Field : {0}", LookupField).AppendLine();
            str.AppendFormat("Lookup Value : {0}", LookupValue).AppendLine();

            str.AppendLine("Data :");

            foreach (var val in DatabaseValues)
            {
                if (val.AttributeValues != null)
                {
                    foreach (var v in val.AttributeValues)
                    {
                        if (v != null)
                            str.AppendFormat("   {0} : {1}", val.AttributeName, v).AppendLine();
                    }
                }
            }

            return str.ToString();
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    /// <summary>
    /// Maps each attribute name to the same list reference held in DatabaseValues, so editing a
    /// returned list edits this object. When two entries share a name, the later one wins. A null
    /// DatabaseValues gives an empty dictionary.
    /// </summary>
    public Dictionary<string, List<string>> GetResults()
    {
        Dictionary<string, List<string>> results = new Dictionary<string, List<string>>();

        if (DatabaseValues != null)
            foreach (var val in DatabaseValues)
            {
                results[val.AttributeName] = val.AttributeValues;
            }

        return results;
    }
}
