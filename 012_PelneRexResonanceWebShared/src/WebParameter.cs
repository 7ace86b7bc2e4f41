/*
 * Holds a named parameter whose value takes one of three shapes, tracked by the IsCollection and
 * IsJSON flags. The shapes are a string list, a JObject, or any other single object. The Value
 * setter picks the shape by runtime type, and the getter reads it back, with a list collapsing to
 * its most frequent entry. Serialize writes the list or the single value under "v", and the
 * JObject under "vj" in JSON only. Deserialize checks "vj" first; otherwise it sorts "v" into list
 * or single by type.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Linq;
using System.Text.Json.Serialization;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Web.Shared;

public class WebParameter : WebSerializorBase
{
    public string ParameterName { get; set; }

    public string ParameterID { get; set; }

    public object Value
    {
        get
        {
            if (this.IsCollection)
            {
                var collection = this.ValueCollection;
                if (collection == null)
                {
                    return null;
                }
                // Returns the mode of the list: group equal strings, order the groups by size
                // descending, and take the first key. For [a, b, b] this gives b. Ties go to the
                // value seen first, since GroupBy keeps first-seen order and OrderByDescending is
                // stable. An empty list gives null.
                return collection
                    .GroupBy(v => v)
                    .OrderByDescending(v => v.Count())
                    .Select(v => v.Key)
                    .FirstOrDefault();
            }
            else if (this.IsJSON)
            {
                return this.ValueJSON;
            }
            else
            {
                return this.ValueSingle;
            }
        }
        // Both flags are set on every assignment so only one shape is active; the stores for the
        // other shapes keep their old contents. A null value goes to the last branch.
        set
        {
            if (value is List<string> col)
            {
                this.IsCollection = true;
                this.IsJSON = false;
                this.ValueCollection = col;
            }
            else if (value is JObject json)
            {
                this.IsCollection = false;
                this.IsJSON = true;
                this.ValueJSON = json;
            }
            else
            {
                this.IsCollection = false;
                this.IsJSON = false;
                this.ValueSingle = value;
            }
        }
    }

    public List<string> ValueCollection { get; set; }

    public object ValueSingle { get; set; }

    /// <summary>
    /// Left out of System.Text.Json output; the custom Serialize writes it as "vj" instead.
    /// </summary>
    [JsonIgnore]
    public JObject ValueJSON { get; set; }

    public bool IsCollection { get; set; }

    public bool IsJSON { get; set; }

    public DateTime Updated { get; set; }

    public bool IsLoadEnabled { get; set; }

    public bool IgnoreForCache { get; set; }

    public override string TypeName
    {
        get
        {
            return "Parameter";
        }
    }

    /// <summary>
    /// Returns ParameterName when ParameterID is the fixed string Deserialize assigns for a blank
    /// "i", otherwise the id.
    /// </summary>
    public override string ObjectName
    {
        get
        {
            if (this.ParameterID == "00000000-0000-0000-0000-000000000000")
            {
                return this.ParameterName;
            }

            return this.ParameterID;
        }
        set
        {
            if (string.IsNullOrWhiteSpace(this.ParameterName))
            {
                this.ParameterName = value;
            }
            else
            {
                this.ParameterID = value;
            }
        }
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            // The name is written only when ParameterID differs from that fixed string; a null
            // ParameterID also passes this test.
            if (this.ParameterID != "00000000-0000-0000-0000-000000000000")
            {
                SerializorHelper.AddPropertyString(elem, json, "n", ParameterName, mode);
            }
            SerializorHelper.AddPropertyDate(elem, json, "u", Updated, mode);
            SerializorHelper.AddPropertyBool(elem, json, "iLE", IsLoadEnabled, mode);
            if (IsCollection)
            {
                SerializorHelper.AddPropertyObject(elem, json, "v", ValueCollection, mode);
            }
            else if (IsJSON && this.ValueJSON != null && json != null)
            {
                json.Add(new JProperty("vj", this.ValueJSON));
            }
            else
            {
                SerializorHelper.AddPropertyObject(elem, json, "v", ValueSingle, mode);
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing WebParameter", null, RealtimeLogCategory.Shared);
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            this.ParameterID = SerializorHelper.GetPropertyString(elem, json, "i", mode);
            if (string.IsNullOrWhiteSpace(this.ParameterID))
            {
                this.ParameterID = "00000000-0000-0000-0000-000000000000";
            }
            ParameterName = SerializorHelper.GetPropertyString(elem, json, "n", mode);
            Updated = SerializorHelper.GetPropertyDate(elem, json, "u", DateTime.Now, mode).Value;
            // A missing "iLE" reads as true, while a missing "u" falls back to DateTime.Now.
            IsLoadEnabled = SerializorHelper.GetPropertyBool(elem, json, "iLE", true, mode);

            // Both flags are reset before reading, so a reused instance does not keep its previous
            // shape.
            IsCollection = false;
            IsJSON = false;
            if (json?.ContainsKey("vj") == true)
            {
                IsJSON = true;
                // If "vj" holds something other than an object, IsJSON is still true but ValueJSON
                // keeps whatever it held before.
                if (json["vj"] is JObject v)
                {
                    this.ValueJSON = v;
                }
            }
            else
            {
                var value = SerializorHelper.GetPropertyObject(elem, json, "v", null, mode);
                // Only a List<string> counts as a collection; any other result, including null,
                // becomes ValueSingle.
                if (value is List<string> col)
                {
                    IsCollection = true;
                    ValueCollection = col;
                }
                else
                {
                    ValueSingle = value;
                }
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey", null, RealtimeLogCategory.Shared);
        }
    }

}
