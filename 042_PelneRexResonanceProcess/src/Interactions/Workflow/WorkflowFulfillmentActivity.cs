/*
 * An action activity that holds a list of fulfillment activities and builds no dataflow actions.
 * The list starts empty and is replaced by reference through SetFulfillmentActivities, so later
 * changes to the passed list show up in FulfillmentActvities. It reports itself as a fulfillment
 * activity and uses empty report names.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Logging;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class WorkflowFulfillmentActivity : ActionActivityBase
    {
        private List<IFulfillmentActivity> _fulfillmentActvities = new List<IFulfillmentActivity>();

        public WorkflowFulfillmentActivity()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call.
        /// </summary>
        public override List<IActionDataflow> BuildActions()
        {
            return new List<IActionDataflow>();
        }

        internal void SetFulfillmentActivities(List<IFulfillmentActivity> activities)
        {
            _fulfillmentActvities = activities;
        }

        public override List<IFulfillmentActivity> FulfillmentActvities
        {
            get
            {
                return _fulfillmentActvities;
            }
        }

        public override bool IsFulfillmentActivity => true;

        protected override string ReportObjectName => "";

        protected override string ReportObjectDescription => "";
    }
}
