/*
 * Tests the Twilio channel: offline configuration calls to a messaging-service API on a
 * LoopbackServer, validation of the suppression table override, the event store writing webhook
 * events to a tenant's PostgreSQL warehouse, and the precision of dates in the suppression store.
 * AppSettingsConfig.Plugins is process-wide, so the test that swaps it restores it in finally.
 */
using Microsoft.Extensions.Logging.Abstractions;
using PelneRex.Resonance.Interactions.Channels.Twilio;
using PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class TwilioChannelTests
{
    [Fact]
    public void Channel_loads_its_messaging_services_from_the_messaging_service()
    {
        using var server = new LoopbackServer(_ => (200, "[{\"sid\":\"MG123\"}]"));
        var back = new ChannelTwilio { MessagingServiceID = "MG123", UseTestMode = true };

        var saved = AppSettingsConfig.Plugins;
        // The channel finds the messaging-service API through TmsBaseUrl in the global plugin
        // settings, which are swapped here and restored afterwards.
        AppSettingsConfig.Plugins = new PelneRexPluginConfiguration { Twilio = new TwilioSettings { TmsBaseUrl = server.Url } };
        try
        {
            // The operation load_messaging_services returns the service's JSON answer unchanged,
            // while an unknown operation name throws.
            Assert.Equal("[{\"sid\":\"MG123\"}]", back.PerformOfflineConfiguration("", "load_messaging_services", ""));
            Assert.ThrowsAny<Exception>(() => back.PerformOfflineConfiguration("", "delete_everything", ""));
        }
        finally
        {
            AppSettingsConfig.Plugins = saved;
        }

        // There is only one request, so the rejected operation never reached the server.
        var request = Assert.Single(server.Requests);
        Assert.Equal(("GET", "/api/v1/messagingService"), (request.Method, request.PathAndQuery));
    }

    [Fact]
    public void Channel_validation_reports_a_suppression_table_override_that_names_the_shared_table()
    {
        // The override differs from the shared table name TwilioSMS_Suppression only in case, and
        // it is still reported, so the comparison ignores case; a distinct name clears the issue.
        var channel = new ChannelTwilio { MessagingServiceID = "MG123", IsSuppressionTableOverridden = true, SuppressionTableNameOverride = "twiliosms_SUPPRESSION" };
        // Contains finds a freshly built issue in ValidationIssues, so the issues compare by
        // value.
        var collision = new PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation.TwilioChannelValidationIssue.SuppressionTableNameCollision().ToValidationIssue();

        Assert.Contains(collision, channel.ValidationIssues);

        channel.SuppressionTableNameOverride = "TwilioSMS_Suppression_Marketing";
        Assert.DoesNotContain(collision, channel.ValidationIssues);
    }
    [Fact]
    public async Task Event_store_creates_the_events_table_in_the_tenants_warehouse_and_writes_the_batch()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // The factory ignores its argument and returns this database's objects for any tenant.
        var store = new TwilioEventStore(_ => db.Objects, NullLogger<TwilioEventStore>.Instance);

        // Two writes go to the same tenant; the events table must exist after the first and take
        // the rows of both.
        await store.WriteNortaliaTwilioEventsAsync(db.Tenant.ClientID, [Event("SM1", "delivered", "C1"), Event("SM2", "failed", "C1")]);
        await store.WriteNortaliaTwilioEventsAsync(db.Tenant.ClientID, [Event("SM3", "sent", "C2")]);

        var rows = db.Objects.DatabaseAccess.GetDatatable(
            "SELECT \"MessageSid\", \"MessageStatus\", \"CorrelationID\", \"NortaliaTwilioEventsId\" FROM public.\"NORTALIA_TwilioEvents\" ORDER BY \"MessageSid\"");
        Assert.Equal(["SM1 delivered C1", "SM2 failed C1", "SM3 sent C2"], rows.Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]} {r[1]} {r[2]}"));
        // Every row gets its own NortaliaTwilioEventsId, a string, so three rows give three
        // distinct ids.
        Assert.Equal(3, rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[3]).Distinct().Count());
        // WrittenTenants lists the tenant only once despite two writes.
        Assert.Equal([db.Tenant.ClientID], store.WrittenTenants);
    }

    [Fact]
    public void Suppression_store_keeps_activity_dates_to_the_whole_second()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var store = PelneRex.Resonance.Interactions.Channels.Twilio.Suppression.TwilioSuppressionStore.ForTenant(db.Tenant.Connections, db.Objects);

        // The activity time carries 400 milliseconds.
        store.Append([new("+353871234567", new DateTime(2026, 3, 1, 10, 15, 30, 400), "MG123", "+353861234567", "STOP")]);

        Assert.Equal("+353871234567 STOP", string.Join(",", store.ReadActivityEntries("MG123").Select(e => $"{e.PhoneNumber} {e.Activity}")));
        var qg = db.Objects.QueryGenerator;
        // Identifiers are quoted through the query generator, and the suppression table is read
        // from the write schema.
        var stored = db.Objects.DatabaseAccess.GetDatatable($"SELECT {qg.GetDatabaseObjectIndentifier("ActivityDate")} FROM {qg.GetDatabaseObjectIndentifier(qg.WriteSchema)}.{qg.GetDatabaseObjectIndentifier("TwilioSMS_Suppression")}");
        // Read back, the activity time has lost its 400 milliseconds, so only whole seconds are
        // stored.
        Assert.Equal(new DateTime(2026, 3, 1, 10, 15, 30), (DateTime)stored.Rows[0][0]);
    }

    /// <summary>
    /// Builds an outbound-message event for messaging service MG123 with the given message SID,
    /// status and correlation id; every other field is a constant or null.
    /// </summary>
    private static NortaliaTwilioEvent Event(string messageSid, string status, string correlationId) => new()
    {
        MessagingServiceSid = "MG123", ApiVersion = "2010-04-01", MessageStatus = status, SmsSid = messageSid, SmsStatus = status,
        To = "+353871234567", From = "+353861234567", MessageSid = messageSid, AccountSid = "AC1", ErrorMessage = null, ErrorCode = null,
        EventType = "outbound_message", MessagingServiceSidFromEvent = null, ClickTime = null, SmsSidFromEvent = null, Link = null,
        AccountSidFromEvent = null, StatusCallback = null, UserAgent = null, ToCountry = "IE", ToState = null, SmsMessageSid = null,
        NumMedia = null, ToCity = null, FromZip = null, FromState = null, FromCity = null, Body = null, FromCountry = "IE", ToZip = null,
        NumSegments = "1", CorrelationId = correlationId,
    };
}
