/*
 * Bundles a workflow data context, a list of channel executions, an XML element, database adapter
 * objects and several settings into one mutable object. No defaults are set, so any reference left
 * unassigned stays null.
 */
namespace PelneRex.Amazon.Shared.Pinpoint
{
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Shared.DataModels.Client;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class SendLevelReportingArgs
    {
        public InteractionWorkflowDataContext DataContext { get; set; }

        public List<ChannelExecution> ActiveFulfillmentActivities { get; set; }

        public XElement ElementConfig { get; set; }

        public DatabaseAdapterObjects DatabaseObjects { get; set; }

        /// <summary>
        /// An unset flag is false; the connection string beside it is a separate value and may be
        /// null.
        /// </summary>
        public bool IsOpsWorkflowEnabled { get; set; }

        public string OpsConnectionString { get; set; }

        public string SuppressionTable { get; set; }

        public string SuppressionTableKey { get; set; }
    }
}
