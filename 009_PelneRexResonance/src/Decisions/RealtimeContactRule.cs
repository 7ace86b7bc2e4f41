using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A realtime decision rule on a contact's history (contact counts), looked up by the value of
    /// DatabaseLookupKey (the visitor value that identifies the contact, "VisitorID" unless an
    /// audience key names another). Its cache XML is the rule's own with the key in "lk", as the
    /// realtime server's lookups name their key.
    /// </summary>
    [Serializable]
    public class RealtimeContactRule : DecisionRuleBase
    {
        private string _databaseLookupKey = "VisitorID";

        [SerializorProperty("lk")]
        public string DatabaseLookupKey
        {
            get { return _databaseLookupKey; }
            set
            {
                if (_databaseLookupKey == value)
                {
                    return;
                }
                _databaseLookupKey = value;
                RaisePropertyChanged("DatabaseLookupKey");
            }
        }

        /// <summary>The contact count condition.</summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            return new List<DecisionAttributeFactoryItem>
            {
                new DecisionAttributeFactoryItem { Name = "Contact count", ItemType = FactoryItemType.ContactCount }
            };
        }

        protected override IDecisionRule CreateClone()
        {
            return new RealtimeContactRule { DatabaseLookupKey = _databaseLookupKey };
        }

        public override XElement GetCacheXML()
        {
            XElement elemRule = base.GetCacheXML();
            elemRule.SetAttributeValue("lk", _databaseLookupKey ?? string.Empty);
            return elemRule;
        }
    }
}
