/*
 * Data contracts for the outcome of an email content check, plus the workflow activity that
 * carries the check's test-send setup. A result groups a zip file location, spam-check and
 * inbox-preview entries, a workflow association instance ID and a timestamp. Each spam entry has a
 * state, an optional score and whether the email was found in spam. Each preview entry has image
 * and thumbnail paths, with and without content blocking. The activity keeps a UserID through its
 * serializer properties and stores its TestSendDefinition as DataContract XML text inside the
 * activity's properties element.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Security;
using PelneRex.Resonance.Services;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using System.Web;
using System.Xml.Linq;
namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    [DataContract]
    public class EmailContentCheckerResult
    {
        /// <summary>
        /// Serialized field that holds the time in UTC; ResultTimestamp converts the value on the
        /// way in and out.
        /// </summary>
        [DataMember(Name = "_ResultTimestamp")]
        DateTime _resultTimestamp;

        [DataMember]
        public string ZipFileLocation { get; set; }

        [DataMember]
        public List<SpamCheckResult> SpamCheckResults { get; set; } = new List<SpamCheckResult>();

        [DataMember]
        public List<InboxPreviewResult> InboxPreviewResults { get; set; } = new List<InboxPreviewResult>();

        [DataMember]
        public int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// Not a DataMember itself. It stores value.ToUniversalTime() and returns the stored value
        /// in local time, so a Local or Unspecified input is treated as local time when stored.
        /// </summary>
        public DateTime ResultTimestamp { 
            get
            {
                return _resultTimestamp.ToLocalTime();
            }
            set
            {
                _resultTimestamp = value.ToUniversalTime();
            }
        }
    }

    [DataContract]
    public class SpamCheckResult
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<string> Details { get; set; } = new List<string>();

        [DataMember]
        public EmailCheckResultState State { get; set; }

        [DataMember]
        public double? SpamScore { get; set; }

        [DataMember]
        public bool IsFoundInSpam { get; set; }
    }

    [DataContract]
    public class InboxPreviewResult
    {
        [DataMember]

        public string Name { get; set; }

        [DataMember]
        public EmailCheckResultState State { get; set; }

        [DataMember]
        public bool IsContentBlockingSupported { get; set; }

        [DataMember]
        public string WindowImageThumbnailPath { get; set; }

        [DataMember]
        public string WindowImagePath { get; set; }

        [DataMember]
        public string FullPageImageThumbnailPath { get; set; }

        [DataMember]
        public string FullPageImagePath { get; set; }

        [DataMember]
        public string WindowImageContentBlockedThumbnailPath { get; set; }

        [DataMember]
        public string WindowImageContentBlockedPath { get; set; }

        [DataMember]
        public string FullPageImageContentBlockedThumbnailPath { get; set; }

        [DataMember]
        public string FullPageContentBlockedImagePath { get; set; }

    }

    public class EmailContentCheckerActivity : InteractionActivityBase
    {
        public override bool IsValidEndActivity => true;

        #region IPropertyInterfaceXmlSerializor

        private Guid _userID;
        [SerializorProperty("uID")]
        public Guid UserID
        {
            get { return _userID; }
            set
            {
                if (_userID == value)
                {
                    return;
                }
                _userID = value;
                RaisePropertyChanged("UserID");
            }
        }

        /// <summary>
        /// Not a SerializorProperty; it persists only through the sDef attribute in PropertiesXML.
        /// </summary>
        public TestSendDefinition SendDefinition { get; set; }

        protected override XNamespace DefaultNamespace => InteractionWorkflow.InteractiveLibraryNamespace;

        protected override XElement PropertiesXML
        {
            get
            {
                XElement elemRoot = base.PropertiesXML;

                // The definition is written with DataContractSerializer, decoded as UTF-8 and
                // stored as a single attribute string. A null definition writes no attribute.
                if (SendDefinition is not null)
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(TestSendDefinition));
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ser.WriteObject(ms, this.SendDefinition);
                        string data = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                        elemRoot.SetAttributeValue("sDef", data);
                    }
                }

                return elemRoot;
            }
            set
            {
                // Base properties load first. A missing sDef attribute leaves the current
                // SendDefinition as it is.
                base.PropertiesXML = value;

                if (value.Attribute("sDef") is not null)
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(TestSendDefinition));
                    StringReader sr = new StringReader(value.Attribute("sDef").Value);
                    SendDefinition = (TestSendDefinition)ser.ReadObject(System.Xml.XmlReader.Create(sr));
                }
            }
        }

        /// <summary>
        /// Element name used for this activity's XML; it differs from the class name.
        /// </summary>
        protected override string NodeName => "EmailValidationActivity";

        #endregion
    }

}
