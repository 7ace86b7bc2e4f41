#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class Send : APIObject
{
    public int? NumberSent { get; set; }

    public int? NumberDelivered { get; set; }

    public int NumberErrored { get; set; }

    [XmlIgnore]
    public bool NumberErroredSpecified { get; set; }

    public int InvalidAddresses { get; set; }

    [XmlIgnore]
    public bool InvalidAddressesSpecified { get; set; }

    public int ExistingUnsubscribes { get; set; }

    [XmlIgnore]
    public bool ExistingUnsubscribesSpecified { get; set; }

    public int ExistingUndeliverables { get; set; }

    [XmlIgnore]
    public bool ExistingUndeliverablesSpecified { get; set; }

    public int ForwardedEmails { get; set; }

    [XmlIgnore]
    public bool ForwardedEmailsSpecified { get; set; }

    public Email Email { get; set; }

    public DateTime? SentDate { get; set; }

    public string EmailName { get; set; }

    public string Subject { get; set; }

    public string Status { get; set; }
}
