/*
 * Plain property holder with no logic: a client ID, page-publish and published IDs, a
 * ModelDataProfile, a direct-publish flag and a last goal-assessment date.
 */
using PelneRex.Resonance.Web.Shared.ModelService;
using System;

namespace PelneRex.Shared.ModelService
{
    public class ModelInstance
    {
        public Guid ClientID { get; set; }
        public int PagePublishID { get; set; }
        public Guid PublishedID { get; set; }
        public ModelDataProfile DataProfile { get; set; }
        public bool IsDirectContentPublish { get; set; }
        public DateTime LastGoalAssessmentDate { get; set; }
    }
}
