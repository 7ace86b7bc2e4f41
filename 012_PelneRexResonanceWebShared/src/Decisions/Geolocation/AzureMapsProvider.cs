/*
 * Wraps the Azure Maps REST service for one visitor location held in a WebGeolocation: forward
 * geocoding of a search string, reverse geocoding into address fields, driving distance to a
 * second place, current and daily weather, and point-in-polygon geofence checks. Coordinates
 * travel between the methods as invariant-culture strings on WebGeolocation, so a method that
 * fills Longitude and Latitude, such as SetCoordinatesFromSearchStringAsync or LoadDetailsAsync,
 * should run before the distance, weather and geofence methods that parse or embed them.
 * ExecuteSearchStringAsync is the shared forward-geocoding step. Results are written back onto the
 * passed-in objects or returned as new WebWeather instances.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation;

using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Shared.Configuration.Core;
using global::Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Globalization;
using System.Net;
using System.Xml.Linq;

public class AzureMapsProvider : IGeolocationProvider
{
    /// <summary>
    /// api-version values sent with each request; forward and reverse geocoding both use
    /// searchAPIVersion, and the current-conditions and daily-forecast requests both use
    /// weatherAPIVersion.
    /// </summary>
    private const string searchAPIVersion = "2025-01-01";
    private const string routeAPIVersion = "2025-01-01";
    private const string spatialAPIVersion = "1.0";
    private const string weatherAPIVersion = "1.0";

    /// <summary>
    /// Each read builds a new ServiceClient, so methods that make two calls read it once into a
    /// local and reuse that instance.
    /// </summary>
    private ServiceClient MapClient
    {
        get { return new ServiceClient("https://atlas.microsoft.com"); }
    }

    /// <summary>
    /// Executes a general geo search on the provided search string.
    /// </summary>
    /// <returns>The first matching search result, or null when nothing was found.</returns>
    private async Task<AzureFeaturesItem<AzureProperties>> ExecuteSearchStringAsync(ServiceClient serviceClient, string searchString)
    {
        try
        {
            // The search text is URL-encoded because free text can hold spaces, commas or
            // ampersands that would otherwise break the query string.
            string resource = $"/geocode?api-version={searchAPIVersion}&query={WebUtility.UrlEncode(searchString)}&subscription-key={WebConfigurationHelper.Configuration.GeolocationSettings?.APIKey}";

            // Get search location
            var responseString = await serviceClient.PerformAPIWebRequestAsync(resource);

            if (TraceLogHelper.IsVerbose)
            {
                TraceLogHelper.SendVerboseEntry(String.Empty, "Geo Service Response", String.Empty, responseString);
            }

            var geoCodingResponse = JsonConvert.DeserializeObject<AzureGeocodingResponse>(responseString);

            // The `!= true` form covers a null features list (Any yields null) and an empty one
            // (Any yields false), so both count as "not found".
            if (geoCodingResponse == null || geoCodingResponse.features?.Any() != true)
            {
                TraceLogHelper.SendTraceInformation("Geolocation search location not found", LogLevel.Information);
                return null;
            }
            // Only the first feature is used, taken as the service's best match; the remaining
            // candidates are ignored.
            return geoCodingResponse.features[0];
        }
        catch (Exception)
        {
            throw;
        }
    }

    public void Initialize(List<KeyValueConfig> settings)
    {
    }

    /// <summary>
    /// Forward-geocodes SearchString into Longitude and Latitude; returns true only when both were
    /// written, and false for a blank search string, no match, a match with fewer than two
    /// coordinates, or any exception.
    /// </summary>
    public async Task<bool> SetCoordinatesFromSearchStringAsync(WebGeolocation geoDetails)
    {
        try
        {
            // Without a search string there is nothing to look up
            if (string.IsNullOrWhiteSpace(geoDetails.SearchString))
            {
                return false;
            }

            TraceLogHelper.SendTraceInformation("Longitude or latitude is missing, using the search string", LogLevel.Information);

            var serviceClient = MapClient;

            var place = await ExecuteSearchStringAsync(serviceClient, geoDetails.SearchString).ConfigureAwait(false);
            // GeoJSON positions are ordered [longitude, latitude], which is why index 0 goes to
            // Longitude and index 1 to Latitude below.
            if (place?.geometry?.coordinates != null && place.geometry.coordinates.Count >= 2)
            {
                // Invariant culture keeps a dot as the decimal separator regardless of server
                // culture, matching the invariant parsing in the distance and geofence methods.
                geoDetails.Longitude = place.geometry.coordinates[0].ToString(CultureInfo.InvariantCulture);
                geoDetails.Latitude = place.geometry.coordinates[1].ToString(CultureInfo.InvariantCulture);
                return true;
            }

            return false;
        }
        catch (Exception ex)
        {
            // Failures are logged and turned into false rather than rethrown, unlike
            // GetDistancesAsync and LoadDetailsAsync.
            TraceLogHelper.SendTraceError("Failed to set coordinates from geo search string", ex);
            return false;
        }
    }

    /// <summary>
    /// Retrieves distances per the requested geo distances.
    /// </summary>
    public async Task GetDistancesAsync(WebGeolocation geoDetails, GeoDistances distSearch, string unit)
    {
        try
        {
            var serviceClient = MapClient;

            // Builds a two-waypoint route body: index 0 is the visitor's own position and index 1
            // the target. Explicit target coordinates take precedence over a target search string,
            // and both branches require the visitor's Longitude and Latitude to parse as numbers.
            var directionsRequest = new AzureDirectionsRequest();
            if (distSearch.Latitude != null && distSearch.Longitude != null
                && double.TryParse(geoDetails.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var userLongitude) && double.TryParse(geoDetails.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var userLatitude))
            {
                // Origin waypoint from the visitor, written in GeoJSON [longitude, latitude]
                // order.
                directionsRequest.features.Add(
                    new AzureWaypointFeatureItem
                    {
                        geometry = new AzureGeoJsonPoint
                        {
                            coordinates = new List<double> { userLongitude, userLatitude }
                        },
                        properties = new AzureWaypointProperties { pointIndex = 0 }
                    });
                directionsRequest.features.Add(
                    new AzureWaypointFeatureItem
                    {
                        geometry = new AzureGeoJsonPoint
                        {
                            coordinates = new List<double> { distSearch.Longitude.Value, distSearch.Latitude.Value }
                        },
                        properties = new AzureWaypointProperties { pointIndex = 1 }
                    });
            }
            else if (!string.IsNullOrEmpty(distSearch.Search) && double.TryParse(geoDetails.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude) && double.TryParse(geoDetails.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude))
            {
                // Target given only as text, so it is geocoded first; without a geometry there is
                // no destination and the method returns leaving distSearch unchanged.
                var place = await ExecuteSearchStringAsync(serviceClient, distSearch.Search).ConfigureAwait(false);
                if (place?.geometry == null)
                {
                    TraceLogHelper.SendTraceInformation("Geolocation distance search location coordinates not found", LogLevel.Information);
                    return;
                }

                directionsRequest.features.Add(
                    new AzureWaypointFeatureItem
                    {
                        geometry = new AzureGeoJsonPoint
                        {
                            coordinates = new List<double> { longitude, latitude }
                        },
                        properties = new AzureWaypointProperties { pointIndex = 0 }
                    });
                // The geometry returned by the search is reused directly as the destination point.
                directionsRequest.features.Add(
                    new AzureWaypointFeatureItem
                    {
                        geometry = place.geometry,
                        properties = new AzureWaypointProperties { pointIndex = 1 }
                    });
            }
            else
            {
                // Neither target coordinates nor a usable search (with parseable visitor
                // coordinates) are present, so no request is made.
                TraceLogHelper.SendTraceInformation("No distance location parameters set", LogLevel.Information);
                return;
            }

            // The summary-only representation is requested since only total distance and duration
            // are read from the response.
            string resource = $"/route/directions?api-version={routeAPIVersion}&subscription-key={WebConfigurationHelper.Configuration.GeolocationSettings?.APIKey}&traffic=false&RouteRepresentation=summaryOnly";
            // StringEnumConverter writes any enum values in the request model as their names
            // instead of integers.
            var requestBody = JsonConvert.SerializeObject(directionsRequest, new Newtonsoft.Json.Converters.StringEnumConverter());

            // Route directions take the waypoints as a JSON POST body, unlike the GET lookups
            // elsewhere in this class.
            var responseString = await serviceClient.PerformAPIWebRequestAsync(resource, APIRequestVerb.Post, requestBody, MediaType.JSON, MediaType.JSON).ConfigureAwait(false);

            if (TraceLogHelper.IsVerbose)
            {
                TraceLogHelper.SendVerboseEntry(String.Empty, "Geo Service Response", String.Empty, responseString);
            }

            var routePath = JsonConvert.DeserializeObject<AzureRouteDirectionsResponse>(responseString);
            // A route counts as found only when some feature reports a positive distance; a
            // zero-length or missing distance leaves distSearch untouched.
            if (routePath == null || routePath.features?.Any(f => f != null && f.properties?.distanceInMeters > 0) != true)
            {
                TraceLogHelper.SendTraceInformation("Geolocation distance route not found", LogLevel.Information);
                return;
            }
            // Picks the same first feature with a positive distance that the check above
            // guaranteed exists.
            var routeDistance = routePath.features?.FirstOrDefault(f => f != null && f.properties?.distanceInMeters > 0);

            // Metres to whole kilometres by rounding: 12,345 m gives 12.345, which rounds to 12.
            // Math.Round's default rounds halves to even, so 2,500 m gives 2.
            distSearch.Kilometers = Convert.ToInt32(Math.Round((double)routeDistance.properties.distanceInMeters / 1000));
            // Metres to whole miles by flooring with 1609.344 m per mile: 12,345 m gives about
            // 7.67, stored as 7.
            distSearch.Miles = Convert.ToInt32(Math.Floor((double)routeDistance.properties.distanceInMeters / 1609.344));
            // Travel time is the route's seconds divided by 60.
            distSearch.Minutes = routeDistance.properties.durationInSeconds / 60;
            TraceLogHelper.SendTraceInformation("Geolocation distance details loaded", LogLevel.Information);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Runs synchronously and hands back completed tasks; the answer is true when the visitor
    /// position satisfies geofenceOp against the polygon in points.
    /// </summary>
    public Task<bool> GetGeofenceDetailsAsync(WebGeolocation geoDetails, string geofenceOp, XElement points, int searchBuffer)
    {
        try
        {
            // The buffer is clamped to 0..500 before any distance comparison: -10 becomes 0 and
            // 800 becomes 500.
            if (searchBuffer < 0)
            {
                searchBuffer = 0;
            }
            else if (searchBuffer > 500)
            {
                searchBuffer = 500;
            }

            // The coordinates are parsed with the invariant culture, which matches how the other
            // methods write them with ToString.
            if (!double.TryParse(geoDetails.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude) || !double.TryParse(geoDetails.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
            {
                TraceLogHelper.SendTraceInformation("Invalid visitor longitude or latitude", LogLevel.Information);
                return Task.FromResult(false);
            }

            // Vertices are stored latitude first, the reverse of the GeoJSON order used by the
            // routing code.
            var polygon = new List<(double Lat, double Lon)>();
            var pointElements = points.Elements("Point");
            foreach (var pointElement in pointElements)
            {
                // A Point element missing either attribute is skipped rather than added as a
                // vertex.
                if (pointElement.Attribute("lat") != null && pointElement.Attribute("lon") != null)
                {
                    // TryParse sets its output to 0 on failure, so an unparseable lat or lon adds
                    // that vertex with 0 for that value.
                    double.TryParse(pointElement.Attribute("lat").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var pointLat);
                    double.TryParse(pointElement.Attribute("lon").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var pointLon);
                    polygon.Add((pointLat, pointLon));
                }
            }

            // Containment is computed once and shared by every operation below.
            bool insidePolygon = GeoSpatialHelper.IsPointInPolygon(latitude, longitude, polygon);

            // True only for a position outside the polygon yet within searchBuffer of its edge; a
            // position inside is false outright.
            if (geofenceOp == "OutsideWithin")
            {
                if (insidePolygon)
                    return Task.FromResult(false);

                // Find the outside distance (if inside, small inside distance could result in outside result)
                var distance = GeoSpatialHelper.DistanceToPolygon(latitude, longitude, polygon);
                return Task.FromResult(distance <= searchBuffer);
            }
            else if (geofenceOp == "InsideOrWithin")
            {
                // True when inside, or when outside but no farther from the polygon than
                // searchBuffer.
                if (insidePolygon)
                    return Task.FromResult(true);

                // Find the outside distance (if inside, small inside distance could result in outside result)
                var distance = GeoSpatialHelper.DistanceToPolygon(latitude, longitude, polygon);
                return Task.FromResult(distance <= searchBuffer);
            }
            else if (geofenceOp == "Outside")
            {
                // Strict outside test with no buffer applied.
                return Task.FromResult(!insidePolygon);
            }

            // Any other operation value, including null, falls back to a strict inside test.
            return Task.FromResult(insidePolygon);
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error getting Geofence results");
            // Errors are logged and rethrown to the caller, unlike the weather methods, which
            // return null.
            throw;
        }
    }

    /// <summary>
    /// Retrieves geo address details for the provided longitude and latitude.
    /// </summary>
    /// <returns>True once the lookup has completed.</returns>
    public async Task<bool> LoadDetailsAsync(WebGeolocation geoDetails)
    {
        // Filled either from a forward search or from a reverse-geocoding call; whichever produces
        // it, the same address-mapping code below runs.
        AzureAddress addressResult;
        try
        {
            addressResult = null;

            // If longitude or latitude were not provided, try searching for the address using the search string
            if ((string.IsNullOrWhiteSpace(geoDetails.Latitude) || string.IsNullOrWhiteSpace(geoDetails.Longitude)) && !string.IsNullOrWhiteSpace(geoDetails.SearchString))
            {
                // Forward search only runs when a coordinate is blank and there is text to search;
                // it also stores the found coordinates on geoDetails.
                var place = await ExecuteSearchStringAsync(MapClient, geoDetails.SearchString).ConfigureAwait(false);
                if (place?.geometry?.coordinates != null && place.geometry.coordinates.Count >= 2)
                {
                    geoDetails.Longitude = place.geometry.coordinates[0].ToString(CultureInfo.InvariantCulture);
                    geoDetails.Latitude = place.geometry.coordinates[1].ToString(CultureInfo.InvariantCulture);
                    TraceLogHelper.SendTraceInformation("Loaded visitor longitude and latitude", LogLevel.Information);
                    // The search result's own address is reused, which saves the reverse-geocoding
                    // request below.
                    addressResult = place.properties?.address;
                }
            }
        
            // Reached when no search ran, the search found nothing, or its result had no address;
            // the reverse request passes coordinates as longitude,latitude.
            if (addressResult == null)
            {
                // Get address details
                string resource = $"/reverseGeocode?api-version={searchAPIVersion}&coordinates={geoDetails.Longitude},{geoDetails.Latitude}&subscription-key={WebConfigurationHelper.Configuration.GeolocationSettings?.APIKey}";
                var responseString = await MapClient.PerformAPIWebRequestAsync(resource).ConfigureAwait(false);

                if (TraceLogHelper.IsVerbose)
                {
                    TraceLogHelper.SendVerboseEntry(String.Empty, "Geo Service Response", String.Empty, responseString);
                }

                var geoCodingResponse = JsonConvert.DeserializeObject<AzureGeocodingResponse>(responseString);
                // Each null-conditional step turns a missing response, feature list or address
                // into a null addressResult instead of an exception.
                addressResult = geoCodingResponse?.features?.FirstOrDefault()?.properties?.address;
            }

            if (addressResult != null)
            {
                // Up to six administrative levels are copied in array order, each preferring name
                // and falling back to shortName when name is null or empty. With two districts
                // only AdminDistrict1 and AdminDistrict2 are set; higher levels keep whatever
                // values they already had.
                if (addressResult.adminDistricts != null && addressResult.adminDistricts.Length > 0)
                {
                    geoDetails.AdminDistrict1 = String.IsNullOrEmpty(addressResult.adminDistricts[0].name)
                        ? addressResult.adminDistricts[0].shortName
                        : addressResult.adminDistricts[0].name;
                }
                if (addressResult.adminDistricts != null && addressResult.adminDistricts.Length > 1)
                {
                    geoDetails.AdminDistrict2 = String.IsNullOrEmpty(addressResult.adminDistricts[1].name)
                        ? addressResult.adminDistricts[1].shortName
                        : addressResult.adminDistricts[1].name;
                }
                if (addressResult.adminDistricts != null && addressResult.adminDistricts.Length > 2)
                {
                    geoDetails.AdminDistrict3 = String.IsNullOrEmpty(addressResult.adminDistricts[2].name)
                        ? addressResult.adminDistricts[2].shortName
                        : addressResult.adminDistricts[2].name;
                }
                if (addressResult.adminDistricts != null && addressResult.adminDistricts.Length > 3)
                {
                    geoDetails.AdminDistrict4 = String.IsNullOrEmpty(addressResult.adminDistricts[3].name)
                        ? addressResult.adminDistricts[3].shortName
                        : addressResult.adminDistricts[3].name;
                }
                if (addressResult.adminDistricts != null && addressResult.adminDistricts.Length > 4)
                {
                    geoDetails.AdminDistrict5 = String.IsNullOrEmpty(addressResult.adminDistricts[4].name)
                        ? addressResult.adminDistricts[4].shortName
                        : addressResult.adminDistricts[4].name;
                }
                if (addressResult.adminDistricts != null && addressResult.adminDistricts.Length > 5)
                {
                    geoDetails.AdminDistrict6 = String.IsNullOrEmpty(addressResult.adminDistricts[5].name)
                        ? addressResult.adminDistricts[5].shortName
                        : addressResult.adminDistricts[5].name;
                }
                // Locality and postal code are copied as-is, so a null on the address clears any
                // earlier value on geoDetails.
                geoDetails.Locality = addressResult.locality;
                geoDetails.PostalCode = addressResult.postalCode;
                geoDetails.Country = addressResult.countryRegion?.name;
                geoDetails.CountryCode = addressResult.countryRegion?.ISO;
                TraceLogHelper.SendTraceInformation("Geolocation details loaded", LogLevel.Information);
            }
            else
            {
                TraceLogHelper.SendTraceInformation("Geolocation address details are empty", LogLevel.Information);
            }

            // True means the lookup finished, not that an address was found.
            return true;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error getting Geolocation details");
            throw;
        }
    }

    /// <summary>
    /// Returns current conditions as a WebWeather, or null when there are no results or any error
    /// occurs.
    /// </summary>
    public async Task<WebWeather> GetCurrentObservationsAsync(WebGeolocation geoDetails, string unit)
    {
        try
        {
            // Any unit other than "metric", ignoring case, is requested as imperial. The query is
            // ordered latitude,longitude, the reverse of the reverse-geocoding request.
            string resource = $"/weather/currentConditions/json?api-version={weatherAPIVersion}&query={geoDetails.Latitude},{geoDetails.Longitude}&subscription-key={WebConfigurationHelper.Configuration.GeolocationSettings?.APIKey}&unit={(unit.Equals("metric", StringComparison.InvariantCultureIgnoreCase) ? "metric" : "imperial")}";

            // Get weather details
            var responseString = await MapClient.PerformAPIWebRequestAsync(resource).ConfigureAwait(false);

            if (TraceLogHelper.IsVerbose)
            {
                TraceLogHelper.SendVerboseEntry(String.Empty, "Geo Service Current Weather Response", String.Empty, responseString);
            }

            var forecastObservationsResults = JsonConvert.DeserializeObject<AzureCurrentWeatherObservationsResults>(responseString);
            // An empty results list is logged at error level and reported as null rather than as
            // an empty WebWeather.
            if (forecastObservationsResults.results == null || !forecastObservationsResults.results.Any())
            {
                TraceLogHelper.SendTraceInformation("Geo current weather results not found", LogLevel.Error);
                return null;
            }

            // Only the first observation is used.
            var forecastObservation = forecastObservationsResults.results.First();

            // ForecastDate is the time of the call rather than a time from the response, and Units
            // echoes the caller's string unchanged.
            var forecast = new WebWeather
            {
                Summary = GetSummaryString(forecastObservation.iconCode),
                ForecastDate = DateTime.UtcNow,
                ForecastIndex = 0,
                HasPrecipitation = forecastObservation.hasPrecipitation,
                IsDaytime = forecastObservation.isDayTime,
                Units = unit,
                UVIndex = forecastObservation.uvIndex
            };

            // Temperature and wind speed are set only when the response includes them, so the
            // object's defaults remain otherwise.
            if (forecastObservation.temperature != null)
            {
                forecast.Temperature = forecastObservation.temperature.value;
            }
            if (forecastObservation.wind != null && forecastObservation.wind.speed != null)
            {
                forecast.WindSpeed = forecastObservation.wind.speed.value;
            }

            return forecast;
        }
        catch (Exception ex)
        {
            // Unlike LoadDetailsAsync, errors here are logged and swallowed with a null result.
            TraceLogHelper.SendTraceError(ex, "Error getting Geolocation current weather details");
            return null;
        }
    }

    /// <summary>
    /// forecastIndex is 1-based: 1 or lower selects the first day, and larger values select that
    /// day, capped at the last returned.
    /// </summary>
    public async Task<WebWeather> GetWeatherForecastAsync(WebGeolocation geoDetails, string unit, int forecastIndex)
    {
        try
        {
            // Only forecastIndex 1 asks for a single day; every other value, including 0 and
            // negatives, asks for five.
            string resource = $"/weather/forecast/daily/json?api-version={weatherAPIVersion}&query={geoDetails.Latitude},{geoDetails.Longitude}&subscription-key={WebConfigurationHelper.Configuration.GeolocationSettings?.APIKey}&unit={(unit.Equals("metric", StringComparison.InvariantCultureIgnoreCase) ? "metric" : "imperial")}&duration={(forecastIndex == 1 ? "1" : "5")}";

            // Get weather details
            var responseString = await MapClient.PerformAPIWebRequestAsync(resource).ConfigureAwait(false);

            if (TraceLogHelper.IsVerbose)
            {
                TraceLogHelper.SendVerboseEntry(String.Empty, "Geo Service Weather Forecast Response", String.Empty, responseString);
            }

            var forecastObservationsResults = JsonConvert.DeserializeObject<AzureWeatherForecastObservationsResults>(responseString);
            if (forecastObservationsResults.forecasts == null || !forecastObservationsResults.forecasts.Any())
            {
                TraceLogHelper.SendTraceInformation("Geo weather forecast results not found", LogLevel.Error);
                return null;
            }

            AzureWeatherForecast forecastObservation = null;
            // With five forecasts, index 3 selects forecasts[2], index 7 falls back to the last
            // one, and index 0 selects the first.
            if (forecastIndex <= 1)
            {
                forecastObservation = forecastObservationsResults.forecasts.First();
            }
            else if (forecastIndex > forecastObservationsResults.forecasts.Count)
            {
                forecastObservation = forecastObservationsResults.forecasts.Last();
            }
            else
            {
                forecastObservation = forecastObservationsResults.forecasts[forecastIndex - 1];
            }

            // ForecastIndex records the caller's requested index even when the chosen day was
            // capped or defaulted.
            var forecast = new WebWeather
            {
                ForecastDate = DateTime.UtcNow,
                ForecastIndex = forecastIndex,
                Units = unit,
                HoursOfSun = forecastObservation.hoursOfSun
            };
            // Summary, precipitation, the probability fields and wind speed all come from the
            // daytime half of the forecast and stay unset when it is absent.
            if (forecastObservation.day != null)
            {
                forecast.Summary = GetSummaryString(forecastObservation.day.iconCode);
                forecast.HasPrecipitation = forecastObservation.day.hasPrecipitation;
                forecast.HoursOfPrecipitation = forecastObservation.day.hoursOfPrecipitation;
                forecast.IceProbability = forecastObservation.day.iceProbability;
                forecast.RainProbability = forecastObservation.day.rainProbability;
                forecast.SnowProbability = forecastObservation.day.snowProbability;
                if (forecastObservation.day.wind != null && forecastObservation.day.wind.speed != null)
                {
                    forecast.WindSpeed = forecastObservation.day.wind.speed.value;
                }
            }

            // The UV index is taken from the airAndPollen entry named exactly "UVIndex"; a missing
            // list or entry leaves UVIndex unset.
            var uvIndex = forecastObservation.airAndPollen?.Where(a => a.name == "UVIndex").FirstOrDefault();
            if (uvIndex != null)
            {
                forecast.UVIndex = uvIndex.value;
            }

            // The day's maximum temperature stands in for the single Temperature value.
            if (forecastObservation.temperature?.maximum != null)
            {
                forecast.Temperature = forecastObservation.temperature.maximum.value;
            }

            return forecast;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error getting Geolocation weather forecast details");
            return null;
        }
    }

    /// <summary>
    /// Maps a weather icon code to display text; codes with no case here, such as 9, 10, 27, 28 or
    /// anything above 32, fall through to "Not Known".
    /// </summary>
    private string GetSummaryString(int summaryIndex)
    {
        return summaryIndex switch
        {
            1 => "Sunny",
            2 => "Mostly Sunny",
            3 => "Partly Sunny",
            4 => "Intermittent Clouds",
            5 => "Hazy Sunshine",
            6 => "Mostly Cloudy",
            7 => "Cloudy",
            8 => "Dreary (Overcast)",
            11 => "Fog",
            12 => "Showers",
            13 => "Mostly Cloudy with Showers",
            14 => "Partly Sunny with Showers",
            15 => "Thunderstorms",
            16 => "Mostly Cloudy with Thunderstorms",
            17 => "Partly Sunny with Thunderstorms",
            18 => "Rain",
            19 => "Flurries",
            20 => "Mostly Cloudy with Flurries",
            21 => "Partly Sunny with Flurries",
            22 => "Snow",
            23 => "Mostly Cloudy with Snow",
            24 => "Ice",
            25 => "Sleet",
            26 => "Freezing Rain",
            29 => "Rain and Snow",
            30 => "Hot",
            31 => "Cold",
            32 => "Windy",
            _ => "Not Known",
        };
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
