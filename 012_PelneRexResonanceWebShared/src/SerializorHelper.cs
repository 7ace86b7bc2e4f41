/*
 * Converts objects that implement IWebSerializor to and from XML or JSON text. The text can
 * optionally be gzip-compressed, Base64-encoded and prefixed with a "*RP*" marker. Serialize and
 * Deserialize build or parse the root XElement or JObject and hand it to the object's own
 * Serialize or Deserialize, which then call the internal Add* and Get* helpers here for each
 * property, child object, list or dictionary. Every Add* and Get* helper takes both an XElement
 * and a JObject but uses only the one chosen by the SerializorMode, so callers pass null for the
 * other. Data written by an Add* helper must be read back by the Get* helper that expects the same
 * layout (AddObject pairs with GetObject). The property and collection helpers log exceptions and
 * return a default or partial result, while the three top-level entry points log and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Globalization;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using Microsoft.Extensions.Primitives;
using PelneRex.Resonance.Web.Shared.Logging;
namespace PelneRex.Resonance.Web.Shared;

/// <summary>
/// To support both web services and (potentially) separate DLL to client side, serialize and deserialize data sets in XML or JSON, so that no need to share objects between session.
/// ..Serialize() --> obj data in XML or JSON based compress string
/// ..Deserialize() --> return obj from compressed string
/// Generalize helpers:
/// ..AddPropertyString()
/// ..GetPropertyString()
/// ..AddChild()
/// ..GetChild()
/// ..AddArray()
/// ..GetArray()
/// </summary>
public class SerializorHelper
{
    #region Serializer Helpers

    /// <summary>
    /// Serialize the specified object.
    /// </summary>
    /// <param name="obj">Object.</param>
    /// <param name="compress">If set to <c>true</c> compress.</param>
    public static string Serialize(IWebSerializor obj, bool compress, SerializorMode mode, bool friendlyFormatEnabled)
    {
        // Any exception from the object's own Serialize or from compression is logged and then
        // rethrown, so callers see the failure, unlike the inner helpers, which swallow theirs.
        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    // The XML root element takes its name from obj.TypeName, so that name must be
                    // a valid XML name or the XElement constructor throws.
                    System.Xml.Linq.XElement rootX = new XElement(obj.TypeName);
                    // The object fills the root itself; the JSON argument is null because only the
                    // XML tree is used in this mode.
                    obj.Serialize(rootX, null, SerializorMode.XML);
                    if (compress)
                    {
                        // The compressed XML is built from XElement.ToString(), which indents by
                        // default, so the whitespace is part of what gets compressed.
                        return CompressString(rootX.ToString());
                    }
                    else
                    {
                        // friendlyFormatEnabled has no effect on XML output; it only matters for
                        // uncompressed JSON.
                        return rootX.ToString();
                    }

                case SerializorMode.JSON:
                    JObject rootJ = new Newtonsoft.Json.Linq.JObject();
                    obj.Serialize(null, rootJ, SerializorMode.JSON);
                    if (compress)
                    {
                        // Compressed JSON is always written without indentation, whatever
                        // friendlyFormatEnabled says, which keeps the gzip input small.
                        return CompressString(rootJ.ToString(Newtonsoft.Json.Formatting.None));
                    }
                    else
                    {
                        // Only uncompressed JSON honours friendlyFormatEnabled: true gives
                        // indented, multi-line text, and false gives one compact line.
                        if (friendlyFormatEnabled)
                        {
                            return rootJ.ToString(Newtonsoft.Json.Formatting.Indented);
                        }
                        else
                        {
                            return rootJ.ToString(Newtonsoft.Json.Formatting.None);
                        }
                    }
                default:
                    // A mode that is neither XML nor JSON produces null rather than an exception.
                    return null;
            }

        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "SerializeToJson", null, RealtimeLogCategory.Shared);
            // A bare throw keeps the original stack trace after logging.
            throw;
        }
    }

    /// <summary>
    /// Runs the same JSON path as Serialize but returns the live JObject, with no string conversion
    /// and no compression, so the caller can embed or change it further.
    /// </summary>
    public static Newtonsoft.Json.Linq.JObject SerializeToJObject(IWebSerializor obj)
    {
        try
        {
            JObject rootJ = new Newtonsoft.Json.Linq.JObject();
            obj.Serialize(null, rootJ, SerializorMode.JSON);
            return rootJ;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "SerializeToJson", null, RealtimeLogCategory.Shared);
            throw;
        }
    }

    /// <summary>
    /// Deserialize the object out of JSON or XML.
    /// </summary>
    /// <typeparam name="T">Type of the object</typeparam>
    /// <param name="serializedObject">Serialized object</param>
    /// <param name="decompress">If set to <c>true</c> decompress.</param>
    public static T Deserialize<T>(string serializedObject, bool decompress, SerializorMode mode) where T : IWebSerializor, new()
    {
        try
        {
            // Instant obj to return to caller
            T returnObj = new T();

            // For a mode other than XML or JSON no branch runs, and the caller gets a freshly
            // constructed T that nothing has deserialized into.
            switch (mode)
            {
                case SerializorMode.XML:
                    // Decompress then convert into XML
                    if (decompress)
                    {
                        // DecompressString accepts input with or without the "*RP*" marker, so
                        // decompress only decides whether Base64 and gzip decoding happen at all;
                        // the result must be a single XML element or XElement.Parse throws.
                        returnObj.Deserialize((XElement.Parse(DecompressString(serializedObject))), null, SerializorMode.XML);
                    }
                    else
                    {
                        returnObj.Deserialize((XElement.Parse(serializedObject)), null, SerializorMode.XML);
                    }
                    break;
                case SerializorMode.JSON:
                    // Decompress then convert into JSON
                    if (decompress)
                    {
                        // As in the XML branch, decompression runs first, and the text must then
                        // parse as a JSON object; a JSON array at the root makes JObject.Parse
                        // throw.
                        returnObj.Deserialize(null, (JObject.Parse(DecompressString(serializedObject))), SerializorMode.JSON);
                    }
                    else
                    {
                        returnObj.Deserialize(null, (JObject.Parse(serializedObject)), SerializorMode.JSON);
                    }
                    break;
            }

            return returnObj;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "SerializeToJson", null, RealtimeLogCategory.Shared);
            // Parse, Base64 and gzip errors all end up here and are rethrown after logging.
            throw;
        }
    }

    /// <summary>
    /// Add the string property
    /// </summary>
    internal static void AddPropertyString(XElement elem, JObject json, string propertyName, string value, SerializorMode mode)
    {
        try
        {
            // Null and empty values write nothing, so an empty string reads back through
            // GetPropertyString as null rather than as "".
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // In XML mode, writing the same name twice overwrites the earlier attribute
                    // value.
                    elem.SetAttributeValue(propertyName, value);
                    break;
                case SerializorMode.JSON:
                    // In JSON mode, adding an existing property name throws inside JObject.Add;
                    // the exception is logged below, and the first value stays.
                    json.Add(new JProperty(propertyName, value));
                    break;
            }
        }
        catch (Exception ex)
        {
            // The exception is swallowed, so the caller continues and the property is just missing
            // from the output.
            TraceLogHelper.SendTraceError(ex, "AddPropertyString", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the string property
    /// </summary>
    internal static string GetPropertyString(XElement elem, JObject json, string propertyName, SerializorMode mode)
    {
        try
        {
            switch (mode)
            {
                // Returns null when the element, object or property is absent, and also for an
                // unknown mode.
                case SerializorMode.XML:
                    if (elem == null || elem.Attribute(propertyName) == null)
                    {
                        return null;
                    }

                    return elem.Attribute(propertyName).Value;
                case SerializorMode.JSON:
                    if (json == null || json[propertyName] == null)
                    {
                        return null;
                    }

                    // Number or boolean tokens are converted to their text form, while an object
                    // or array token makes the cast throw, which the catch turns into null.
                    return (string)json[propertyName];
                default:
                    return null;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetPropertyString", null, RealtimeLogCategory.Shared);
            return null;
        }
    }

    /// <summary>
    /// Add the integer property
    /// </summary>
    internal static void AddPropertyInt(XElement elem, JObject json, string propertyName, int? value, SerializorMode mode)
    {
        try
        {
            // A null value writes nothing, so on read GetPropertyInt falls back to its
            // defaultValue.
            if (!value.HasValue)
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // XElement formats the int with XmlConvert, which uses no culture-specific
                    // separators.
                    elem.SetAttributeValue(propertyName, value.Value);
                    break;
                case SerializorMode.JSON:
                    json.Add(new JProperty(propertyName, value.Value));
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddPropertyInt", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the int property
    /// </summary>
    internal static int? GetPropertyInt(XElement elem, JObject json, string propertyName, int? defaultValue, SerializorMode mode)
    {
        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    if (elem == null || elem.Attribute(propertyName) == null)
                    {
                        return defaultValue;
                    }

                    int parseResult;
                    // Parses with the current culture as a whole number only, so a value such as
                    // "12.5" fails here and the method returns defaultValue.
                    if (int.TryParse(elem.Attribute(propertyName).Value, out parseResult))
                    {
                        return parseResult;
                    }

                    break;
                case SerializorMode.JSON:
                    if (json == null || json[propertyName] == null)
                    {
                        return defaultValue;
                    }

                    // The explicit cast throws for tokens that cannot become an int, such as the
                    // string "abc"; the catch then returns defaultValue.
                    return (int)json[propertyName];
            }

            return defaultValue;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetPropertyInt", null, RealtimeLogCategory.Shared);
            return defaultValue;
        }
    }

    /// <summary>
    /// Add the double property
    /// </summary>
    internal static void AddPropertyDouble(XElement elem, JObject json, string propertyName, double? value, SerializorMode mode)
    {
        try
        {
            // As with the other nullable Add helpers, no value means no attribute or property,
            // which the reader turns into its default.
            if (!value.HasValue)
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // XElement writes the double through XmlConvert, which is why the reader below
                    // parses with the invariant culture.
                    elem.SetAttributeValue(propertyName, value.Value);
                    break;
                case SerializorMode.JSON:
                    json.Add(new JProperty(propertyName, value.Value));
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddPropertyDouble", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the double property
    /// </summary>
    internal static double? GetPropertyDouble(XElement elem, JObject json, string propertyName, double? defaultValue, SerializorMode mode)
    {
        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    if (elem == null || elem.Attribute(propertyName) == null)
                    {
                        return defaultValue;
                    }

                    // With Float plus AllowThousands, an attribute of "1,234.5" parses to 1234.5
                    // and "1e3" to 1000, while text that fails both styles returns defaultValue.
                    double parseResult;
                    // Parsed with the invariant culture, matching how XML attribute values are
                    // written.
                    if (double.TryParse(elem.Attribute(propertyName).Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parseResult))
                    {
                        return parseResult;
                    }

                    break;
                case SerializorMode.JSON:
                    if (json == null || json[propertyName] == null)
                    {
                        return defaultValue;
                    }

                    // A non-numeric JSON token makes this cast throw, and the catch returns
                    // defaultValue.
                    return (double)json[propertyName];
            }

            return defaultValue;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetPropertyDouble", null, RealtimeLogCategory.Shared);
            return defaultValue;
        }
    }

    /// <summary>
    /// Add the date property
    /// </summary>
    internal static void AddPropertyDate(XElement elem, JObject json, string propertyName, DateTime? value, SerializorMode mode)
    {
        try
        {
            if (!value.HasValue)
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // The "s" pattern writes yyyy-MM-ddTHH:mm:ss with no fraction of a second and
                    // no offset or Kind, so those parts do not survive an XML round trip.
                    elem.SetAttributeValue(propertyName, value.Value.ToString("s"));
                    break;
                case SerializorMode.JSON:
                    // In JSON the DateTime is stored as a date token, which Newtonsoft writes as
                    // ISO 8601 text when the tree becomes a string.
                    json.Add(new JProperty(propertyName, value.Value));
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddPropertyDate", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the date property
    /// </summary>
    internal static DateTime? GetPropertyDate(XElement elem, JObject json, string propertyName, DateTime? defaultValue, SerializorMode mode)
    {
        try
        {
            string value = String.Empty;

            switch (mode)
            {
                case SerializorMode.XML:
                    if (elem == null || elem.Attribute(propertyName) == null)
                    {
                        return defaultValue;
                    }

                    value = elem.Attribute(propertyName).Value;
                    break;
                case SerializorMode.JSON:
                    if (json == null || json[propertyName] == null)
                    {
                        return defaultValue;
                    }
                    // JObject.Parse normally turns ISO-style date strings into date tokens, so the
                    // direct cast usually works. Any other token that cannot convert falls back to
                    // reading its text and parsing it below.
                    try
                    {
                        return (DateTime)json[propertyName];
                    }
                    catch (Exception)
                    {
                        value = (string)json[propertyName];
                    }
                    break;
            }

            DateTime parseResult;
            // Parsing uses the current culture, so non-ISO text such as "01/02/2020"-style values
            // is read as that culture orders day and month, and unparseable text gives
            // defaultValue.
            if (DateTime.TryParse(value, out parseResult))
            {
                return parseResult;
            }

            return defaultValue;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetPropertyString", null, RealtimeLogCategory.Shared);
            return defaultValue;
        }
    }

    /// <summary>
    /// Add the list of date values (each value is written directly as an element)
    /// </summary>
    internal static void AddDateList(XElement elem, JObject json, List<DateTime> childObjects, string childNameSingular, string childNamePlural, SerializorMode mode)
    {
        try
        {
            // A null or empty list writes nothing, so GetDateList later returns an empty list, not
            // null.
            if (childObjects == null || !childObjects.Any())
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    foreach (var childObj in childObjects)
                    {
                        // XML places each date as a bare element named childNameSingular directly
                        // under elem, with no wrapper; childNamePlural is used only by the JSON
                        // branch.
                        elem.Add(new XElement(childNameSingular, childObj.ToString("s")));
                    }
                    break;
                case SerializorMode.JSON:
                    JArray childArray = new JArray();
                    foreach (var childObj in childObjects)
                    {
                        // JSON gathers the dates into one array property named childNamePlural.
                        childArray.Add(new JValue(childObj));
                    }

                    json.Add(childNamePlural, childArray);
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddStringList", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the list of date values (each value is written directly as an element)
    /// </summary>
    internal static List<DateTime> GetDateList(XElement elem, JObject json, string childNameSingular, string childNamePlural, SerializorMode mode)
    {
        // The list is created before the try block, so callers always get a list, empty or partly
        // filled when something fails.
        var childList = new List<DateTime>();
        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    // When elem is null, the resulting exception is caught and logged, and an
                    // empty list comes back.
                    foreach (var child in elem.Elements(childNameSingular))
                    {
                        DateTime parseResult;
                        // Entries that do not parse as dates are skipped without logging, so the
                        // result can be shorter than the written list.
                        if (DateTime.TryParse(child.Value, out parseResult))
                        {
                            childList.Add(parseResult);
                        }
                    }
                    break;
                case SerializorMode.JSON:
                    JArray array = json[childNamePlural] as JArray;
                    if (array != null)
                    {
                        foreach (var token in array)
                        {
                            JValue jval = token as JValue;
                            if (jval != null)
                            {
                                // Because JObject.Parse converts ISO-looking strings into date
                                // tokens, both date tokens and plain string tokens must be
                                // handled.
                                if (jval.Type == JTokenType.Date)
                                {
                                    // is a date object
                                    try
                                    {
                                        childList.Add((DateTime)token);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                else
                                {
                                    // is a string object
                                    try
                                    {
                                        DateTime dt;
                                        // String entries are parsed with the current culture, and
                                        // failures are dropped silently.
                                        if (DateTime.TryParse((string)token, out dt))
                                        {
                                            childList.Add(dt);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                    }
                    break;
            }

        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetStringList", null, RealtimeLogCategory.Shared);
        }

        return childList;
    }

    /// <summary>
    /// Add the bool property
    /// </summary>
    internal static void AddPropertyBool(XElement elem, JObject json, string propertyName, bool value, SerializorMode mode)
    {
        try
        {
            // A bool is never null, so something is always written: the text "True" or "False",
            // stored as a string even in JSON rather than as a JSON boolean.
            switch (mode)
            {
                case SerializorMode.XML:
                    elem.SetAttributeValue(propertyName, value.ToString());
                    break;
                case SerializorMode.JSON:
                    json.Add(new JProperty(propertyName, value.ToString()));
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddPropertyBool", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the bool property
    /// </summary>
    internal static bool GetPropertyBool(XElement elem, JObject json, string propertyName, bool defaultValue, SerializorMode mode)
    {
        try
        {
            string value = String.Empty;

            switch (mode)
            {
                case SerializorMode.XML:
                    if (elem == null || elem.Attribute(propertyName) == null)
                    {
                        return defaultValue;
                    }

                    value = elem.Attribute(propertyName).Value;
                    break;
                case SerializorMode.JSON:
                    if (json == null || json[propertyName] == null)
                    {
                        return defaultValue;
                    }

                    // A real JSON boolean token also casts to "True" or "False", so both forms
                    // parse below.
                    value = (string)json[propertyName];
                    break;
            }

            bool parseResult;
            // bool.TryParse ignores case and surrounding whitespace, so "true" and " TRUE " both
            // work, while "1" or "yes" give defaultValue.
            if (bool.TryParse(value, out parseResult))
            {
                return parseResult;
            }

            return defaultValue;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetPropertyBool", null, RealtimeLogCategory.Shared);
            return defaultValue;
        }
    }

    /// <summary>
    /// Add the GUID property
    /// </summary>
    internal static void AddPropertyGUID(XElement elem, JObject json, string propertyName, Guid? value, SerializorMode mode)
    {
        try
        {
            // A null Guid writes nothing, and the reader then returns its defaultValue.
            if (!value.HasValue)
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // Guid text uses the default hyphenated 36-character form in both formats.
                    elem.SetAttributeValue(propertyName, value.ToString());
                    break;
                case SerializorMode.JSON:
                    json.Add(new JProperty(propertyName, value.ToString()));
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddPropertyGUID", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the GUID property
    /// </summary>
    internal static Guid? GetPropertyGUID(XElement elem, JObject json, string propertyName, Guid? defaultValue, SerializorMode mode)
    {
        try
        {
            string value = String.Empty;

            switch (mode)
            {
                case SerializorMode.XML:
                    if (elem == null || elem.Attribute(propertyName) == null)
                    {
                        return defaultValue;
                    }

                    value = elem.Attribute(propertyName).Value;
                    break;
                case SerializorMode.JSON:
                    if (json == null || json[propertyName] == null)
                    {
                        return defaultValue;
                    }

                    value = (string)json[propertyName];
                    break;
            }

            Guid parseResult;
            // Guid.TryParse also accepts braced and unhyphenated forms, and invalid text returns
            // defaultValue.
            if (Guid.TryParse(value, out parseResult))
            {
                return parseResult;
            }

            return defaultValue;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetPropertyGUID", null, RealtimeLogCategory.Shared);
            return defaultValue;
        }
    }

    /// <summary>
    /// Add the object property
    /// </summary>
    internal static void AddPropertyObject(XElement elem, JObject json, string propertyName, object value, SerializorMode mode)
    {
        try
        {
            // Writes the value together with a companion property named propertyName + "fmt",
            // which holds a type tag that GetPropertyObject uses to rebuild the original type; a
            // null value writes neither.
            if (value == null)
            {
                return;
            }

            string str = String.Empty;
            string format = String.Empty;

            // The type tests run in order against the boxed value, and every numeric or date value
            // is turned into text with the current culture; GetPropertyObject parses with the
            // current culture too, so a round trip relies on matching cultures on both sides.
            if (value is DateTime)
            {
                str = value.ToString();
                format = "date";
            }
            else if (value is int)
            {
                str = value.ToString();
                format = "int";
            }
            else if (value is long)
            {
                str = value.ToString();
                format = "long";
            }
            else if (value is double)
            {
                str = value.ToString();
                format = "dbl";
            }
            else if (value is decimal)
            {
                str = value.ToString();
                format = "dcm";
            }
            else if (value is Guid)
            {
                str = value.ToString();
                format = "guid";
            }
            else if (value is TimeSpan)
            {
                str = value.ToString();
                format = "time";
            }
            else if (value is List<string>)
            {
                // A List<string> is tagged "cls" and stored as separate items, not as one text
                // value, so it returns early instead of using the shared write at the end.
                format = "cls";
                var list = (List<string>)value;
                switch (mode)
                {
                    case SerializorMode.XML:
                        // XML writes only the fmt attribute for a string list, and each item
                        // becomes a "v" element appended directly to elem.
                        elem.SetAttributeValue(propertyName + "fmt", format);
                        foreach (var item in list)
                        {
                            // No value attribute is written here; GetPropertyObject finds the
                            // XML string list through the "fmt" attribute.
                            elem.Add(new XElement("v", item));
                        }
                        break;
                    case SerializorMode.JSON:
                        // JSON stores the list as a real array under propertyName, next to the fmt
                        // tag.
                        json.Add(new JProperty(propertyName, new JArray(list.ToArray())));
                        json.Add(new JProperty(propertyName + "fmt", format));
                        break;
                }
                return;
            }
            else if (value is JObject)
            {
                // A JObject is tagged "json": XML keeps it as its text, while JSON embeds the
                // object itself.
                var jObj = value as JObject;
                format = "json";
                switch (mode)
                {
                    case SerializorMode.XML:
                        // In XML the object's indented JSON text becomes the attribute value and
                        // is written by the shared block below.
                        str = jObj.ToString();
                        break;
                    case SerializorMode.JSON:
                        json.Add(new JProperty(propertyName, jObj));
                        json.Add(new JProperty(propertyName + "fmt", format));
                        // This return skips the shared block, which would otherwise add
                        // propertyName a second time and throw.
                        return;
                }
            }
            else
            {
                // Every other type is stored as its ToString() text with the tag "str" and reads
                // back as a string, not as the original type; for example, an enum value comes
                // back as its name.
                str = value.ToString();
                format = "str";
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // Both formats write the value and then the tag, and in JSON a repeated
                    // propertyName throws on the first Add, so neither property is written.
                    elem.SetAttributeValue(propertyName, str);
                    elem.SetAttributeValue(propertyName + "fmt", format);
                    break;
                case SerializorMode.JSON:
                    json.Add(new JProperty(propertyName, str));
                    json.Add(new JProperty(propertyName + "fmt", format));
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddPropertyObject", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the object property
    /// </summary>
    internal static object GetPropertyObject(XElement elem, JObject json, string propertyName, object defaultValue, SerializorMode mode)
    {
        try
        {
            string value = String.Empty;
            // Without an fmt entry the value is treated as a plain string, which also lets this
            // method read values written by AddPropertyString.
            string format = "str";

            switch (mode)
            {
                case SerializorMode.XML:
                    // Either attribute is enough to continue, because a string list is stored with
                    // only the fmt attribute and no value attribute.
                    if (elem == null || (elem.Attribute(propertyName) == null && elem.Attribute(propertyName + "fmt") == null))
                    {
                        return defaultValue;
                    }

                    if (elem.Attribute(propertyName + "fmt") != null)
                    {
                        format = elem.Attribute(propertyName + "fmt").Value;
                    }

                    if (format == "cls")
                    {
                        var list = new List<string>();
                        // Every "v" child of elem is collected, whichever property added it.
                        foreach (var se in elem.Elements("v"))
                        {
                            list.Add(se.Value);
                        }
                        return list;
                    }

                    // The null-conditional read covers an fmt attribute with no value attribute;
                    // the empty result then returns defaultValue below.
                    value = elem.Attribute(propertyName)?.Value;
                    break;
                case SerializorMode.JSON:
                    // JSON requires the value itself, so an fmt entry alone yields defaultValue.
                    if (json == null || json[propertyName] == null)
                    {
                        return defaultValue;
                    }

                    if (json[propertyName + "fmt"] != null)
                    {
                        format = (string)json[propertyName + "fmt"];
                    }

                    if (format == "cls")
                    {
                        var array = json[propertyName] as JArray;
                        if (array != null)
                        {
                            // Each array item is converted to a string, and non-string values
                            // become their text form.
                            return array.Select(v => v.Value<string>()).ToList();
                        }
                    }
                    if (format == "json")
                    {
                        var jObj = json[propertyName] as JObject;
                        if (jObj != null)
                        {
                            return jObj;
                        }
                    }

                    // This is reached when the token did not match its tag's expected shape. For
                    // an object or array the cast throws and the catch returns defaultValue.
                    value = (string)json[propertyName];
                    break;
            }

            // An empty or missing value gives defaultValue, while the literal text "null" gives a
            // real null instead.
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            if (value == "null")
            {
                return null;
            }
            // The tag picks the parser. For example, a value "42" tagged "int" returns a boxed int
            // 42, and the same text tagged "long" returns a boxed long. Any parse failure returns
            // defaultValue.
            switch (format)
            {
                case "date":
                {
                        DateTime parseResult;
                        if (DateTime.TryParse(value, out parseResult))
                        {
                            return parseResult;
                        }
                    }
                    return defaultValue;

                case "int":
                    {
                        int parseResult;
                        if (int.TryParse(value, out parseResult))
                        {
                            return parseResult;
                        }
                    }
                    return defaultValue;

                case "long":
                    {
                        long parseResult;
                        if (long.TryParse(value, out parseResult))
                        {
                            return parseResult;
                        }
                    }
                    return defaultValue;

                case "dbl":
                    {
                        double parseResult;
                        if (double.TryParse(value, out parseResult))
                        {
                            return parseResult;
                        }
                    }
                    return defaultValue;

                case "dcm":
                    {
                        decimal parseResult;
                        if (decimal.TryParse(value, out parseResult))
                        {
                            return parseResult;
                        }
                    }
                    return defaultValue;

                case "guid":
                    {
                        Guid parseResult;
                        if (Guid.TryParse(value, out parseResult))
                        {
                            return parseResult;
                        }
                    }
                    return defaultValue;

                case "time":
                    {
                        TimeSpan parseResult;
                        if (TimeSpan.TryParse(value, out parseResult))
                        {
                            return parseResult;
                        }
                    }
                    return defaultValue;

                // In XML mode the JObject was stored as text, so it is parsed back here; malformed
                // text gives defaultValue.
                case "json":
                    {
                        try
                        {
                            var jObj = JObject.Parse(value);
                            return jObj;
                        }
                        catch (Exception)
                        {
                            return defaultValue;
                        }
                    }
                // The "str" tag and any unknown tag return the raw text unchanged.
                default:
                    return value;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetPropertyObject", null, RealtimeLogCategory.Shared);
            return defaultValue;
        }
    }

    /// <summary>
    /// Serialize chile object and add to elem
    /// </summary>
    internal static void AddChild(XElement elem, JObject json, IWebSerializor childObject, string childName, SerializorMode mode)
    {
        try
        {
            // A null child writes nothing, so GetChild later returns default(T), which is null for
            // reference types.
            if (childObject == null)
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // In XML the child becomes its own element named childName, filled by the
                    // child's Serialize and then appended to elem.
                    XElement rootX = new XElement(childName);
                    childObject.Serialize(rootX, null, mode);
                    elem.Add(rootX);

                    break;
                case SerializorMode.JSON:
                    JObject rootJ = new Newtonsoft.Json.Linq.JObject();
                    childObject.Serialize(null, rootJ, mode);
                    // In JSON the child becomes a nested object under childName, and a duplicate
                    // name throws, which the catch logs so the child is dropped.
                    json.Add(childName, rootJ);
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddChild", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Deserialize and create obj from elem
    /// </summary>
    internal static T GetChild<T>(XElement elem, JObject json, string childName, SerializorMode mode, int version = 0) where T : IWebSerializor, new()
    {
        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    // Only the first child element named childName is used. A null elem makes this
                    // line throw, which is caught and ends in default(T).
                    if (elem.Element(childName) == null)
                    {
                        return default(T);
                    }
                    T rtnObjX = new T();
                    // The version is passed through so the child's Deserialize can handle older
                    // layouts.
                    rtnObjX.Deserialize(elem.Element(childName), null, mode, version);
                    return rtnObjX;
                case SerializorMode.JSON:
                    JToken j = json[childName];
                    // A missing property, or one that is not a JSON object, gives default(T)
                    // rather than an exception.
                    if (j == null || !(j is JObject))
                    {
                        return default(T);
                    }

                    T rtnObjY = new T();
                    rtnObjY.Deserialize(null, (JObject)j, mode, version);
                    return rtnObjY;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetChild", null, RealtimeLogCategory.Shared);
        }

        // Reached only after a logged exception, because both branches return directly; an unknown
        // mode also leads here.
        return default(T);
    }

    /// <summary>
    /// Add the list of child objects of one type for serialization (as <see cref="AddArray(XElement, JObject, IEnumerable{IWebSerializor}, string, string, SerializorMode)"/>).
    /// </summary>
    internal static void AddArray<T>(XElement elem, JObject json, IEnumerable<T> childObjects, string childNameSingular, string childNamePlural, SerializorMode mode) where T : class, IWebSerializor
        => AddArray(elem, json, (IEnumerable<IWebSerializor>)childObjects, childNameSingular, childNamePlural, mode);

    /// <summary>
    /// Add the list of child objects for serialization
    /// </summary>
    internal static void AddArray(XElement elem, JObject json, IEnumerable<IWebSerializor> childObjects, string childNameSingular, string childNamePlural, SerializorMode mode)
    {
        try
        {
            // A null or empty sequence writes nothing, and GetArray then returns an empty list.
            if (childObjects == null || !childObjects.Any())
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // XML writes each child as a bare element named childNameSingular directly
                    // under elem, with no wrapper; childNamePlural matters only for JSON.
                    foreach (var childObj in childObjects)
                    {
                        XElement rootX = new XElement(childNameSingular);
                        childObj.Serialize(rootX, null, mode);
                        elem.Add(rootX);
                    }
                    break;
                case SerializorMode.JSON:
                    // The JSON array is attached only after every child is serialized. If one
                    // child throws, nothing is added in JSON, while in XML the children already
                    // appended stay.
                    JArray childArray = new JArray();
                    foreach (var childObj in childObjects)
                    {
                        JObject rootJ = new Newtonsoft.Json.Linq.JObject();
                        childObj.Serialize(null, rootJ, mode);
                        childArray.Add(rootJ);
                    }

                    json.Add(childNamePlural, childArray);
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddArray", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Deserialize and generate list of child objects
    /// </summary>
    internal static List<T> GetObject<T>(XElement elem, JObject json, string childNameSingular, string childNamePlural, SerializorMode mode, int version) where T : IWebSerializor, new()
    {
        // Reads the layout written by AddObject, in which each child is keyed by its ObjectName,
        // and the list keeps document order.
        var childList = new List<T>();

        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    if (elem.Element(childNamePlural) != null)
                    {
                        // Every child element of the wrapper is read, whatever its name, and the
                        // element name becomes the child's ObjectName.
                        foreach (var child in elem.Element(childNamePlural).Elements())
                        {
                            T childObj = new T();
                            childObj.Deserialize(child, null, mode, version);
                            // ObjectName is assigned after Deserialize, so it overrides any value
                            // Deserialize may have set.
                            childObj.ObjectName = child.Name.LocalName;
                            childList.Add(childObj);
                        }
                    }
                    break;
                case SerializorMode.JSON:
                    // In JSON the wrapper is an object keyed by name, not an array, so an array
                    // under this name yields an empty list.
                    JObject array = json[childNamePlural] as JObject;
                    if (array != null)
                    {
                        foreach (var prop in array.Properties())
                        {
                            // Properties whose values are not JSON objects are skipped.
                            JObject childJ = prop.Value as JObject;
                            if (childJ != null)
                            {
                                T childObj = new T();
                                childObj.Deserialize(null, childJ, mode, version);
                                childObj.ObjectName = prop.Name;
                                childList.Add(childObj);
                            }
                        }
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddArray", null, RealtimeLogCategory.Shared);
        }

        return childList;
    }

    /// <summary>
    /// Add the list of child objects of one type for serialization (as <see cref="AddObject(XElement, JObject, IEnumerable{IWebSerializor}, string, string, SerializorMode)"/>).
    /// </summary>
    internal static void AddObject<T>(XElement elem, JObject json, IEnumerable<T> childObjects, string childNameSingular, string childNamePlural, SerializorMode mode) where T : class, IWebSerializor
        => AddObject(elem, json, (IEnumerable<IWebSerializor>)childObjects, childNameSingular, childNamePlural, mode);

    /// <summary>
    /// Add the list of child objects for serialization
    /// </summary>
    internal static void AddObject(XElement elem, JObject json, IEnumerable<IWebSerializor> childObjects, string childNameSingular, string childNamePlural, SerializorMode mode)
    {
        try
        {
            if (childObjects == null || !childObjects.Any())
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    // The wrapper is named childNamePlural, and each child element is named by its
                    // ObjectName, which must be a valid XML name or XElement throws. Because the
                    // wrapper is added after the loop, a failure leaves nothing in elem.
                    XElement arr = new XElement(childNamePlural);
                    foreach (var childObj in childObjects)
                    {
                        XElement rootX = new XElement(childObj.ObjectName);
                        childObj.Serialize(rootX, null, mode);
                        arr.Add(rootX);
                    }
                    elem.Add(arr);
                    break;
                case SerializorMode.JSON:
                    JObject childArray = new JObject();
                    foreach (var childObj in childObjects)
                    {
                        JObject rootJ = new Newtonsoft.Json.Linq.JObject();
                        childObj.Serialize(null, rootJ, mode);
                        // Two children with the same ObjectName make JObject.Add throw, and since
                        // json.Add runs after the loop, the whole group is lost.
                        childArray.Add(new JProperty(childObj.ObjectName, rootJ));
                    }

                    json.Add(childNamePlural, childArray);
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddArray", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Add the list of child objects for serialization
    /// </summary>
    internal static void AddObjectSingleProperty(XElement elem, JObject json, IEnumerable<IWebSerializor> childObjects, string childNameSingular, string childNamePlural, SerializorMode mode)
    {
        // Unlike AddObject, every child serializes straight into one shared container, so children
        // add their own attributes or properties side by side with no per-child element.
        try
        {
            if (childObjects == null || !childObjects.Any())
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    XElement arr = new XElement(childNamePlural);
                    foreach (var childObj in childObjects)
                    {
                        // Children share the container, so if two write the same attribute name,
                        // the later value overwrites the earlier one in XML.
                        childObj.Serialize(arr, null, mode);
                    }
                    elem.Add(arr);
                    break;
                case SerializorMode.JSON:
                    JObject childArray = new JObject();
                    foreach (var childObj in childObjects)
                    {
                        // In JSON a repeated property name between children throws, the catch logs
                        // it, and the container is not attached.
                        childObj.Serialize(null, childArray, mode);
                    }

                    json.Add(childNamePlural, childArray);
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddArray", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Deserialize and generate list of child objects
    /// </summary>
    internal static List<T> GetObjectSingleProperty<T>(XElement elem, JObject json, string childNameSingular, string childNamePlural, SerializorMode mode, int version) where T : IWebSerializor, new()
    {
        // Reverses AddObjectSingleProperty: each attribute or property found in the container
        // becomes one new T, so the list's length equals the number of entries written, not the
        // number of original children.
        var childList = new List<T>();

        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    if (elem.Element(childNamePlural) != null)
                    {
                        // The attributes of the first element named childNamePlural are read in
                        // document order.
                        foreach (var child in elem.Element(childNamePlural).Attributes())
                        {
                            T childObj = new T();
                            // The XAttribute itself is handed to the child's Deserialize.
                            childObj.Deserialize(child, null, mode, version);
                            childList.Add(childObj);
                        }
                    }
                    break;
                case SerializorMode.JSON:
                    JObject array = json[childNamePlural] as JObject;
                    if (array != null)
                    {
                        foreach (var prop in array.Properties())
                        {
                            T childObj = new T();
                            // Each JProperty is passed whole, so the child can read both its name
                            // and its value.
                            childObj.Deserialize(null, prop, mode, version);
                            childList.Add(childObj);
                        }
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddArray", null, RealtimeLogCategory.Shared);
        }

        return childList;
    }

    /// <summary>
    /// Deserialize and generate list of child objects
    /// </summary>
    internal static List<T> GetArray<T>(XElement elem, JObject json, string childNameSingular, string childNamePlural, SerializorMode mode, int version) where T : IWebSerializor, new()
    {
        // Reads the layout written by AddArray: bare elements in XML and an array in JSON.
        var childList = new List<T>();

        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    // Only direct children named childNameSingular are read. A null elem throws,
                    // which the catch turns into an empty list.
                    foreach (var child in elem.Elements(childNameSingular))
                    {
                        T childObj = new T();
                        childObj.Deserialize(child, null, mode, version);
                        childList.Add(childObj);
                    }
                    break;
                case SerializorMode.JSON:
                    // If the property is missing or is not an array, an empty list comes back, and
                    // non-object entries in the array are skipped.
                    JArray array = json[childNamePlural] as JArray;
                    if (array != null)
                    {
                        foreach (var token in array)
                        {
                            JObject childJ = token as JObject;
                            if (childJ != null)
                            {
                                T childObj = new T();
                                childObj.Deserialize(null, childJ, mode, version);
                                childList.Add(childObj);
                            }
                        }
                    }
                    break;
            }

        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddArray", null, RealtimeLogCategory.Shared);
        }

        return childList;
    }

    /// <summary>
    /// Add the dictionary of child objects for serialization
    /// </summary>
    internal static void AddStringDictionary(XElement elem, JObject json, Dictionary<string, string> childObjects, string childNameSingular, string childNamePlural, string keyName, string valueName, SerializorMode mode)
    {
        try
        {
            // A null or empty dictionary writes nothing, and GetStringDictionary then returns an
            // empty dictionary.
            if (childObjects == null || !childObjects.Any())
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    foreach (var childObj in childObjects)
                    {
                        XElement rootX = new XElement(childNameSingular);
                        // Each pair becomes one element with two attributes. Because
                        // AddPropertyString skips empty text, a pair whose value is "" or null has
                        // no value attribute and reads back with a null value.
                        AddPropertyString(rootX, null, keyName, childObj.Key, mode);
                        AddPropertyString(rootX, null, valueName, childObj.Value, mode);
                        elem.Add(rootX);
                    }
                    break;
                case SerializorMode.JSON:
                    JArray childArray = new JArray();
                    foreach (var childObj in childObjects)
                    {
                        JObject rootJ = new Newtonsoft.Json.Linq.JObject();
                        // In JSON each pair becomes an object in an array, using the same key and
                        // value property names.
                        AddPropertyString(null, rootJ, keyName, childObj.Key, mode);
                        AddPropertyString(null, rootJ, valueName, childObj.Value, mode);
                        childArray.Add(rootJ);
                    }

                    json.Add(childNamePlural, childArray);
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddStringDictionary", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Deserialize and generate dictionary of child objects
    /// </summary>
    internal static Dictionary<string, string> GetStringDictionary(XElement elem, JObject json, string childNameSingular, string childNamePlural, string keyName, string valueName, SerializorMode mode)
    {
        // A dictionary is always returned; on failure it holds the pairs read before the
        // exception.
        var childList = new Dictionary<string, string>();

        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    foreach (var child in elem.Elements(childNameSingular))
                    {
                        string key = GetPropertyString(child, null, keyName, mode);
                        string val = GetPropertyString(child, null, valueName, mode);
                        // Entries whose key is missing, empty or whitespace are skipped.
                        if (!string.IsNullOrWhiteSpace(key))
                        {
                            // A repeated key makes Dictionary.Add throw, and the catch then
                            // returns the pairs gathered up to that point.
                            childList.Add(key, val);
                        }
                    }
                    break;
                case SerializorMode.JSON:
                    JArray array = json[childNamePlural] as JArray;
                    if (array != null)
                    {
                        foreach (var token in array)
                        {
                            JObject childJ = token as JObject;
                            if (childJ != null)
                            {
                                string key = GetPropertyString(null, childJ, keyName, mode);
                                string val = GetPropertyString(null, childJ, valueName, mode);
                                if (!string.IsNullOrWhiteSpace(key))
                                {
                                    childList.Add(key, val);
                                }
                            }
                        }
                    }
                    break;
            }

        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetStringDictionary", null, RealtimeLogCategory.Shared);
        }

        return childList;
    }

    /// <summary>
    /// Add the list of string values (each value is written directly as an element)
    /// </summary>
    internal static void AddStringList(XElement elem, JObject json, List<string> childObjects, string childNameSingular, string childNamePlural, SerializorMode mode)
    {
        try
        {
            // A null or empty list writes nothing, so a list that held only nulls still writes
            // entries, while an empty list reads back as empty.
            if (childObjects == null || !childObjects.Any())
            {
                return;
            }

            switch (mode)
            {
                case SerializorMode.XML:
                    foreach (var childObj in childObjects)
                    {
                        if (childObj == null)
                        {
                            // A null item is written as the marker text "*null*", which
                            // GetStringList turns back into null.
                            elem.Add(new XElement(childNameSingular, "*null*"));
                        }
                        else
                        {
                            elem.Add(new XElement(childNameSingular, childObj));
                        }
                    }
                    break;
                case SerializorMode.JSON:
                    JArray childArray = new JArray();
                    foreach (var childObj in childObjects)
                    {
                        if (childObj == null)
                        {
                            childArray.Add(new JValue("*null*"));
                        }
                        else
                        {
                            // In JSON each string becomes an array item, and null items use the
                            // same marker as in XML.
                            childArray.Add(new JValue(childObj));
                        }
                    }

                    json.Add(childNamePlural, childArray);
                    break;
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "AddStringList", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Gets the list of string values (each value is written directly as an element)
    /// </summary>
    internal static List<string> GetStringList(XElement elem, JObject json, string childNameSingular, string childNamePlural, SerializorMode mode)
    {
        // A list is always returned, empty or partial when reading fails.
        var childList = new List<string>();
        try
        {
            switch (mode)
            {
                case SerializorMode.XML:
                    foreach (var child in elem.Elements(childNameSingular))
                    {
                        var val = child.Value;
                        // Any item whose text is exactly "*null*" becomes null, including a real
                        // string with that content.
                        if (val == "*null*")
                        {
                            val = null;
                        }
                        childList.Add(val);
                    }
                    break;
                case SerializorMode.JSON:
                    JArray array = json[childNamePlural] as JArray;
                    if (array != null)
                    {
                        foreach (var token in array)
                        {
                            JValue jval = token as JValue;
                            if (jval != null)
                            {
                                string str = null;
                                // JObject.Parse can turn an ISO-looking string item into a date
                                // token, so such items are rewritten in the "s" pattern and may
                                // differ from the original text, for example by losing fractional
                                // seconds.
                                if (jval.Type == JTokenType.Date)
                                {
                                    // is a date object
                                    try
                                    {
                                        str = ((DateTime)token).ToString("s");
                                    }
                                    catch (Exception)
                                    {
                                        // If the date conversion fails, the raw text is used
                                        // instead, with the same null-marker check.
                                        str = (string)token;
                                        if (str == "*null*")
                                        {
                                            str = null;
                                        }
                                    }
                                }
                                else
                                {
                                    // is a string object
                                    str = (string)token;
                                    if (str == "*null*")
                                    {
                                        str = null;
                                    }
                                }
                                childList.Add(str);
                            }
                        }
                    }
                    break;
            }

        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetStringList", null, RealtimeLogCategory.Shared);
        }

        return childList;
    }

    /// <summary>
    /// Compress the string after XML or JSON serialization
    /// Simple Gzip compress string helper, use Convert
    /// </summary>
    /// <param name="text">Text.</param>
    public static string CompressString(
        string text)
    {
        // The UTF-8 byte count of the text, not its character count, is what the length header
        // records.
        byte[] buffer = Encoding.UTF8.GetBytes(text);
        using (var memoryCompressed = new MemoryStream())
        {
            byte[] compressed;
            byte[] result;
            // leaveOpen is true so that disposing the GZipStream writes the gzip trailer while the
            // underlying MemoryStream stays readable.
            using (var memoryUncompressed = new GZipStream(memoryCompressed, CompressionMode.Compress, true))
            {
                memoryUncompressed.Write(buffer, 0, buffer.Length);
            }

            // The stream is rewound before its full contents are copied out.
            memoryCompressed.Position = 0;
            compressed = new byte[memoryCompressed.Length];
            memoryCompressed.Read(compressed, 0, compressed.Length);

            // Four extra bytes at the front hold the uncompressed length, and the gzip data
            // follows.
            result = new byte[compressed.Length + 4];
            Buffer.BlockCopy(compressed, 0, result, 4, compressed.Length);
            // BitConverter uses the machine's byte order, so on a little-endian machine a 2-byte
            // text such as "{}" gets the header 02 00 00 00.
            Buffer.BlockCopy(BitConverter.GetBytes(buffer.Length), 0, result, 0, 4);
            // The output is "*RP*" followed by Base64 of header plus gzip data, which is the exact
            // shape DecompressString expects.
            return string.Format("*RP*{0}", Convert.ToBase64String(result));
        }
    }

    /// <summary>
    /// uncompress the data into string before XML or JSON deserialization
    /// Simple Gzip compress string helper, use Convert
    /// </summary>
    /// <param name="compressedText">Compressed text.</param>
    public static string DecompressString(
        string compressedText)
    {
        // The marker is optional; without it the whole string is treated as Base64.
        if (compressedText != null && compressedText.StartsWith("*RP*", StringComparison.Ordinal))
        {
            compressedText = compressedText.Substring(4);
        }

        // Null input or text that is not valid Base64 throws here, and nothing in this method
        // catches it.
        byte[] gZipBuffer = Convert.FromBase64String(compressedText);
        using (var memoryStream = new MemoryStream())
        {
            // The first four bytes give the expected decompressed size in the machine's byte
            // order. Input shorter than four bytes makes BitConverter throw.
            int dataLength = BitConverter.ToInt32(gZipBuffer, 0);
            // A negative length means the header is corrupt, so the method stops before any
            // decompression.
            if (dataLength < 0)
            {
                throw new InvalidDataException("Invalid compressed data length.");
            }
            // Only the gzip part after the 4-byte header is copied into the stream that will be
            // decompressed.
            memoryStream.Write(gZipBuffer, 4, gZipBuffer.Length - 4);

            using (var output = new MemoryStream())
            {
                var chunk = new byte[81920];

                memoryStream.Position = 0;
                using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                {
                    int remaining = dataLength;
                    // Reads until the header's byte count is reached. For a header of 100000 this
                    // reads 81920 bytes and then 18080, and any gzip data beyond that count is
                    // ignored.
                    while (remaining > 0)
                    {
                        int read = gZipStream.Read(chunk, 0, Math.Min(chunk.Length, remaining));
                        // A stream that ends before the promised length stops the loop, and the
                        // shorter output is still decoded.
                        if (read == 0)
                            break;
                        output.Write(chunk, 0, read);
                        remaining -= read;
                    }
                }

                // GetBuffer can be larger than the data written, so only output.Length bytes are
                // decoded as UTF-8.
                return Encoding.UTF8.GetString(output.GetBuffer(), 0, (int)output.Length);
            }
        }
    }

    #endregion
}
