/*
 * Holds a device the visitor was seen on, with its ID, user agent and first and last seen UTC
 * times, and round-trips it through SerializorHelper under the short names dID, dUA, dFs and dLs.
 * Both directions catch any exception and only log it. A failure part way therefore leaves the
 * output partly written or the properties partly filled, and the caller is not told.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// A device that a visitor was seen on, kept in the visitor's profile (WebVisitor.Devices).
    /// </summary>
    public class Device : WebSerializorBase
    {
        public string DeviceID { get; set; }

        public string UserAgentString { get; set; }

        public DateTime? FirstSeenUTC { get; set; }

        public DateTime? LastSeenUTC { get; set; }

        public override string TypeName { get { return "Device"; } }

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            try
            {
                SerializorHelper.AddPropertyString(elem, json, "dID", DeviceID, mode);
                SerializorHelper.AddPropertyString(elem, json, "dUA", UserAgentString, mode);
                SerializorHelper.AddPropertyDate(elem, json, "dFs", FirstSeenUTC, mode);
                SerializorHelper.AddPropertyDate(elem, json, "dLs", LastSeenUTC, mode);
            }
            catch (Exception e)
            {
                // Logged under the Shared category and not rethrown.
                TraceLogHelper.SendTraceError(e, "Error serializing Device", null, RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// The version argument is ignored; every stored form is read by the same names that
        /// Serialize writes.
        /// </summary>
        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            try
            {
                DeviceID = SerializorHelper.GetPropertyString(elem, json, "dID", mode);
                UserAgentString = SerializorHelper.GetPropertyString(elem, json, "dUA", mode);
                FirstSeenUTC = SerializorHelper.GetPropertyDate(elem, json, "dFs", null, mode);
                LastSeenUTC = SerializorHelper.GetPropertyDate(elem, json, "dLs", null, mode);
            }
            catch (Exception e)
            {
                TraceLogHelper.SendTraceError(e, "Error deserializing Device", null, RealtimeLogCategory.Shared);
            }
        }
    }
}
