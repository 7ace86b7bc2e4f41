/*
 * Holds plain records with settable properties and no behavior: a start and end date pair, flags
 * describing a piece of dynamic content, and a tracked item's status with error details.
 */
using System;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    public sealed record BulkExportDateRange
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    internal sealed record DynamicAssetInfo
    {
        /// <summary>
        /// Both flags start false, so content counts as neither HTML nor subject-line unless set.
        /// </summary>
        public bool IsHtml { get; set; } = false;

        public bool IsSubjectLineContent { get; set; } = false;

        public DynamicContent? Content { get; set; }
    }

    public sealed record Track
    {
        public string? UniqueId { get; set; }

        public string? Status { get; set; }

        public DateTime Created { get; set; }

        /// <summary>
        /// Defaults to zero when no error code is assigned.
        /// </summary>
        public int ErrorCode { get; set; }

        public string? ErrorMessage { get; set; }
    }
}
