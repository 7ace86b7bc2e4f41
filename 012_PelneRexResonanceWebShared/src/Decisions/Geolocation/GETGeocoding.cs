/*
 * Describes the GeoJSON FeatureCollection that a geocoding lookup returns, as typed .NET objects a
 * JSON deserializer can fill. The root holds a list of features. Each feature carries a point
 * geometry and a generic properties payload, which here is an address plus a confidence value.
 * Most members are mapped for System.Text.Json, and a few also carry Newtonsoft attributes so that
 * either serializer reads those keys.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Http.Headers;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
    /// <summary>
    /// Because this is a record, equality compares its members, but the lists inside are compared
    /// by reference, not by content.
    /// </summary>
    public record AzureGeocodingResponse
    {
        [System.Text.Json.Serialization.JsonPropertyName("features")]
        public List<AzureFeaturesItem<AzureProperties>> features { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("nextLink")]
        public string nextLink { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public string type { get; set; }
    }
    /// <summary>
    /// Generic so the same feature shape can carry different properties payloads; the geocoding
    /// root fixes T to AzureProperties.
    /// </summary>
    public class AzureFeaturesItem<T>
    {
        /// <summary>
        /// Has no serializer attribute, so it is matched by its C# name as written, which already
        /// equals the JSON key; it stays null when the key is absent.
        /// </summary>
        public List<double> bbox { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "geometry")]
        [System.Text.Json.Serialization.JsonPropertyName("geometry")]
        public AzureGeoJsonPoint geometry { get; set; }
        public string id { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("properties")]
        public T properties { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public string type { get; set; }
    }
    /// <summary>
    /// Only address and confidence are mapped; with default settings, both serializers ignore any
    /// other keys under properties.
    /// </summary>
    public record AzureProperties
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "address")]
        [System.Text.Json.Serialization.JsonPropertyName("address")]
        public AzureAddress address { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "confidence")]
        [System.Text.Json.Serialization.JsonPropertyName("confidence")]
        public AzureConfidence confidence { get; set; }
    }
    public class AzureAddress
    {
        [System.Text.Json.Serialization.JsonPropertyName("addressLine")]
        public string addressLine { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("adminDistricts")]
        public AzureAdminDistricts[] adminDistricts { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("countryRegion")]
        public AzureContryRegion countryRegion { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("formattedAddress")]
        public string formattedAddress { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("intersection")]
        public AzureIntersection intersection { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("locality")]
        public string locality { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("neighborhood")]
        public string neighborhood { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("postalCode")]
        public string postalCode { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("streetName")]
        public string streetName { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("streetNumber")]
        public string streetNumber { get; set; }
    }
    public record AzureAdminDistricts
    {
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string name { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("shortName")]
        public string shortName { get; set; }
    }
    public record AzureContryRegion
    {
        [System.Text.Json.Serialization.JsonPropertyName("ISO")]
        public string ISO { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string name { get; set; }
    }
    public record AzureIntersection
    {
        [System.Text.Json.Serialization.JsonPropertyName("baseStreet")]
        public string baseStreet { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("displayName")]
        public string displayName { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("intersectionType")]
        public string intersectionType { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("secondaryStreet1")]
        public string secondaryStreet1 { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("secondaryStreet2")]
        public string secondaryStreet2 { get; set; }
    }
    /// <summary>
    /// Shared with the directions request, so changing this type alters both what is read from
    /// replies and what is sent in requests.
    /// </summary>
    public record AzureGeoJsonPoint
    {
        [System.Text.Json.Serialization.JsonPropertyName("bbox")]
        public List<double> bbox { get; set; }
        [System.Text.Json.Serialization.JsonPropertyName("coordinates")]
        public List<double> coordinates { get; set; } = new List<double>();
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public string type { get; set; } = "Point";
    }
}
