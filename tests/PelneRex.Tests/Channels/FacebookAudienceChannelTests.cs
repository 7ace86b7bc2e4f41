using System.Xml.Linq;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;
using Xunit;
using static PelneRex.Tests.Channels.FacebookCustomAudienceChannelTests;
using static PelneRex.Tests.Channels.FacebookOfflineEventChannelTests;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The event set is created (staging) and the events uploaded at the fixed Graph API address (see
/// FacebookCustomAudienceChannelTests), so the run here stages its event set as staging leaves it and holds no valid event.
/// </summary>
public class FacebookAudienceChannelTests
{
    [Fact]
    public void Real_time_offline_event_run_tracks_the_rejected_events_and_records_the_event_set_against_the_execution()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var template = new FacebookAudienceTemplate
        {
            AudienceActionType = FacebookAudienceActionType.OfflineEvent,
            OfflineEventTemplate = new FacebookAudienceOfflineEventTemplate { DatasetId = "7001", UploadTag = "store-sales", CustomerData = EventFields(db) }
        };
        var (instance, fulfil) = RealtimeRun<ActionInstanceFacebookAudience>(db, nameof(ChannelFacebookAudience), template,
            ("c1", Event(db, "Refund", "3")), ("c2", Event(db, "Purchase", null)), ("c3", Event(db, "lead", null, DateTime.Now.AddDays(-100).ToString("s"))));
        var staged = Path.Combine(Outgoing(instance), "upload.xml");
        new XElement("r", new XAttribute("eid", "7001"), new XAttribute("ut", "store-sales")).Save(staged);

        fulfil();

        var qg = db.Objects.QueryGenerator;
        var invalid = db.Objects.DatabaseAccess.GetDatatable(
            "SELECT \"RPContactID\", \"EventName\", \"ChannelExecutionID\" FROM public.\"OfferHistory_FBOfflineInvalidEventsTracking\" ORDER BY \"RPContactID\"");
        Assert.Equal(new[] { $"c1 Refund {instance.ChannelExecutionID}", $"c2 Purchase {instance.ChannelExecutionID}", $"c3 Lead {instance.ChannelExecutionID}" },
            invalid.Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]} {r[1]} {r[2]}"));
        var sent = db.Objects.DatabaseAccess.GetDatatable("SELECT \"OfflineEventID\", \"ChannelExecutionID\" FROM public.\"OfferHistory_FBOfflineEventsTracking\"");
        Assert.Equal($"7001 {instance.ChannelExecutionID}", string.Join(",", sent.Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]} {r[1]}")));
        // the event set is marked as recorded, so a later batch of the activity does not record it again
        Assert.Equal("0", (string?)XElement.Load(staged).Attribute("st"));
        Assert.Empty(Directory.GetFiles(Outgoing(instance), "*.json"));
    }

    [Fact]
    public void Real_time_offline_event_run_whose_event_set_cannot_be_created_leaves_no_event_set_file_behind()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var template = new FacebookAudienceTemplate
        {
            AudienceActionType = FacebookAudienceActionType.OfflineEvent,
            OfflineEventTemplate = new FacebookAudienceOfflineEventTemplate { OfflineEventName = "Store sales", UploadTag = "store-sales", CustomerData = EventFields(db) }
        };
        var (instance, fulfil) = RealtimeRun<ActionInstanceFacebookAudience>(db, nameof(ChannelFacebookAudience), template, ("c1", Event(db, "Refund", "3")));

        // the channel has no ad account, so the event set the run stages for itself is not created
        Assert.ThrowsAny<Exception>(fulfil);

        // so a later run creates it again instead of uploading to no event set
        Assert.False(System.IO.File.Exists(Path.Combine(Outgoing(instance), "upload.xml")));
    }
}
