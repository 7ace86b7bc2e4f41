using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// One row of an analysis: the attribute value (or, in multi-attribute mode, the value of each
    /// attribute), the crosstab value, and the aggregations' results for it.
    /// </summary>
    [Serializable]
    public class AnalyzeCell
    {
        [SerializorProperty("mam")]
        public bool IsMultiAttributeMode { get; set; }

        [SerializorProperty("mav")]
        public List<MultiAttributeItem> MultiAttributeValues { get; set; } = new List<MultiAttributeItem>();

        [SerializorProperty("av")]
        public object? AttributeValue { get; set; }

        [SerializorProperty("avt")]
        public string? AttributeValueTranslation { get; set; }

        [SerializorProperty("ctv")]
        public object? CrossTabAttributeValue { get; set; }

        [SerializorProperty("tc")]
        public double TotalCount { get; set; }

        [SerializorProperty("res")]
        public List<AggregateResult> Results { get; set; } = new List<AggregateResult>();

        /// <summary>
        /// The value's translation when there is one, else the value ("null" for none); in
        /// multi-attribute mode the values joined by ", ".
        /// </summary>
        public string Label
        {
            get
            {
                if (IsMultiAttributeMode)
                {
                    return string.Join(", ", MultiAttributeValues.Select(v => v.AttributeValue?.ToString() ?? "null"));
                }
                if (!string.IsNullOrEmpty(AttributeValueTranslation))
                {
                    return AttributeValueTranslation!;
                }
                return AttributeValue?.ToString() ?? "null";
            }
        }
    }
}
