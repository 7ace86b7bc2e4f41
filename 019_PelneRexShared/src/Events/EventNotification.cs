/*
 * Carries one event notification: its name, optional user ID, texts, a key/value detail map and
 * attachment strings, serialised either by data contract or through a compact XML form. The
 * InnerXML getter writes an event element with short attribute names and child A and d elements,
 * and its setter reads the same shape back. The constructor creates the detail map and attachment
 * list that both directions of InnerXML use.
 */
using System.Runtime.Serialization;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System;

namespace PelneRex.Shared.Events
{
    [DataContract]
    public class EventNotification
    {
        [DataMember]
        public string EventName { get; set; }

        [DataMember]
        public Guid? NotifyingUserID { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string SecondaryDescription { get; set; }

        [DataMember]
        public string EmailFooter { get; set; }

        [DataMember]
        public Dictionary<string, string> Details { get; set; }

        [DataMember]
        public List<string> FileAttachments { get; set; }

        /// <summary>
        /// Carries no DataMember, so it is left out of the data contract and forms a separate XML
        /// route.
        /// </summary>
        [Localizable(false)]
        public XElement InnerXML
        {
            get
            {
                var ret = new XElement("event");
                // SetAttributeValue with a null value adds no attribute, so unset text fields
                // simply leave their attribute out.
                ret.SetAttributeValue("n", EventName);
                if (NotifyingUserID != null)
                {
                    ret.SetAttributeValue("u", NotifyingUserID.ToString());
                }
                ret.SetAttributeValue("s", Subject);
                ret.SetAttributeValue("ds", Description);
                ret.SetAttributeValue("ef", EmailFooter);
                ret.SetAttributeValue("sds", SecondaryDescription);
                foreach (var attach in FileAttachments)
                {
                    ret.Add(new XElement("A", attach));
                }
                foreach (var key in Details)
                {
                    XElement pair = new XElement("d");
                    pair.SetAttributeValue("k", key.Key);
                    pair.SetAttributeValue("v", key.Value);
                    ret.Add(pair);
                }
                return ret;
            }
            set
            {
                // Only attributes that are present overwrite; a missing attribute leaves that
                // property's current value in place.
                if (value.Attribute("n") != null)
                    EventName = value.Attribute("n").Value;
                if (value.Attribute("u") != null)
                    NotifyingUserID = new Guid(value.Attribute("u").Value);
                if (value.Attribute("s") != null)
                    Subject = value.Attribute("s").Value;
                if (value.Attribute("ds") != null)
                    Description = value.Attribute("ds").Value;
                if (value.Attribute("ef") != null)
                    EmailFooter = value.Attribute("ef").Value;
                if (value.Attribute("sds") != null)
                    SecondaryDescription = value.Attribute("sds").Value;
                // Unlike the scalar fields, details and attachments are replaced wholesale by what
                // the element holds.
                Details.Clear();
                FileAttachments = new List<string>();
                foreach (XElement attach in value.Elements("A"))
                {
                    // Blank or whitespace-only A elements are dropped, so they do not round-trip.
                    if (string.IsNullOrWhiteSpace(attach.Value) == true)
                    {
                        continue;
                    }
                    FileAttachments.Add(attach.Value);
                }
                foreach (XElement pair in value.Elements("d"))
                {
                    if (pair.Attribute("v") == null)
                    {
                        continue;
                    }
                    // Assigning by index means a repeated key keeps its last value: k="a" v="1"
                    // followed by k="a" v="2" yields Details["a"] == "2".
                    Details[pair.Attribute("k").Value] = pair.Attribute("v").Value;
                }
            }
        }

        public EventNotification()
        {
            Details = new Dictionary<string, string>();
            FileAttachments = new List<string>();
        }
    }
}
