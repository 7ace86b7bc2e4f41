/*
 * Holds one name and value pair and maps it to and from the shared serializer's XML or JSON form.
 * Serialize writes the value under a property named by KeyName. The element-based Deserialize
 * reads fixed "n" and "v" properties instead. The attribute/property overload takes the name from
 * the attribute or JSON property itself. Errors are logged, not thrown, so a failed read leaves
 * earlier values in place.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

[Serializable()]
public class VisitorKey : WebSerializorBase
{
    public string KeyName { get; set; }
	public string KeyValue { get; set; }

	public override string TypeName
	{
		get { return "VisitorKey"; }
	}

	public override void Serialize(XElement elem, JObject json, SerializorMode mode)
	{
		try
		{
			// KeyName is passed in the property-name position, while Deserialize below reads fixed
			// "n" and "v" properties, so the two forms differ.
			SerializorHelper.AddPropertyString(elem, json, KeyName, KeyValue, mode);
		}
		catch (Exception exception)
		{
			TraceLogHelper.SendTraceError(exception, "Error serializing VisitorKey", null, Logging.RealtimeLogCategory.Shared);
		}
	}

	public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
	{
		try
		{
			KeyName = SerializorHelper.GetPropertyString(elem, json, "n", mode);
			KeyValue = SerializorHelper.GetPropertyString(elem, json, "v", mode);
		}
		catch (Exception exception)
		{
			TraceLogHelper.SendTraceError(exception, "Error deserializing VisitorKey", null, Logging.RealtimeLogCategory.Shared);
		}
	}

	public override void Deserialize(XAttribute elem, JProperty json, SerializorMode mode, int version)
	{
		try
		{
			if (mode == SerializorMode.JSON && json != null)
			{
				// The JSON property's own name becomes KeyName. KeyValue is set only for a scalar
				// value, so an object or array value leaves it unchanged.
				KeyName = json.Name;
				var jval = json.Value as JValue;
				if (jval != null)
				{
					KeyValue = jval.ToString();
				}
			}
			else if (mode == SerializorMode.XML && elem != null)
			{
                KeyName = elem.Name.LocalName;
				// This XML branch reads the value from elem; json is consulted only when it was passed.
				if (json == null || json.Value is JValue)
				{
					KeyValue = elem.Value;
				}
			}
		}
		catch (Exception exception)
		{
			TraceLogHelper.SendTraceError(exception, "Error deserializing VisitorKey", null, Logging.RealtimeLogCategory.Shared);
		}
	}
}
