/*
 * Maps the XTMAILING request root for XmlSerializer. Each property becomes an unqualified child
 * element.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Models
{
    [System.SerializableAttribute()]
    [System.ComponentModel.Localizable(false)]
    [System.Xml.Serialization.XmlRootAttribute("XTMAILING")]
    public class XtMailing
    {
        [System.Xml.Serialization.XmlElementAttribute("CAMPAIGN_ID", Form = XmlSchemaForm.Unqualified)]
        public string CampaignID {get; set;}

        [System.Xml.Serialization.XmlElementAttribute("TRANSACTION_ID", Form=XmlSchemaForm.Unqualified)]
        public string TransactionId {get; set;}

        [System.Xml.Serialization.XmlElementAttribute("SHOW_ALL_SEND_DETAIL", Form=XmlSchemaForm.Unqualified)]
        public bool ShowAllSendDetail {get; set;}

        [System.Xml.Serialization.XmlElementAttribute("NO_RETRY_ON_FAILURE", Form=XmlSchemaForm.Unqualified)]
        public bool NoRetryOnFailure {get; set;}

        /// <summary>
        /// XmlElement on an array writes one RECIPIENT element per entry with no wrapping element.
        /// A null array writes none. The two booleans are written as true or false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RECIPIENT", Form=XmlSchemaForm.Unqualified)]
        public Recipient[] Recipient {get; set;}
        
        [System.Xml.Serialization.XmlElementAttribute("SAVE_COLUMNS", Form=XmlSchemaForm.Unqualified)]
        public ColumnNames SaveColumns {get; set;}
    }
}
