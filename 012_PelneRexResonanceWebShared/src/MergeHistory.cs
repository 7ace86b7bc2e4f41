/*
 * Records one visitor being merged into another, holding source and target IDs, a direction, a
 * master flag and the merge date. It round-trips through the shared XML/JSON serializer under
 * short keys.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Shared;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared;

/// <summary>
/// Represents a merge record for a particular visitor.
/// </summary>
public class MergeHistory : WebSerializorBase
{
    public string FromVisitorID { get; set; }

    public string ToVisitorID { get; set; }

    public MergeDirection Direction { get; set; }

    public bool IsToMaster { get; set; }

    public DateTime MergeDate { get; set; }

    public override string TypeName
    {
        get { return "MergeHistory"; }
    }

    public override void Serialize(XElement elem, JObject json, SerializorMode mode)
    {
        SerializorHelper.AddPropertyString(elem, json, "fid", this.FromVisitorID, mode);
        SerializorHelper.AddPropertyString(elem, json, "tid", this.ToVisitorID, mode);
        // Direction is stored as its enum member name, so renaming a member stops older stored
        // values from parsing back.
        SerializorHelper.AddPropertyString(elem, json, "dir", this.Direction.ToString(), mode);
        SerializorHelper.AddPropertyBool(elem, json, "mst", this.IsToMaster, mode);
        SerializorHelper.AddPropertyDate(elem, json, "mDate", this.MergeDate, mode);
    }

    /// <summary>
    /// There is no try/catch here, so a failure while reading propagates to the caller.
    /// </summary>
    public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
    {
        this.FromVisitorID = SerializorHelper.GetPropertyString(elem, json, "fid", mode);
        this.ToVisitorID = SerializorHelper.GetPropertyString(elem, json, "tid", mode);
        var did = MergeDirection.MergeFrom;
        // On a failed parse, including a missing key, TryParse sets did to
        // default(MergeDirection), replacing its MergeFrom start value.
        Enum.TryParse<MergeDirection>(SerializorHelper.GetPropertyString(elem, json, "dir", mode), out did);
        this.Direction = did;
        this.MergeDate = SerializorHelper.GetPropertyDate(elem, json, "mDate", DateTime.Now, mode).Value;
        this.IsToMaster = SerializorHelper.GetPropertyBool(elem, json, "mst", false, mode);
    }
}
