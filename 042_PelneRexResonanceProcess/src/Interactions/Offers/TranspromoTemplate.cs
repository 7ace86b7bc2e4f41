using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Offers;

/// <summary>
/// A template for engage transpromo content
/// </summary>
public class TranspromoTemplate: OfferTemplateBase
{
    private List<CascadeRuleDetails> _cascadeRuleDetailList;

    public override string DeliveryMethod { get { return "Transpromo"; } }

    /// <summary>
    /// RPD-2040 : Client API user to get the cascade rule details (history table and lookup table names)
    /// </summary>
    [SerializorProperty("c")]
    public List<CascadeRuleDetails> CascadeRuleDetailList
    {
        get
        {
            return _cascadeRuleDetailList;
        }
        set
        {
            // The reference check skips the change notification when the same list is assigned
            // again.
            if (_cascadeRuleDetailList == value)
            {
                return;
            }

            _cascadeRuleDetailList = value;
            // Only the reference is compared, so changing the list in place raises no
            // notification.
            this.RaisePropertyChanged("CascadeRuleDetailList");
        }
    }
        
    /// <summary>
    /// Get the deliver type
    /// </summary>
    public override DeliveryTypes DeliveryType
    {
        get
        {
            return DeliveryTypes.Direct;
        }
    }
}

    /// <summary>
    /// Used for transpromo cascade rule
    /// </summary>
    public class CascadeRuleDetails
    {
        [SerializorProperty("n")]
        public string DefinitionName { get; set; }

        [SerializorProperty("h")]
        public string HistoryTable { get; set; }

        [SerializorProperty("l")]
        public string SlotLookuptable { get; set; }
    }
