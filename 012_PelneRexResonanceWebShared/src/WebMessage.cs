/*
 * Holds one served message's list, slot and identity data, turns it to and from XML or JSON
 * through SerializorHelper, and copies it onto a RealtimeEvent. Each property is stored under a
 * short key, and Serialize and Deserialize use the same key for it. If a key is renamed in only
 * one of them, that value falls back to its default on read. Both methods log exceptions and
 * return rather than throw, so a failure midway leaves the element, JSON or object partly filled.
 * CopyMasterDetails starts a new message that keeps the list and slot data but none of the
 * per-message fields.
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

public class WebMessage : WebSerializorBase
{
    /// <summary>
    /// Starts as an empty list so callers can add to it without a null check; Deserialize replaces
    /// it with whatever GetDateList returns for "hst".
    /// </summary>
    public List<DateTime> History { get; set; } = new List<DateTime>();

    public string MessageListName { get; set; }

    public string MessageStaticID { get; set; }

    /// <summary>
    /// Nullable: Deserialize leaves it null when "mID" is absent, and SetEventDetails copies it to
    /// the event only when it holds a value above zero.
    /// </summary>
    public int? MessageID { get; set; }

    public string MessageName { get; set; }

    /// <summary>
    /// Read with a fallback of 0 when "lMID" is absent; SetEventDetails sends it as the event's
    /// MessageListID.
    /// </summary>
    public int MessageListMasterID { get; set; }

    public int MessageListInstanceID { get; set; }

    public string SlotName { get; set; }

    /// <summary>
    /// A missing "dts" reads back as DateTime.Now at the moment of deserializing, not as a fixed
    /// default.
    /// </summary>
    public DateTime LastServed { get; set; }

    public int? ChannelExecutionID { get; set; }

    public string RPContactID { get; set; }

    public string Context { get; set; }

    /// <summary>
    /// Neither written by Serialize nor read by Deserialize, so it does not survive a round trip.
    /// </summary>
    public bool DefaultSelected { get; set; }

    public override string TypeName
    {
        get
        {
            return "Message";
        }
    }

    /// <summary>
    /// MessageID, MessageName, ChannelExecutionID, RPContactID, Context and DefaultSelected stay at
    /// their defaults, and History is a new empty list.
    /// </summary>
    public WebMessage CopyMasterDetails()
    {
        WebMessage webMessage = new WebMessage();
        webMessage.LastServed = LastServed;
        webMessage.MessageListName = MessageListName;
        webMessage.SlotName = SlotName;
        webMessage.MessageStaticID = MessageStaticID;
        webMessage.MessageListMasterID = MessageListMasterID;
        webMessage.MessageListInstanceID = MessageListInstanceID;
        return webMessage;
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyString(elem, json, "lN", MessageListName, mode);
            SerializorHelper.AddPropertyString(elem, json, "sID", MessageStaticID, mode);
            SerializorHelper.AddPropertyInt(elem, json, "mID", MessageID, mode);
            SerializorHelper.AddPropertyString(elem, json, "mN", MessageName, mode);
            SerializorHelper.AddPropertyInt(elem, json, "lMID", MessageListMasterID, mode);
            SerializorHelper.AddPropertyInt(elem, json, "lIID", MessageListInstanceID, mode);
            SerializorHelper.AddPropertyString(elem, json, "sN", SlotName, mode);
            SerializorHelper.AddPropertyDate(elem, json, "dts", LastServed, mode);
            SerializorHelper.AddPropertyInt(elem, json, "chEX", this.ChannelExecutionID, mode);
            SerializorHelper.AddPropertyString(elem, json, "rCID", RPContactID, mode);
            SerializorHelper.AddPropertyString(elem, json, "cxt", Context, mode);
            // The same name "hst" is passed for both the list and its items.
            SerializorHelper.AddDateList(elem, json, History, "hst", "hst", mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing WebMessage", null, RealtimeLogCategory.Shared);
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            MessageListName = SerializorHelper.GetPropertyString(elem, json, "lN", mode);
            MessageStaticID = SerializorHelper.GetPropertyString(elem, json, "sID", mode);
            MessageID = SerializorHelper.GetPropertyInt(elem, json, "mID", null, mode);
            MessageName = SerializorHelper.GetPropertyString(elem, json, "mN", mode);
            // Passing 0 as the fallback is what lets .Value be read here; "mID" and "chEX" pass
            // null instead and keep the nullable result.
            MessageListMasterID = SerializorHelper.GetPropertyInt(elem, json, "lMID", 0, mode).Value;
            MessageListInstanceID = SerializorHelper.GetPropertyInt(elem, json, "lIID", 0, mode).Value;
            SlotName = SerializorHelper.GetPropertyString(elem, json, "sN", mode);
            LastServed = SerializorHelper.GetPropertyDate(elem, json, "dts", DateTime.Now, mode).Value;
            this.ChannelExecutionID = SerializorHelper.GetPropertyInt(elem, json, "chEX", null, mode);
            RPContactID = SerializorHelper.GetPropertyString(elem, json, "rCID", mode);
            Context = SerializorHelper.GetPropertyString(elem, json, "cxt", mode);
            History = SerializorHelper.GetDateList(elem, json, "hst", "hst", mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// Fills the event from this message and appends four metadata items marked IgnoreForCache.
    /// Because items are appended rather than replaced, calling this twice on one event duplicates
    /// them. The visitor id is set only when non-blank, so an existing one is kept.
    /// </summary>
    public void SetEventDetails(RealtimeEvent elemEvent, string visitorID)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(visitorID))
            {
                elemEvent.VisitorID = visitorID;
            }
            // Creates the list when it is missing, so the Add calls below have something to append
            // to.
            if (elemEvent.Metadata == null)
            {
                elemEvent.Metadata = new List<EventMetaItem>();
            }
            elemEvent.MessageListID = this.MessageListMasterID;
            elemEvent.Metadata.Add(new EventMetaItem() { Name = "insID", Value = this.MessageListInstanceID.ToString(), IgnoreForCache = true });
            // Message id and name go on the event only for a positive id; null, 0 or a negative id
            // leaves the event's values as they were.
            if (this.MessageID.HasValue)
            {
                if (this.MessageID.Value > 0)
                {
                    elemEvent.MessageID = MessageID;
                    elemEvent.MessageName = MessageName;
                }
            }
            elemEvent.Metadata.Add(new EventMetaItem() { Name = "lstName", Value = this.MessageListName, IgnoreForCache = true });
            elemEvent.Metadata.Add(new EventMetaItem() { Name = "dlvMeth", Value = "Landing Page", IgnoreForCache = true });
            // The "s" format gives the sortable yyyy-MM-ddTHH:mm:ss form, with no time zone
            // offset.
            elemEvent.Metadata.Add(new EventMetaItem() { Name = "lstSrv", Value = this.LastServed.ToString("s"), IgnoreForCache = true });
        }
        catch (Exception ex)
        {
            throw;
        }
    }
}
