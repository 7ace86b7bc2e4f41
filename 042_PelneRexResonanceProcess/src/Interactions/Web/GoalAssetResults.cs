/*
 * Carries one published instance's goal-driven asset state (its test phase, assessment and expiry
 * dates, whether it is active, what it optimizes for and whether its ML model is ready) as a data
 * contract, filled either by its setters or from one op_PublishGoalDrivenAsset row.
 */
using System;
using System.Runtime.Serialization;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// The goal-driven asset state of one published instance, taken from its op_PublishGoalDrivenAssets
    /// row: the test phase and assessment dates, whether optimization is still active and the goal it
    /// optimizes for.
    /// </summary>
    [DataContract]
    public class GoalAssetResults
    {
        /// <summary>
        /// Builds an empty instance that is then filled through the property setters.
        /// </summary>
        public GoalAssetResults()
        {
        }

        /// <summary>
        /// Copies every column of the row one for one. The two assessment dates stay null when the
        /// row has none, because they are the only nullable dates here.
        /// </summary>
        public GoalAssetResults(op_PublishGoalDrivenAsset row)
        {
            PublishID = row.PublishID;
            PageHistoryID = row.PageHistoryID;
            ObjectID = row.ObjectID;
            PublishedDate = row.PublishedDate;
            EndTestPhaseDate = row.EndTestPhaseDate;
            LastGoalAssessmentDate = row.LastGoalAssessmentDate;
            NextGoalAssessmentDate = row.NextGoalAssessmentDate;
            ExpiryDate = row.ExpiryDate;
            IsActive = row.IsActive;
            OptimizationType = row.OptimizationType;
            GoalName = row.GoalName;
            IsMLModelReady = row.IsMLModelReady;
        }

        [DataMember]
        public Guid PublishID { get; set; }
        [DataMember]
        public int PageHistoryID { get; set; }
        [DataMember]
        public Guid ObjectID { get; set; }
        [DataMember]
        public DateTime PublishedDate { get; set; }
        [DataMember]
        public DateTime EndTestPhaseDate { get; set; }
        [DataMember]
        public DateTime? LastGoalAssessmentDate { get; set; }
        [DataMember]
        public DateTime? NextGoalAssessmentDate { get; set; }
        [DataMember]
        public DateTime ExpiryDate { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
        [DataMember]
        public string OptimizationType { get; set; }
        [DataMember]
        public string GoalName { get; set; }
        [DataMember]
        public bool IsMLModelReady { get; set; }
    }
}
