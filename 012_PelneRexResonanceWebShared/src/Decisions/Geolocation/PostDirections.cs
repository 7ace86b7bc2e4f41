/*
 * Builds the body of a directions request as a GeoJSON FeatureCollection of waypoint features. Its
 * defaults ask for one route, the shortest option and a route summary, so a caller only supplies
 * the waypoints and a travel mode before serializing.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
    /// <summary>
    /// Each waypoint is one feature, and the waypoints are serialized in list order.
    /// </summary>
    public record AzureDirectionsRequest
    {
        [System.Text.Json.Serialization.JsonPropertyName("features")]
        public List<AzureWaypointFeatureItem> features { get; set; } = new();
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public string type { get; set; } = "FeatureCollection";
        [System.Text.Json.Serialization.JsonPropertyName("maxRouteCount")]
        public int maxRouteCount { get; set; } = 1;
        [System.Text.Json.Serialization.JsonPropertyName("optimizeRoute")]
        public AzureOptimizeRoute optimizeRoute { get; set; } = AzureOptimizeRoute.shortest;
        [System.Text.Json.Serialization.JsonPropertyName("routeOutputOptions")]
        public List<AzureRouteOutputOptions> routeOutputOptions { get; set; } = new List<AzureRouteOutputOptions>() { AzureRouteOutputOptions.routeSummary };
        [System.Text.Json.Serialization.JsonPropertyName("travelMode")]
        public AzureTravelMode travelMode { get; set; }
    }
    public record AzureWaypointFeatureItem
    {
        [System.Text.Json.Serialization.JsonPropertyName("geometry")]
        public AzureGeoJsonPoint geometry { get; set; } = new AzureGeoJsonPoint();
        [System.Text.Json.Serialization.JsonPropertyName("properties")]
        public AzureWaypointProperties properties { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public string type { get; set; } = "Feature";
    }
}
