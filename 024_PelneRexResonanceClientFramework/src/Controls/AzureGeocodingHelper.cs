/*
 * Sends free-text queries to the Azure Maps geocode endpoint and turns the GeoJSON-shaped reply
 * into flat AzureSearchLocation objects. SearchLocationsAsync builds the request and sends it
 * through one HttpClient shared by every call. It then deserializes the reply into the internal
 * Geocoding* classes and passes each feature to ConvertFeatureToLocation. That converter moves the
 * service's longitude-first coordinates into the latitude-first fields and bounding box of the
 * public models, and drops features that lack a usable point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ClientFramework.Controls;

// =========================================================================
// SIMPLIFIED MODELS (The Clean Output)
// =========================================================================

public class AzureSearchLocation
{
    public string Name { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    /// <summary>
    /// Filled either by reordering the feature's bbox or, when that is missing, as a box 0.01
    /// degrees either side of the point. See ConvertFeatureToLocation.
    /// </summary>
    public double[] BoundingBox { get; set; } // [South, West, North, East]
    public AzureSearchAddress Address { get; set; }
}

public class AzureSearchAddress
{
    public string Landmark { get; set; }
    public string AddressLine { get; set; }
    public string Locality { get; set; }
    public string Neighborhood { get; set; }
    public string AdminDistrict { get; set; }
    public string AdminDistrict2 { get; set; }
    public string CountryRegion { get; set; }
    public string PostalCode { get; set; }
}

// =========================================================================
// AZURE JSON MODELS (For Deserialization)
// =========================================================================

internal class GeocodingResponse
{
    [JsonPropertyName("features")]
    public List<GeocodingFeature> Features { get; set; }
}

internal class GeocodingFeature
{
    [JsonPropertyName("geometry")]
    public GeocodingGeometry Geometry { get; set; }

    [JsonPropertyName("properties")]
    public GeocodingProperties Properties { get; set; }

    // "bbox" is usually at the root of the feature in Azure JSON
    [JsonPropertyName("bbox")]
    public List<double> BoundingBox { get; set; }
}

internal class GeocodingGeometry
{
    // Point geometry returns [Longitude, Latitude]
    [JsonPropertyName("coordinates")]
    public List<double> Coordinates { get; set; }
}

internal class GeocodingProperties
{
    [JsonPropertyName("address")]
    public GeocodingAddress Address { get; set; }
}

internal class GeocodingAddress
{
    [JsonPropertyName("formattedAddress")]
    public string FormattedAddress { get; set; }

    [JsonPropertyName("addressLine")]
    public string AddressLine { get; set; }

    [JsonPropertyName("locality")]
    public string Locality { get; set; }

    [JsonPropertyName("neighborhood")]
    public string Neighborhood { get; set; }

    [JsonPropertyName("adminDistricts")]
    public List<AdminDistrict> AdminDistricts { get; set; }

    [JsonPropertyName("postalCode")]
    public string PostalCode { get; set; }

    [JsonPropertyName("countryRegion")]
    public CountryRegion CountryRegion { get; set; }
}

internal class AdminDistrict
{
    [JsonPropertyName("name")]
    public string Name { get; set; }
}

internal class CountryRegion
{
    [JsonPropertyName("name")]
    public string Name { get; set; }
}


// =========================================================================
// HELPER LOGIC
// =========================================================================

internal static class AzureGeocodingHelper
{
    /// <summary>
    /// A single client is kept for the life of the process and reused by all searches instead of
    /// being created per request.
    /// </summary>
    private static readonly HttpClient HttpClient = new HttpClient();

    internal static async Task<List<AzureSearchLocation>> SearchLocationsAsync(string query, string subscriptionKey)
    {
        // 1. Construct the URL
        string encodedQuery = Uri.EscapeDataString(query);
        // The query is percent-escaped so spaces, commas and ampersands in an address cannot break
        // the URL. The key is inserted as passed.
        string url = $"https://atlas.microsoft.com/geocode?api-version=2023-06-01&query={encodedQuery}&subscription-key={subscriptionKey}";

        // 2. Perform the Request
        var response = await HttpClient.GetAsync(url);
        // Any non-success status throws HttpRequestException here, so callers get an exception,
        // not an empty list, when the service returns an error.
        response.EnsureSuccessStatusCode();

        string jsonString = await response.Content.ReadAsStringAsync();

        // 3. Deserialize
        var options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        };

        // Case-insensitive matching lets properties bind even if casing differs from the
        // JsonPropertyName values. A literal null body deserializes to null, and the
        // null-conditional chain below turns that into an empty list.
        var azureResult = JsonSerializer.Deserialize<GeocodingResponse>(jsonString, options);

        // 4. Convert to Friendly Output
        return azureResult?.Features?
            .Select(ConvertFeatureToLocation)
            .Where(loc => loc != null)
            .ToList() ?? new List<AzureSearchLocation>();
    }

    /// <summary>
    /// Returns null for a feature whose geometry has fewer than two coordinates. The caller filters
    /// those out, so the result list holds only located entries.
    /// </summary>
    private static AzureSearchLocation ConvertFeatureToLocation(GeocodingFeature feature)
    {
        if (feature?.Geometry?.Coordinates == null || feature.Geometry.Coordinates.Count < 2)
            return null;

        // Azure Geometry is [Lon, Lat]
        var coords = feature.Geometry.Coordinates;
        // Address may be null. Every field below then falls back through null-conditionals, giving
        // the Name "Unknown Location" and null address parts.
        var address = feature.Properties?.Address;

        // Azure BBox is usually [minLon, minLat, maxLon, maxLat] (West, South, East, North)
        // We convert it to [South, West, North, East]
        double[] bbox;
        // Example: bbox [10.0, 50.0, 11.0, 51.0] (west, south, east, north) becomes [50.0, 10.0,
        // 51.0, 11.0]. Elements beyond the fourth are ignored, and fewer than four use the
        // fallback.
        if (feature.BoundingBox != null && feature.BoundingBox.Count >= 4)
        {
            bbox = new[]
            {
                feature.BoundingBox[1],  // South (minLat)
                feature.BoundingBox[0],  // West  (minLon)
                feature.BoundingBox[3], // North (maxLat)
                feature.BoundingBox[2]  // East  (maxLon)
            };
        }
        else
        {
            // Fallback: Create a tiny bounding box around the single point if BBox is missing
            var lat = coords[1];
            var lon = coords[0];
            // Example: a point at lat 47.60, lon -122.30 gives [47.59, -122.31, 47.61, -122.29].
            // The fixed 0.01-degree margin is not scaled by latitude.
            bbox = new[] { lat - 0.01, lon - 0.01, lat + 0.01, lon + 0.01 };
        }

        // Name prefers the formatted address, then the address line. Landmark and AddressLine both
        // receive the address line. AdminDistrict takes the first district's name and
        // AdminDistrict2 the second; each is null when the list is missing or too short.
        return new AzureSearchLocation
        {
            Name = address?.FormattedAddress ?? address?.AddressLine ?? "Unknown Location",
            Latitude = coords[1],
            Longitude = coords[0],
            BoundingBox = bbox,
            Address = new AzureSearchAddress
            {
                Landmark = address?.AddressLine,
                AddressLine = address?.AddressLine,
                Locality = address?.Locality,
                Neighborhood = address?.Neighborhood,
                AdminDistrict = address?.AdminDistricts?.FirstOrDefault()?.Name,
                // Index 1 is usually County or second admin level
                AdminDistrict2 = address?.AdminDistricts?.Skip(1).FirstOrDefault()?.Name,
                CountryRegion = address?.CountryRegion?.Name,
                PostalCode = address?.PostalCode
            }
        };
    }
}
