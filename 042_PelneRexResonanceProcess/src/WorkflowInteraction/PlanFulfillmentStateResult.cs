/*
 * Holds one activity's value and cumulative value within an interaction result, linked upward
 * through an InteractionResult reference that is not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class PlanFulfillmentStateResult
    {
        public InteractionStateResult InteractionResult { get; set; }

        [DataMember]
        public Int32 WorkflowAssociationInstanceID { get; set; }

        [DataMember]
        public string ActivityName { get; set; }

        [DataMember]
        public decimal Value { get; set; }

        [DataMember]
        public decimal CumulativeValue { get; set; }

        /// <summary>
        /// Serialized as UTC under "_LastUpdateDate"; the property converts local times on the way
        /// in and hands back local time.
        /// </summary>
        [DataMember(Name = "_LastUpdateDate")]
        private DateTime _lastUpdateDate;

        public DateTime LastUpdateDate
        {
            get
            {
                return _lastUpdateDate.ToLocalTime();
            }
            set
            {
                _lastUpdateDate = value.ToUniversalTime();
            }
        }
    }
}
