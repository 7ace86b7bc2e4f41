/*
 * Holds a session's visitor ID, session ID and first and last visit times, and writes or reads
 * them through SerializorHelper in either XML or JSON form, chosen by mode. Serialize and
 * Deserialize use the same short keys, so a key changed in one must change in the other.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public class Session : WebSerializorBase
    {
        public string VisitorID { get; set; }

        public string SessionID { get; set; }

        public DateTime? FirstVisit { get; set; }

        public DateTime? LastVisit { get; set; }

        public override string TypeName { get { return "Session"; } }

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            try
            {
                // Null dates are handed to AddPropertyDate as they are; what it writes for them
                // depends on SerializorHelper.
                SerializorHelper.AddPropertyString(elem, json, "sVID", VisitorID, mode);
                SerializorHelper.AddPropertyString(elem, json, "sID", SessionID, mode);
                SerializorHelper.AddPropertyDate(elem, json, "sFs", FirstVisit, mode);
                SerializorHelper.AddPropertyDate(elem, json, "sLs", LastVisit, mode);
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so a failing property can leave the output only
                // partly written.
                TraceLogHelper.SendTraceError(e, "Error serializing Session", null, RealtimeLogCategory.Shared);
            }
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            try
            {
                // Properties are read in order and a failure stops the rest: properties read
                // earlier keep their new values while later ones keep what they had before.
                VisitorID = SerializorHelper.GetPropertyString(elem, json, "sVID", mode);
                SessionID = SerializorHelper.GetPropertyString(elem, json, "sID", mode);
                // A missing date falls back to the null default passed here.
                FirstVisit = SerializorHelper.GetPropertyDate(elem, json, "sFs", null, mode);
                LastVisit = SerializorHelper.GetPropertyDate(elem, json, "sLs", null, mode);
            }
            catch (Exception e)
            {
                TraceLogHelper.SendTraceError(e, "Error deserializing Session", null, RealtimeLogCategory.Shared);
            }
        }
    }
}
