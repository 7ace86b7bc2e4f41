/*
 * Checks how a rule holding one Geofence attribute judges a visitor's current location, and checks
 * that a route reply with a multi-line route path deserializes. The Passes helper wraps an
 * operator, a buffer and a point list in a one-rule XML element, gives the visitor the location as
 * strings, and returns what WebDecision.IsPassedAsync decides. The culture test switches the
 * thread's culture around the same helper.
 */
using System.Globalization;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Decisions.Geolocation;
using Xunit;

namespace PelneRex.Tests.Web;

public class GeofenceDecisionTests
{
    /// <summary>
    /// Corners run in order around a one-degree square spanning latitudes 0 to 1 and longitudes 0
    /// to 1.
    /// </summary>
    private const string Square = "<Geofence><Point lat='0' lon='0'/><Point lat='0' lon='1'/><Point lat='1' lon='1'/><Point lat='1' lon='0'/></Geofence>";

    /// <summary>
    /// The buffer lands in the attribute's v value, so tests using Inside pass an empty string.
    /// </summary>
    private static async Task<bool> Passes(string op, string buffer, string latitude, string longitude, string area = Square)
    {
        var visitor = new WebVisitor { CurrentLocation = new WebGeolocation { Latitude = latitude, Longitude = longitude } };
        var rule = XElement.Parse($"<Rule id='g'><Attr t='Geofence' op='{op}' v='{buffer}'>{area}</Attr></Rule>");
        return await new WebDecision(rule).IsPassedAsync(visitor, null, null, DateTime.Now, new Dictionary<string, bool>());
    }

    [Fact]
    public async Task Geofence_rule_tests_the_visitor_location_against_the_area_and_its_buffer()
    {
        Assert.True(await Passes("Inside", "", "0.5", "0.5"));
        Assert.False(await Passes("Inside", "", "0.5", "1.0005"));
        // 1.0005 lies about 56 m east of the area's edge.
        Assert.True(await Passes("OutsideWithin", "100", "0.5", "1.0005"));
        // A 10 m buffer is shorter than the roughly 56 m gap, so the point is outside the buffered
        // zone.
        Assert.False(await Passes("OutsideWithin", "10", "0.5", "1.0005"));
        // The centre of the square is inside the area, so OutsideWithin fails however large the
        // buffer is.
        Assert.False(await Passes("OutsideWithin", "100", "0.5", "0.5"));
        Assert.True(await Passes("Outside", "100", "0.5", "1.0005"));
    }

    [Fact]
    public async Task Geofence_rule_reads_decimal_points_on_a_server_with_a_comma_culture()
    {
        var culture = CultureInfo.CurrentCulture;
        // In de-DE the decimal separator is a comma, so these asserts only hold if the coordinates
        // are not read with the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            const string Area = "<Geofence><Point lat='51.25' lon='6.75'/><Point lat='51.25' lon='6.85'/><Point lat='51.35' lon='6.85'/><Point lat='51.35' lon='6.75'/></Geofence>";
            Assert.True(await Passes("Inside", "", "51.3", "6.8", Area));
            // Longitude 6.9 lies east of the area's 6.85 edge.
            Assert.False(await Passes("Inside", "", "51.3", "6.9", Area));
        }
        finally
        {
            // Restoring the culture keeps the comma culture from leaking into other tests on this
            // thread.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Route_reply_with_a_multi_line_route_path_is_read()
    {
        // Newtonsoft accepts the single-quoted JSON; the route path's coordinates nest three
        // levels deep because a MultiLineString is a list of lines.
        const string Reply = "{'type':'FeatureCollection','features':["
            + "{'type':'Feature','geometry':{'type':'Point','coordinates':[6.8,51.3]},'properties':{'type':'Waypoint'}},"
            + "{'type':'Feature','geometry':{'type':'MultiLineString','coordinates':[[[6.8,51.3],[6.9,51.3]]]},'properties':{'type':'RoutePath','distanceInMeters':7000,'durationInSeconds':600}}]}";

        var route = Newtonsoft.Json.JsonConvert.DeserializeObject<AzureRouteDirectionsResponse>(Reply)!;

        // Index 1 is the RoutePath feature, after the Waypoint.
        Assert.Equal(7000, route.features![1].properties!.distanceInMeters);
    }
}
