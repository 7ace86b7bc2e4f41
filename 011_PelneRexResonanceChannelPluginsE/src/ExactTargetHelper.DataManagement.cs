using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// The pieces of the data management (file) import of the tracking events: the sync window
    /// and the staging table the loaded events land in.
    /// </summary>
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Adds the sync time stored (round-trip format) in the attribute of the sync details to
        /// the list, as UTC when toUniversalTime is set; a missing or unreadable value adds nothing.
        /// </summary>
        private static void AddDateToSynchDates(List<DateTime?> synchDates, XElement elemDetails, string attributeName, bool toUniversalTime)
        {
            var stored = elemDetails?.Attribute(attributeName)?.Value;
            if (string.IsNullOrEmpty(stored)
                || !DateTime.TryParse(stored, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var synchDate))
            {
                return;
            }

            synchDates.Add(toUniversalTime ? synchDate.ToUniversalTime() : synchDate);
        }

        /// <summary>
        /// True when the service holds at least one event of the type (OpenEvent, ClickEvent, ...)
        /// dated after the start.
        /// </summary>
        private static bool AreRecordsAvailable(SoapClient client, string eventType, DateTime start)
        {
            var request = new RetrieveRequest
            {
                ObjectType = eventType,
                Properties = new[] { "SendID" },
                Filter = new SimpleFilterPart
                {
                    Property = "EventDate",
                    SimpleOperator = SimpleOperators.greaterThan,
                    DateValue = new[] { start }
                }
            };

            PerformRetrieveRequest(client, request, RetryAttemptStart, 0, eventType, out var results, out _);
            return results != null && results.Any();
        }

        /// <summary>
        /// The staging table of one data management import (a new name each run): the loaded
        /// events by email address (EMAILADDRESS, FULFILLMENTSTATE, EVENTNAME, EVENTDATE, SENDID)
        /// and the unsubscribes (DateUnsubscribed, UnsubscribedMethod), the columns the offer
        /// history update joins on.
        /// </summary>
        private static DatabaseTable CreateStateDMTable(IExactTargetChannel channel, IQueryGenerator queryGenerator, string defaultSchema)
        {
            var dmTable = new DatabaseTable
            {
                TableName = queryGenerator.GetDBLimitedFieldName("PELNEREXSFMC" + Guid.NewGuid().ToString("N").ToUpperInvariant()),
                Schema = defaultSchema
            };

            dmTable.AddColumn("EMAILADDRESS", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 254));
            dmTable.AddColumn("FULFILLMENTSTATE", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 64));
            dmTable.AddColumn("EVENTNAME", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 2000));
            dmTable.AddColumn("EVENTDATE", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0));
            dmTable.AddColumn("SENDID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0));
            dmTable.AddColumn("DateUnsubscribed", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0));
            dmTable.AddColumn("UnsubscribedMethod", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50));

            return dmTable;
        }
    }
}
