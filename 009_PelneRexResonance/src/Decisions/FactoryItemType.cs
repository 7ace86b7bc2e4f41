using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The available Factoryitem types to present to the Decision UI
    /// </summary>
    public enum FactoryItemType
    {
        /// <summary>
        /// Each remap attribute reads the older stored name into this member, so stored rules keep
        /// their meaning after renames.
        /// </summary>
        [XmlEnumRemapValue("Attribute")]
        String,
        [XmlEnumRemapValue("FloatingAttribute")]
        Date,
        [XmlEnumRemapValue("IntegerAttribtue")]
        Numeric,
        [XmlEnumRemapValue("SystemAttribute")]
        Boolean,
        /// <summary>
        /// Members without a remap are stored under their own names; renaming one breaks stored
        /// rules.
        /// </summary>
        Score,
        PageHits,
        DriveTime,
        MessageHistory,
        EngagementGroup,
        EventState,
        JSON,
        [XmlEnumRemapValue("JSONAttribute")]
        DynamicContent,
        Tuple,
        [XmlEnumRemapValue("AbstractDecisionAttribute")]
        SelectionRule,
        DatabaseDocument,
        Band,
        ContactCount,
        Geofence,
        Aggregate,
        /// <summary>The category that holds an audience's default metadata items.</summary>
        count,
        /// <summary>A metadata value held for the contact in the offer history.</summary>
        metacontact,
        DecisionAttributeOfferInformation,
        TextValueWithList,
        NumericSubRange,
        CachedTextExpression,
        /// <summary>A category heading of the attribute list (IsCategory): no attribute of its own.</summary>
        Group,
        /// <summary>A field that offers the values of a reference list.</summary>
        ListField,
        Category = Group
    }
}
