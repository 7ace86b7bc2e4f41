/*
 * Groups the inputs for send level reporting in one object: the interaction workflow data context,
 * database adapter objects, active channel executions, XML details and a connection string, all
 * nullable.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.DataModels.Client;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua
{
    /// <summary>
    /// Send level reporting parameter.
    /// </summary>
    class SendLevelReportingParameter
    {
        public InteractionWorkflowDataContext? DataContext { get; set; }

        public DatabaseAdapterObjects? DatabaseObjects { get; set; }

        public List<ChannelExecution>? ActiveFulfillmentActivities { get; set; }

        public XElement? Details { get; set; }

        public string? ConnectionString { get; set; }
    }
}
