namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Represents a field type in OfferHistory
    /// </summary>
    public enum OfferHistoryFieldType
    {
        /// <summary>
        /// Represents no filter field type
        /// </summary>
        NoFilter,
        /// <summary>
        /// Represents Offer field type - Email in example
        /// </summary>
        DeliveryMethod,
        /// <summary>
        /// Represents Interaction Name field type - WebPushEmail in example
        /// </summary>
        InteractionName,
        /// <summary>
        /// Represents Audience Output Name field type - Large Card in example
        /// </summary>
        AudienceOutputName,
        /// <summary>
        /// Represents Offer Activity Name field type - Email 1 in example
        /// </summary>
        OfferActivityName,
        /// <summary>
        /// Represents Offer Name field type - Despacito in example
        /// </summary>
        OfferName,
        /// <summary>
        /// Represents Channel Name field type - Experience in example
        /// </summary>
        ChannelName,
        /// <summary>
        /// Field held in the offer history metadata.
        /// </summary>
        Metadata,
        Text
    }
}
