/*
 * Wraps one API reply: a success flag, record and page totals, an optional error code and message,
 * and an array of T items.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    [DataContract]
    public record SurveyResult<T> where T : SgObject
    {
        /// <summary>
        /// This is required and always written, even when false, so a reply without result_ok fails
        /// under a serializer that enforces IsRequired.
        /// </summary>
        [DataMember(Name = "result_ok", IsRequired = true, EmitDefaultValue = true)]
        public bool Success { get; set; }

        /// <summary>
        /// A zero total is left out when serializing, since it is the int default.
        /// </summary>
        [DataMember(Name = "total_count", IsRequired = false, EmitDefaultValue = false)]
        public int TotalRecordCount { get; set; }

        [DataMember(Name = "total_pages", IsRequired = false, EmitDefaultValue = false)]
        public int TotalResultPagesCount { get; set; }

        [DataMember(Name = "code", IsRequired = false, EmitDefaultValue = false)]
        public int? ErrorCode { get; set; }

        [DataMember(Name = "message", IsRequired = false, EmitDefaultValue = false)]
        public string? ErrorMessage { get; set; }

        [DataMember(Name = "data", IsRequired = false, EmitDefaultValue = false)]
        public T[]? Data { get; set; }
    }
}
