/*
 * Groups the inputs an email tracking step takes as one object: database adapter objects, a
 * suppression table name, active channel executions, XML details and a connection string. Only
 * DatabaseObjects is declared non-nullable.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.DataModels.Client;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua
{
    /// <summary>
    /// Email tracking data parameter.
    /// </summary>
    class EmailTrackingDataParameter
    {
        public DatabaseAdapterObjects DatabaseObjects { get; set; }

        public string? SuppressionTableName { get; set; }

        public List<ChannelExecution>? ActiveFulfillmentActivities { get; set; }

        public XElement? Details { get; set; }

        public string? ConnectionString { get; set; }
    }
}
