/*
 * Record types that mirror the JSON of a route directions reply. A reply holds a top-level feature
 * array and optional alternative routes. Each alternative route is a feature collection with its
 * own feature array. Every feature pairs a geometry with path properties such as distance, times
 * and durations.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation;


public record AzureWaypointProperties
{
    /// <summary>
    /// Marked required, so an object initializer must set it, and System.Text.Json deserialization
    /// fails when the JSON lacks it.
    /// </summary>
    [JsonPropertyName("pointIndex")]
    public required int pointIndex { get; set; }

    /// <summary>
    /// Falls back to waypoint when the JSON has no pointType.
    /// </summary>
    [JsonPropertyName("pointType")]
    public AzureWaypointType pointType { get; set; } = AzureWaypointType.waypoint;
}

public record AzureRouteDirectionsResponse
{
    [JsonPropertyName("alternativeRoutes")]
    public AzureFeaturesCollection[]? alternativeRoutes { get; set; }
    [JsonPropertyName("features")]
    public AzureRouteFeatureItem[]? features { get; set; }
    [JsonPropertyName("type")]
    public string? type { get; set; }
}

public record AzureFeaturesCollection
{
    [JsonPropertyName("features")]
    public AzureRouteFeatureItem[]? features { get; set; }

    [JsonPropertyName("type")]
    public string? type { get; set; }
}

/// <summary>
/// One feature of a route reply. Waypoints carry a Point geometry and the route path a
/// MultiLineString (nested coordinate lists), so the geometry is kept as raw JSON.
/// </summary>
public record AzureRouteFeatureItem
{
    [JsonPropertyName("geometry")]
    public Newtonsoft.Json.Linq.JToken? geometry { get; set; }
    [JsonPropertyName("properties")]
    public AzureRoutePathProperties? properties { get; set; }
    [JsonPropertyName("type")]
    public string? type { get; set; }
}

/// <summary>
/// Arrival and departure times stay as unparsed strings; numeric fields left out of the JSON read
/// as zero.
/// </summary>
public record AzureRoutePathProperties
{
    [JsonPropertyName("arrivalAt")]
    public string? arrivalAt { get; set; }
    [JsonPropertyName("departureAt")]
    public string? departureAt { get; set; }
    [JsonPropertyName("distanceInMeters")]
    public double distanceInMeters { get; set; }
    [JsonPropertyName("durationInSeconds")]
    public int durationInSeconds { get; set; }
    [JsonPropertyName("durationTrafficInSeconds")]
    public int durationTrafficInSeconds { get; set; }
}
