/*
 * Tests real-time fulfilment of the Facebook offline event channel against a PostgreSQL customer
 * database, using run helpers from the custom audience tests. The fields helper adds event columns
 * to the customers table and maps them, along with surname and city, to upload headers. The
 * trigger helper gives the values for one event. Of three triggers, only the valid one is written
 * to the outgoing JSON, the two invalid ones are tracked in a warehouse table, and the upload
 * itself is then refused.
 */
using System.Collections.ObjectModel;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;
using Xunit;
using static PelneRex.Tests.Channels.FacebookCustomAudienceChannelTests;

namespace PelneRex.Tests.Channels;

/// <summary>The upload itself goes to the fixed Graph API address (see FacebookCustomAudienceChannelTests).</summary>
public class FacebookOfflineEventChannelTests
{
    /// <summary>
    /// A local time one day back in sortable ISO form, used as the default event time; the expected
    /// Unix seconds are parsed from this same string.
    /// </summary>
    internal static readonly string Yesterday = DateTime.Now.AddDays(-1).ToString("s");

    /// <summary>The event's name, time, value and currency, the contact's surname (hashed) and city (custom data "store").</summary>
    internal static ObservableCollection<OfflineEventData> EventFields(CustomerDatabase db)
    {
        // Builds one mapping whose header names the field; the flags place it in event data or
        // custom data, and with neither flag it goes to user data.
        OfflineEventData Field(DatabaseColumn column, string header, bool isEvent = false, bool isCustom = false) =>
            new() { FieldName = header, FieldHeader = header, FieldAttribute = new AttributeColumn(column), IsEventData = isEvent, IsCustomData = isCustom };
        // Event name, time, amount and currency are added as varchar columns, so they reach the
        // channel as text.
        return new()
        {
            Field(db.Customers.AddColumn("EventName", ColumnDataType.String, "varchar", 50), "event_name", isEvent: true),
            Field(db.Customers.AddColumn("EventTime", ColumnDataType.String, "varchar", 50), "event_time", isEvent: true),
            Field(db.Customers.AddColumn("Amount", ColumnDataType.String, "varchar", 50), "value", isEvent: true),
            Field(db.Customers.AddColumn("Currency", ColumnDataType.String, "varchar", 50), "currency", isEvent: true),
            Field(db.Customers.GetColumn("Surname"), "ln"), Field(db.Customers.GetColumn("City"), "Store", isCustom: true)
        };
    }

    /// <summary>A trigger's values for the event fields: a priced event in euro, or without value and currency.</summary>
    internal static PreviewParameter[] Event(CustomerDatabase db, string name, string? price, string? when = null) => new[]
    {
        Value(db, "EventName", name), Value(db, "EventTime", when ?? Yesterday), Value(db, "Amount", price ?? ""), Value(db, "Currency", price == null ? "" : "EUR"),
        Value(db, "Surname", "kelly"), Value(db, "City", "Cork")
    };

    [Fact]
    public void Real_time_fulfilment_writes_the_valid_events_as_the_upload_and_tracks_the_invalid_ones_in_the_warehouse()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // Uses an existing event set with an upload tag; none is staged for the activity, which is
        // why the upload is refused later.
        var template = new FacebookOfflineEventTemplate { UseExisting = true, UploadTag = "store-sales", CustomerData = EventFields(db) };
        // Three triggers: a lower-case purchase with a price, a Refund, and a Purchase without a
        // price; only the first is written to the upload.
        var (instance, fulfil) = RealtimeRun<ActionInstanceFacebookOfflineEvent>(db, nameof(ChannelFacebookOfflineEvent), template,
            ("c1", Event(db, "purchase", "12.50")), ("c2", Event(db, "Refund", "3")), ("c3", Event(db, "Purchase", null)));

        // with no event set staged for the activity (upload.xml) the upload is refused before any request
        var error = Assert.Throws<FacebookPelneRexException>(fulfil);

        Assert.Equal("Plugins-Facebook-6C793B9D", error.ExceptionCode);
        // The upload fails, but the outgoing JSON has already been written and holds just one
        // event.
        var sent = (JObject)Assert.Single(JArray.Parse(System.IO.File.ReadAllText(Assert.Single(Directory.GetFiles(Outgoing(instance), "*.json")))));
        // The event name is capitalised to Purchase, the time is sent as Unix seconds, and price
        // and currency pass through as text.
        Assert.Equal(("Purchase", DateTimeOffset.Parse(Yesterday).ToUnixTimeSeconds(), "12.50", "EUR"),
            ((string)sent["event_name"]!, (long)sent["event_time"]!, (string)sent["value"]!, (string)sent["currency"]!));
        // The contact id becomes extern_id, and the surname is passed through the channel's
        // SHA-256 helper.
        Assert.Equal(("c1", ActionInstanceFacebookCustomAudience.ToSha256("kelly", true)), ((string)sent["user_data"]!["extern_id"]!, (string)sent["user_data"]!["ln"]!));
        // The custom header Store arrives in lower case as store.
        Assert.Equal("Cork", (string)sent["custom_data"]!["store"]!);
        // Rows of the invalid-event table in contact order, each tagged with this run's channel
        // execution id.
        var invalid = db.Objects.DatabaseAccess.GetDatatable(
            "SELECT \"RPContactID\", \"EventName\", \"ChannelExecutionID\" FROM public.\"OfferHistory_FBOfflineInvalidEventsTracking\" ORDER BY \"RPContactID\"");
        Assert.Equal(new[] { $"c2 Refund {instance.ChannelExecutionID}", $"c3 Purchase {instance.ChannelExecutionID}" },
            invalid.Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]} {r[1]} {r[2]}"));
    }
}
