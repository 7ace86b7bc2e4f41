/*
 * Records a visitor's page: name, host, visit dates, published instance, visit count and a list of
 * PageSmartAssetResult entries looked up by PublishID. Serialize and Deserialize map each stored
 * property to a short key through SerializorHelper and log rather than throw on error.
 * PageSmartAssetResult maps its three fields the same way but has no try/catch of its own. Merge
 * folds another record into this one: it keeps the later visit date and the higher instance id,
 * adds the visit counts, and appends copies of lookup entries whose PublishID is new.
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

public class WebPageName : WebSerializorBase
{
    /// <summary>
    /// Searched by TryGetSmartAssetResult; Merge adds an entry only when no existing entry has the
    /// same PublishID, but entries loaded by Deserialize are not checked for duplicates.
    /// </summary>
    public List<PageSmartAssetResult> DynamicContentLookup { get; set; } = new List<PageSmartAssetResult>();

    public string PageName { get; set; }

    public string HostDomain { get; set; }

    public DateTime DateLastVisited { get; set; }

    /// <summary>
    /// Nullable: a missing "lDec" stays null, unlike DateLastVisited, which falls back to
    /// DateTime.Now.
    /// </summary>
    public DateTime? DateLastDecision { get; set; }

    public int PublishedInstanceID { get; set; }

    public int NumberOfVisits { get; set; }

    /// <summary>
    /// Not part of Serialize or Deserialize, and Merge leaves it unchanged.
    /// </summary>
    public string ImpressionID { get; set; }

    public override string TypeName
    {
        get
        {
            return "Page";
        }
    }

    /// <summary>
    /// Linear scan that returns the first entry whose PublishID is equal by ordinal string
    /// comparison. A null list or no match gives false with result null. A null publishID matches
    /// an entry whose PublishID is also null.
    /// </summary>
    public bool TryGetSmartAssetResult(string publishID, out PageSmartAssetResult result)
    {
        result = null;
        if (DynamicContentLookup != null)
        {
            foreach (var dcl in DynamicContentLookup)
            {
                if (dcl.PublishID == publishID)
                {
                    result = dcl;
                    return true;
                }
            }
        }
        return false;
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        try
        {
            SerializorHelper.AddPropertyString(elem, json, "n", PageName, mode);
            SerializorHelper.AddPropertyString(elem, json, "h", HostDomain, mode);
            SerializorHelper.AddPropertyDate(elem, json, "lV", DateLastVisited, mode);
            SerializorHelper.AddPropertyDate(elem, json, "lDec", DateLastDecision, mode);
            SerializorHelper.AddPropertyInt(elem, json, "pubid", this.PublishedInstanceID, mode);
            SerializorHelper.AddPropertyInt(elem, json, "noV", this.NumberOfVisits, mode);
            SerializorHelper.AddArray(elem, json, this.DynamicContentLookup, "dyn", "dyn", mode);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error serializing WebPage", null, RealtimeLogCategory.Shared);
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        try
        {
            PageName = SerializorHelper.GetPropertyString(elem, json, "n", mode);
            HostDomain = SerializorHelper.GetPropertyString(elem, json, "h", mode);
            DateLastVisited = SerializorHelper.GetPropertyDate(elem, json, "lV", DateTime.Now, mode).Value;
            DateLastDecision = SerializorHelper.GetPropertyDate(elem, json, "lDec", null, mode);
            this.PublishedInstanceID = SerializorHelper.GetPropertyInt(elem, json, "pubid", 0, mode).Value;
            this.NumberOfVisits = SerializorHelper.GetPropertyInt(elem, json, "noV", 0, mode).Value;
            this.DynamicContentLookup = SerializorHelper.GetArray<PageSmartAssetResult>(elem, json, "dyn", "dyn", mode, version);

        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey", null, RealtimeLogCategory.Shared);
        }
    }

    /// <summary>
    /// page must be non-null; its DateLastDecision, PageName, HostDomain and ImpressionID are
    /// ignored. Example: this has 3 visits and instance 5, page has 2 visits and instance 7, so the
    /// result has 5 visits and instance 7.
    /// </summary>
    public void Merge(WebPageName page)
    {
        if (this.DateLastVisited < page.DateLastVisited)
        {
            this.DateLastVisited = page.DateLastVisited;
        }
        if (this.PublishedInstanceID < page.PublishedInstanceID)
        {
            this.PublishedInstanceID = page.PublishedInstanceID;
        }
        this.NumberOfVisits += page.NumberOfVisits;
        if (this.DynamicContentLookup == null)
        {
            this.DynamicContentLookup = new List<PageSmartAssetResult>();
        }
        if (page.DynamicContentLookup != null)
        {
            foreach (var dcl in page.DynamicContentLookup)
            {
                // For each incoming entry the whole list is scanned. A new object is added rather
                // than page's own entry, so the two lists never share an entry.
                if (this.DynamicContentLookup.Where(a => a.PublishID == dcl.PublishID).Count() == 0)
                {
                    this.DynamicContentLookup.Add(new PageSmartAssetResult()
                    {
                        HistoryID = dcl.HistoryID,
                        Index = dcl.Index,
                        PublishID = dcl.PublishID
                    });
                }
            }
        }
    }
}

/// <summary>
/// One lookup entry whose publish id, index string and history id are stored under "id", "ix" and
/// "hid". With no try/catch here, read or write errors reach the caller.
/// </summary>
public class PageSmartAssetResult : WebSerializorBase
{
    public string PublishID { get; set; }

    public string Index { get; set; }

    public int HistoryID { get; set; }

    public override string TypeName
    {
        get
        {
            return "PageSmartAssetResult";
        }
    }

    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        this.PublishID = SerializorHelper.GetPropertyString(elem, json, "id", mode);
        this.Index = SerializorHelper.GetPropertyString(elem, json, "ix", mode);
        this.HistoryID = SerializorHelper.GetPropertyInt(elem, json, "hid", 0, mode).Value;
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        SerializorHelper.AddPropertyString(elem, json, "id", this.PublishID, mode);
        SerializorHelper.AddPropertyString(elem, json, "ix", this.Index, mode);
        SerializorHelper.AddPropertyInt(elem, json, "hid", this.HistoryID, mode);
    }
}
