#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
[XmlInclude(typeof(PermissionSet))]
[XmlInclude(typeof(Permission))]
[XmlInclude(typeof(Role))]
[XmlInclude(typeof(TrackingUser))]
[XmlInclude(typeof(BusinessUnit))]
[XmlInclude(typeof(Activity))]
[XmlInclude(typeof(ActivityInstance))]
[XmlInclude(typeof(Task))]
[XmlInclude(typeof(TaskInstance))]
[XmlInclude(typeof(Subscriber))]
[XmlInclude(typeof(DataFolder))]
[XmlInclude(typeof(DataExtension))]
[XmlInclude(typeof(DataExtensionTemplate))]
[XmlInclude(typeof(DataExtensionField))]
[XmlInclude(typeof(ObjectExtension))]
[XmlInclude(typeof(DataExtensionObject))]
[XmlInclude(typeof(Send))]
[XmlInclude(typeof(Email))]
[XmlInclude(typeof(EmailSendDefinition))]
[XmlInclude(typeof(SendDefinitionList))]
[XmlInclude(typeof(FilterDefinition))]
[XmlInclude(typeof(SenderProfile))]
[XmlInclude(typeof(SendClassification))]
[XmlInclude(typeof(ImportDefinition))]
[XmlInclude(typeof(ImportResultsSummary))]
[XmlInclude(typeof(FileTransferLocation))]
[XmlInclude(typeof(FileTransferActivity))]
[XmlInclude(typeof(Portfolio))]
[XmlInclude(typeof(LinkSend))]
[XmlInclude(typeof(Link))]
[XmlInclude(typeof(TrackingEvent))]
[XmlInclude(typeof(BounceEvent))]
[XmlInclude(typeof(ClickEvent))]
[XmlInclude(typeof(OpenEvent))]
[XmlInclude(typeof(UnsubEvent))]
[XmlInclude(typeof(ForwardedEmailEvent))]
[XmlInclude(typeof(ForwardedEmailOptInEvent))]
[XmlInclude(typeof(SMSTriggeredSend))]
[XmlInclude(typeof(SMSTriggeredSendDefinition))]
[XmlInclude(typeof(ScheduleDefinition))]
[XmlInclude(typeof(ResultItem))]
public abstract class APIObject
{
    public ClientID Client { get; set; }

    public string PartnerKey { get; set; }

    public DateTime CreatedDate { get; set; }

    [XmlIgnore]
    public bool CreatedDateSpecified { get; set; }

    public int ID { get; set; }

    [XmlIgnore]
    public bool IDSpecified { get; set; }

    public string ObjectID { get; set; }

    public string CustomerKey { get; set; }
}
