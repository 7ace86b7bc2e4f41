/*
 * Carries an offer's channel execution id, contact id, date added and a list of WebParameter
 * values, and reads and writes them through SerializorHelper under short keys. Serialize writes
 * "V" with AddObject. Deserialize picks the reader for "V" by the version passed in. Errors in
 * either direction are logged rather than thrown, which can leave a partly filled result.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Linq;
using System.Text.Json.Serialization;

using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Web.Shared;

public class WebOffer : WebSerializorBase
{
    /// <summary>
    /// Starts empty; Deserialize replaces it with the list read for "V".
    /// </summary>
    public List<WebParameter> Values { get; set; } = new List<WebParameter>();

    public string ChannelExecutionID { get; set; }

    public string RPContactID { get; set; }

    /// <summary>
    /// A missing "dtA" reads back as DateTime.Now at the moment of deserializing.
    /// </summary>
    public DateTime DateAdded { get; set; }

    public override string TypeName
    {
        get
        {
            return "Offer";
        }
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyString(elem, json, "exID", ChannelExecutionID, mode);
            SerializorHelper.AddPropertyString(elem, json, "cID", RPContactID, mode);
            SerializorHelper.AddPropertyDate(elem, json, "dtA", DateAdded, mode);
            SerializorHelper.AddObject(elem, json, Values, "V", "V", mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing WebOffer", null, RealtimeLogCategory.Shared);
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            ChannelExecutionID = SerializorHelper.GetPropertyString(elem, json, "exID", mode);
            RPContactID = SerializorHelper.GetPropertyString(elem, json, "cID", mode);
            DateAdded = SerializorHelper.GetPropertyDate(elem, json, "dtA", DateTime.Now, mode).Value;
            // Version 1 and above is read with GetObject, matching the AddObject call in
            // Serialize; versions below 1 are read with GetArray under the same "V" key.
            if (version >= 1)
            {
                Values = SerializorHelper.GetObject<WebParameter>(elem, json, "V", "V", mode, version);
            }
            else
            {
                Values = SerializorHelper.GetArray<WebParameter>(elem, json, "V", "V", mode, version);
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey", null, RealtimeLogCategory.Shared);
        }
    }
}
