/*
 * One name entry in an offer-history contact rule. The owning rule sets ParentFilter when the
 * entry joins or leaves its Values collection.
 */
using System.Xml.Xsl;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class OfferHistoryFieldValue : SerializorBase
    {
        public OfferHistoryFieldValue()
        {

        }
        [ParentSerializorObject()]
        public ContactRuleOfferHistoryName ParentFilter
        {
            get;
            set;
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // Renaming re-runs validation.
                base.Name = value;
                ValidationStateChanged();
            }
        }
    }
}
