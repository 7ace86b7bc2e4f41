/*
 * Stores the outcome of one selection rule: the rule's ID, whether it passed, and when. It reads
 * and writes these through SerializorHelper under the short keys "id", "res" and "resDate", using
 * either an XML element or a JSON object depending on the mode.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public class VisitorSelectionRuleResult : WebSerializorBase
    {
        public Guid RuleID { get; set; }

        public bool Result { get; set; }

        public DateTime ResultDate { get; set; }

        public override string TypeName => "Selection Rule Result";

        /// <summary>
        /// Guid.Empty, false and the current local time are passed to the helpers as the fallback
        /// values for the three keys.
        /// </summary>
        public override void Deserialize(XElement? elem, JObject? json, SerializorMode mode, int version)
        {
            RuleID = (Guid)SerializorHelper.GetPropertyGUID(elem, json, "id", Guid.Empty, mode)!;
            Result = SerializorHelper.GetPropertyBool(elem, json, "res", false, mode);
            ResultDate = (DateTime)SerializorHelper.GetPropertyDate(elem, json, "resDate", DateTime.Now, mode)!;
        }

        /// <summary>
        /// The keys written here must match the ones Deserialize reads, or a round trip would lose
        /// the values.
        /// </summary>
        public override void Serialize(XElement? elem, JObject? json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyGUID(elem, json, "id", RuleID, mode);
            SerializorHelper.AddPropertyBool(elem, json, "res", Result, mode);
            SerializorHelper.AddPropertyDate(elem, json, "resDate", ResultDate, mode);
        }
    }
}
