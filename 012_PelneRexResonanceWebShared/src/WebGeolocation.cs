/*
 * Stores a visitor's location (coordinates, free-text search, administrative districts, postal and
 * country data) together with cached distance results and weather readings, and reads and writes
 * all of it through the shared XML/JSON serializer base. Lookups go to
 * WebConfigurationHelper.GeolocationProvider. The distance, geofence and weather methods first
 * make sure coordinates exist, resolving them from SearchString when either is blank. Distance and
 * weather results are then served from the Distances and Weather lists when a usable entry exists,
 * and the provider is called only on a miss, with the new result stored back so it persists with
 * the object. GeoDistances and WebWeather are those cache entries, and each serializes itself
 * under short keys. Reset wipes all derived data when the coordinates change, so later calls load
 * it again.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared
{
    public class WebGeolocation : WebSerializorBase
    {
        /// <summary>
        /// Coordinates are kept as strings. Every method treats a null, empty or whitespace value
        /// in either one as "no coordinates".
        /// </summary>
        public string Longitude { get; set; }
        public string Latitude { get; set; }

        // Data entered by the client
        public string SearchString { get; set; }

        // Time the coordinates were gathered
        public DateTime CoordinatesUpdated { get; set; }

        /// <summary>
        /// These districts are stored under the "loc" keys, but loc1 holds AdminDistrict2 and loc2
        /// holds AdminDistrict1. Deserialize reads them back the same way, so the two methods must
        /// change together or stored data will swap the two districts.
        /// </summary>
        public string AdminDistrict1 { get; set; }
        public string AdminDistrict2 { get; set; }
        public string AdminDistrict3 { get; set; }
        public string AdminDistrict4 { get; set; }
        public string AdminDistrict5 { get; set; }
        public string AdminDistrict6 { get; set; }
        public string Locality { get; set; }            // City
        public string PostalCode { get; set; }          // Postal / Zip Code
        public string Country { get; set; }
        public string CountryCode { get; set; }

        /// <summary>
        /// Cache of distance lookups, matched on Search ignoring case. Reset clears this list in
        /// place rather than replacing it.
        /// </summary>
        public List<GeoDistances> Distances { get; set; } = new List<GeoDistances>();

        /// <summary>
        /// Builds the non-blank location parts in a fixed order: district 1, district 2, Locality,
        /// districts 3 to 6, then PostalCode. Country and CountryCode are never included. For
        /// example, with only AdminDistrict1 "A", Locality "B" and PostalCode "C" set, the result
        /// is ["A", "B", "C"]. The result is empty when every part is blank.
        /// </summary>
        public List<string> GetLocationStrings()
        {
            var result = new List<string>();
            if (!string.IsNullOrWhiteSpace(this.AdminDistrict1)) { result.Add(this.AdminDistrict1); }
            if (!string.IsNullOrWhiteSpace(this.AdminDistrict2)) { result.Add(this.AdminDistrict2); }
            if (!string.IsNullOrWhiteSpace(this.Locality)) { result.Add(this.Locality); }
            if (!string.IsNullOrWhiteSpace(this.AdminDistrict3)) { result.Add(this.AdminDistrict3); }
            if (!string.IsNullOrWhiteSpace(this.AdminDistrict4)) { result.Add(this.AdminDistrict4); }
            if (!string.IsNullOrWhiteSpace(this.AdminDistrict5)) { result.Add(this.AdminDistrict5); }
            if (!string.IsNullOrWhiteSpace(this.AdminDistrict6)) { result.Add(this.AdminDistrict6); }
            if (!string.IsNullOrWhiteSpace(this.PostalCode)) { result.Add(this.PostalCode); }
            return result;
        }

        /// <summary>
        /// Cache of weather readings. ValidateWeatherDecisionAsync removes an entry before adding
        /// its replacement, so it keeps at most one entry per ForecastIndex.
        /// </summary>
        public List<WebWeather> Weather { get; set; } = new List<WebWeather>();

        public override string TypeName => "Geolocation";

        /// <summary>
        /// Any exception is logged and swallowed, so a failure part way through leaves elem/json
        /// holding only the keys written before it.
        /// </summary>
        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            try
            {
                SerializorHelper.AddPropertyString(elem, json, "lon", this.Longitude, mode);
                SerializorHelper.AddPropertyString(elem, json, "lat", this.Latitude, mode);
                SerializorHelper.AddPropertyString(elem, json, "sch", this.SearchString, mode);
                // The key order here has no effect on reading, because Deserialize looks each
                // value up by key. Each key must still match its partner in Deserialize.
                SerializorHelper.AddPropertyDate(elem, json, "upd", this.CoordinatesUpdated, mode);
                SerializorHelper.AddPropertyString(elem, json, "loc1", this.AdminDistrict2, mode);
                SerializorHelper.AddPropertyString(elem, json, "loc2", this.AdminDistrict1, mode);
                SerializorHelper.AddPropertyString(elem, json, "loc3", this.Locality, mode);
                SerializorHelper.AddPropertyString(elem, json, "loc4", this.AdminDistrict3, mode);
                SerializorHelper.AddPropertyString(elem, json, "loc5", this.AdminDistrict4, mode);
                SerializorHelper.AddPropertyString(elem, json, "loc6", this.AdminDistrict5, mode);
                SerializorHelper.AddPropertyString(elem, json, "loc7", this.AdminDistrict6, mode);
                SerializorHelper.AddPropertyString(elem, json, "pl", this.PostalCode, mode);
                SerializorHelper.AddPropertyString(elem, json, "ctry", this.Country, mode);
                SerializorHelper.AddPropertyString(elem, json, "cc", this.CountryCode, mode);
                // Nested entries are written through their own Serialize methods. The Latitude and
                // Longitude of a GeoDistances entry are not among the keys it writes.
                SerializorHelper.AddArray(elem, json, this.Distances, "dis", "dis", mode);
                SerializorHelper.AddArray(elem, json, this.Weather, "wth", "wth", mode);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error serializing WebGeoLocation");
            }
        }

        /// <summary>
        /// Mirrors Serialize key for key. Failures are logged and swallowed, so fields read before
        /// the exception keep their new values and the rest keep their old ones.
        /// </summary>
        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            try
            {
                this.Longitude = SerializorHelper.GetPropertyString(elem, json, "lon", mode);
                this.Latitude = SerializorHelper.GetPropertyString(elem, json, "lat", mode);
                this.SearchString = SerializorHelper.GetPropertyString(elem, json, "sch", mode);
                // When "upd" is missing, this falls back to local DateTime.Now, the same clock
                // Reset uses for this field.
                this.CoordinatesUpdated = SerializorHelper.GetPropertyDate(elem, json, "upd", DateTime.Now, mode).Value;
                this.AdminDistrict2 = SerializorHelper.GetPropertyString(elem, json, "loc1", mode);
                this.AdminDistrict1 = SerializorHelper.GetPropertyString(elem, json, "loc2", mode);
                this.Locality = SerializorHelper.GetPropertyString(elem, json, "loc3", mode);
                this.AdminDistrict3 = SerializorHelper.GetPropertyString(elem, json, "loc4", mode);
                this.AdminDistrict4 = SerializorHelper.GetPropertyString(elem, json, "loc5", mode);
                this.AdminDistrict5 = SerializorHelper.GetPropertyString(elem, json, "loc6", mode);
                this.AdminDistrict6 = SerializorHelper.GetPropertyString(elem, json, "loc7", mode);
                this.PostalCode = SerializorHelper.GetPropertyString(elem, json, "pl", mode);
                this.Country = SerializorHelper.GetPropertyString(elem, json, "ctry", mode);
                this.CountryCode = SerializorHelper.GetPropertyString(elem, json, "cc", mode);
                // The list is replaced by whatever GetArray returns, so the entries loaded earlier
                // are discarded.
                this.Distances = SerializorHelper.GetArray<GeoDistances>(elem, json, "dis", "dis", mode, version);
                this.Weather = SerializorHelper.GetArray<WebWeather>(elem, json, "wth", "wth", mode, version);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey");
            }
        }

        /// <summary>
        /// Call this when the coordinates change. It nulls every derived field, including Country,
        /// so a later LoadDetailsAsync fetches details again. Both caches are cleared with Clear,
        /// so any other code holding the same list objects sees them empty.
        /// </summary>
        public void Reset(string latitude, string longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.SearchString = null;
            this.AdminDistrict1 = null;
            this.AdminDistrict2 = null;
            this.AdminDistrict3 = null;
            this.AdminDistrict4 = null;
            this.AdminDistrict5 = null;
            this.AdminDistrict6 = null;
            this.Locality = null;
            this.PostalCode = null;
            this.Country = null;
            this.CountryCode = null;
            this.Distances.Clear();
            this.CoordinatesUpdated = DateTime.Now;
            this.Weather.Clear();
        }

        /// <summary>
        /// Returns false without calling the provider in two cases: both coordinates and
        /// SearchString are missing, or Country is already set. A false result therefore does not
        /// always mean an error. Unlike the other lookups, this method does not resolve coordinates
        /// itself. It passes through to the provider when only SearchString is present.
        /// </summary>
        public async Task<bool> LoadDetailsAsync()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.Longitude) || string.IsNullOrWhiteSpace(this.Latitude))
                {
                    if (string.IsNullOrWhiteSpace(this.SearchString))
                    {
                        TraceLogHelper.SendTraceInformation("Longitude or latitude is missing");
                        return false;
                    }
                }
                // A non-blank Country is the marker that details were loaded already. Reset clears
                // it to force a reload.
                if (!string.IsNullOrWhiteSpace(this.Country))
                {
                    TraceLogHelper.SendTraceInformation("Geolocation details are already available, no need to reload");
                    return false;
                }
                TraceLogHelper.SendTraceInformation("Requesting location details for lat: " + this.Latitude + "  long: " + this.Longitude);
                return await WebConfigurationHelper.GeolocationProvider.LoadDetailsAsync(this).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error getting Geolocation details");
                throw;
            }
        }

        /// <summary>
        /// Returns the distance entry for the search string, reusing a cached one when it already
        /// holds the requested unit. Any exception, including one from the provider, is logged and
        /// turned into null, so null means "no result" for every kind of failure.
        /// </summary>
        public async Task<GeoDistances> GetDistancesAsync(string search, string unit)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.Longitude) || string.IsNullOrWhiteSpace(this.Latitude))
                {
                    // The provider is expected to fill Latitude/Longitude from SearchString. A
                    // false result ends the call with null.
                    var results = await WebConfigurationHelper.GeolocationProvider.SetCoordinatesFromSearchStringAsync(this).ConfigureAwait(false);
                    if (!results)
                    {
                        TraceLogHelper.SendTraceInformation("Longitude or latitude is missing");
                        return null;
                    }
                }
                if (string.IsNullOrWhiteSpace(search))
                {
                    TraceLogHelper.SendTraceInformation("Distance search field is missing");
                    return null;
                }

                // Cache lookup ignores case, so "Paris" and "paris" share one entry.
                GeoDistances existingSearch = this.Distances.Where(dist => dist.Search.Equals(search, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (existingSearch != null)
                {
                    // Minutes is a non-nullable int, so an entry gives no sign of whether minutes
                    // were ever loaded. Any cached entry is reused for this unit.
                    if (unit.Equals("Minutes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        TraceLogHelper.SendTraceInformation("Geolocation distance search already exists, re-using");
                        return existingSearch;
                    }
                    else if (unit.Equals("Miles", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Miles and Kilometers are nullable, so null means "not yet fetched" for
                        // that unit. Deserialize also restores them as null when their keys are
                        // absent.
                        if (existingSearch.Miles != null)
                        {
                            TraceLogHelper.SendTraceInformation("Geolocation distance search already exists, re-using");
                            return existingSearch;
                        }
                    }
                    else if (unit.Equals("Kilometers", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (existingSearch.Kilometers != null)
                        {
                            TraceLogHelper.SendTraceInformation("Geolocation distance search already exists, re-using");
                            return existingSearch;
                        }
                    }
                    // This covers a cached entry that lacks the requested unit, or any unit other
                    // than the three named ones. The provider fills the existing entry in place,
                    // and it stays in the list with no duplicate added.
                    await WebConfigurationHelper.GeolocationProvider.GetDistancesAsync(this, existingSearch, unit).ConfigureAwait(false);
                    return existingSearch;
                }

                // Create a new search
                existingSearch = new GeoDistances() { Search = search };
                // IndexOf > 0 skips strings that start with a comma. The text before the comma is
                // used as latitude and the text after it as longitude. For example, "47.6,-122.3"
                // gives Latitude 47.6 and Longitude -122.3.
                if (search.IndexOf(',') > 0)
                {
                    // If the search string already holds coordinates (contains comma), use them directly
                    var coords = search.Split(',');
                    // double.TryParse here uses the invariant culture, so dot decimals parse the
                    // same under any server culture.
                    if (coords.Length == 2 && double.TryParse(coords[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat) && double.TryParse(coords[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
                    {
                        // Only reached with exactly two parts that both parse. Input such as "a,b"
                        // or "1,2,3" leaves both coordinates null and the entry is sent to the
                        // provider by search text alone.
                        existingSearch.Latitude = lat;
                        existingSearch.Longitude = lon;
                    }
                }
                await WebConfigurationHelper.GeolocationProvider.GetDistancesAsync(this, existingSearch, unit).ConfigureAwait(false);
                // The entry is added only after the provider call returns. If that call throws,
                // nothing is cached and the catch returns null.
                this.Distances.Add(existingSearch);
                return existingSearch;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error getting GeoDistances");
                return null;
            }
        }

        /// <summary>
        /// Decides through the provider whether this location falls inside the geofence. The
        /// attribute's Operator and ExtraDetails are passed through unchanged, and its Value
        /// supplies the radius.
        /// </summary>
        public async Task<bool> IsInGeofenceAsync(WebAttribute geofenceAttribute)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.Longitude) || string.IsNullOrWhiteSpace(this.Latitude))
                {
                    var results = await WebConfigurationHelper.GeolocationProvider.SetCoordinatesFromSearchStringAsync(this).ConfigureAwait(false);
                    if (!results)
                    {
                        TraceLogHelper.SendTraceInformation("Longitude or latitude is missing");
                        return false;
                    }
                }
                // Without ExtraDetails there is no fence to test, so the result is false rather
                // than an exception.
                if (geofenceAttribute.ExtraDetails == null)
                {
                    TraceLogHelper.SendTraceInformation("Geofence details are missing");
                    return false;
                }
                // Default radius is 50. A Value that is not a whole number, such as "abc" or
                // "2.5", keeps 50, while "25" gives 25. The radius units are left to the provider.
                int radius = 50;
                if (!string.IsNullOrWhiteSpace(geofenceAttribute.Value) && int.TryParse(geofenceAttribute.Value, out var num))
                {
                    radius = num;
                }
                return await WebConfigurationHelper.GeolocationProvider.GetGeofenceDetailsAsync(this, geofenceAttribute.Operator, geofenceAttribute.ExtraDetails, radius).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error testing IsInGeofence");
                throw;
            }
        }

        /// <summary>
        /// Gets the weather for forecastIndex, from the cache or the provider, and evaluates the
        /// attribute against the field named by attribute.Parameter. Index 0 means current
        /// observations and any other index is a forecast. The result is false when no weather can
        /// be obtained, the parameter is unknown, or a needed probability is missing.
        /// </summary>
        public async Task<bool> ValidateWeatherDecisionAsync(WebVisitor visitor, int forecastIndex, WebAttribute attribute, Dictionary<string, double> scorecardResults)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.Longitude) || string.IsNullOrWhiteSpace(this.Latitude))
                {
                    var results = await WebConfigurationHelper.GeolocationProvider.SetCoordinatesFromSearchStringAsync(this).ConfigureAwait(false);
                    if (!results)
                    {
                        TraceLogHelper.SendTraceInformation("Longitude or latitude is missing");
                        return false;
                    }
                }
                // The configured units become part of the cache key. A cached reading in different
                // units is fetched again.
                string units = WebConfigurationHelper.Configuration.GeolocationSettings?.WeatherUnits;
                var existingForecast = this.Weather?.Where(w => w.ForecastIndex == forecastIndex).FirstOrDefault();
                // Refetch when nothing is cached for this index, the units differ, or the reading
                // is at least 60 minutes old by UTC. For example, ForecastDate 10:00 UTC is reused
                // at 10:59 and refetched at 11:00. ForecastDate must be in UTC for this test to
                // hold.
                if (existingForecast == null || existingForecast.Units != units || DateTime.UtcNow.Subtract(existingForecast.ForecastDate).TotalMinutes >= 60)
                {
                    if (existingForecast != null)
                    {
                        // The stale entry is removed before fetching. If the provider then returns
                        // null, no entry is left for this index and the method returns false.
                        this.Weather.Remove(existingForecast);
                    }
                    if (forecastIndex == 0)
                    {
                        existingForecast = await WebConfigurationHelper.GeolocationProvider.GetCurrentObservationsAsync(this, units).ConfigureAwait(false);
                    }
                    else
                    {
                        existingForecast = await WebConfigurationHelper.GeolocationProvider.GetWeatherForecastAsync(this, units, forecastIndex).ConfigureAwait(false);
                    }
                    if (existingForecast != null)
                    {
                        this.Weather.Add(existingForecast);
                    }
                }
                if (existingForecast != null)
                {
                    // The parameter is matched after lowercasing, so "SunHours" and "sunhours"
                    // both select HoursOfSun. A null Parameter falls to the default case.
                    switch (attribute.Parameter?.ToLower())
                    {
                        case "summary":
                            return attribute.EvaluateAttribute(existingForecast.Summary, visitor, scorecardResults);

                        case "isdaytime":
                            return attribute.EvaluateAttribute(existingForecast.IsDaytime, visitor, scorecardResults);

                        case "sunhours":
                            return attribute.EvaluateAttribute(existingForecast.HoursOfSun, visitor, scorecardResults);

                        case "preciphours":
                            return attribute.EvaluateAttribute(existingForecast.HoursOfPrecipitation, visitor, scorecardResults);

                        case "probrain":
                            // A null probability means the provider supplied none. The result is
                            // then false without evaluating the attribute. The same holds for snow
                            // and ice below.
                            return existingForecast.RainProbability != null && attribute.EvaluateAttribute(existingForecast.RainProbability.Value, visitor, scorecardResults);

                        case "probsnow":
                            return existingForecast.SnowProbability != null && attribute.EvaluateAttribute(existingForecast.SnowProbability.Value, visitor, scorecardResults);

                        case "probice":
                            return existingForecast.IceProbability != null && attribute.EvaluateAttribute(existingForecast.IceProbability.Value, visitor, scorecardResults);

                        case "hasprecipitation":
                            return attribute.EvaluateAttribute(existingForecast.HasPrecipitation, visitor, scorecardResults);

                        case "temperature":
                            return attribute.EvaluateAttribute(existingForecast.Temperature, visitor, scorecardResults);

                        case "windspeed":
                            return attribute.EvaluateAttribute(existingForecast.WindSpeed, visitor, scorecardResults);

                        case "uvindex":
                            return attribute.EvaluateAttribute(existingForecast.UVIndex, visitor, scorecardResults);

                        default:
                            // Unknown names are logged as warnings and evaluate as false, not as
                            // an error.
                            TraceLogHelper.SendTraceInformation("Unknown weather parameter: " + attribute.Parameter, global::Microsoft.Extensions.Logging.LogLevel.Warning);
                            return false;
                    }
                }
                else
                {
                    TraceLogHelper.SendTraceInformation("No forecast results returned", global::Microsoft.Extensions.Logging.LogLevel.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error in ValidateWeatherDecision");
                throw;
            }
        }
    }

    /// <summary>
    /// One cached distance result for a single search string, filled by the provider with one or
    /// more units.
    /// </summary>
    public class GeoDistances : WebSerializorBase
    {
        public string Search { get; set; }
        /// <summary>
        /// Set only when the search string parsed as "lat,lon". These are not serialized, so they
        /// are null after a round trip.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        /// <summary>
        /// Non-nullable, so it is 0 both when unset and after loading with the "min" key absent.
        /// </summary>
        public int Minutes { get; set; }
        public int? Miles { get; set; }
        public int? Kilometers { get; set; }

        public override string TypeName => "Distance";

        /// <summary>
        /// Writes only Search and the three distance values. Errors are logged and swallowed.
        /// </summary>
        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            try
            {
                SerializorHelper.AddPropertyString(elem, json, "loc", this.Search, mode);
                SerializorHelper.AddPropertyInt(elem, json, "min", this.Minutes, mode);
                SerializorHelper.AddPropertyInt(elem, json, "mil", this.Miles, mode);
                SerializorHelper.AddPropertyInt(elem, json, "kil", this.Kilometers, mode);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error serializing GeoDistances");
            }
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            try
            {
                this.Search = SerializorHelper.GetPropertyString(elem, json, "loc", mode);
                // Absent "min" becomes 0, while absent "mil" and "kil" stay null. That null is
                // what GetDistancesAsync treats as "unit not yet fetched".
                this.Minutes = SerializorHelper.GetPropertyInt(elem, json, "min", 0, mode).Value;
                this.Miles = SerializorHelper.GetPropertyInt(elem, json, "mil", null, mode);
                this.Kilometers = SerializorHelper.GetPropertyInt(elem, json, "kil", null, mode);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey");
            }
        }
    }

    /// <summary>
    /// One weather reading for a ForecastIndex, kept in WebGeolocation.Weather. Units and
    /// ForecastDate decide when the reading is stale.
    /// </summary>
    public class WebWeather : WebSerializorBase
    {
        public override string TypeName => "Weather";

        public int ForecastIndex { get; set; }
        public string Summary { get; set; }
        public double Temperature { get; set; }
        public double HoursOfSun { get; set; }
        public double HoursOfPrecipitation { get; set; }
        public bool HasPrecipitation { get; set; }
        public int UVIndex { get; set; }
        public double WindSpeed { get; set; }

        /// <summary>
        /// Defaults to true until the provider or Deserialize sets it.
        /// </summary>
        public bool IsDaytime { get; set; } = true;

        /// <summary>
        /// Nullable, so "no probability supplied" stays separate from 0%. Weather checks on these
        /// return false when they are null.
        /// </summary>
        public int? RainProbability { get; set; }
        public int? IceProbability { get; set; }
        public int? SnowProbability { get; set; }

        public string Units { get; set; }
        /// <summary>
        /// Compared against DateTime.UtcNow to decide the 60-minute expiry, so it should be set in
        /// UTC.
        /// </summary>
        public DateTime ForecastDate { get; set; }

        /// <summary>
        /// Unlike the other two Serialize methods, this has no try/catch, so an exception reaches
        /// the caller, here the parent's Serialize.
        /// </summary>
        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            SerializorHelper.AddPropertyInt(elem, json, "fi", this.ForecastIndex, mode);
            SerializorHelper.AddPropertyString(elem, json, "sum", this.Summary, mode);
            SerializorHelper.AddPropertyDouble(elem, json, "tmp", this.Temperature, mode);
            SerializorHelper.AddPropertyBool(elem, json, "hasP", this.HasPrecipitation, mode);
            SerializorHelper.AddPropertyDouble(elem, json, "hs", this.HoursOfSun, mode);
            SerializorHelper.AddPropertyDouble(elem, json, "hp", this.HoursOfPrecipitation, mode);
            SerializorHelper.AddPropertyInt(elem, json, "uvi", this.UVIndex, mode);
            SerializorHelper.AddPropertyDouble(elem, json, "ws", this.WindSpeed, mode);
            SerializorHelper.AddPropertyBool(elem, json, "isd", this.IsDaytime, mode);
            SerializorHelper.AddPropertyInt(elem, json, "rp", this.RainProbability, mode);
            SerializorHelper.AddPropertyInt(elem, json, "ip", this.IceProbability, mode);
            SerializorHelper.AddPropertyInt(elem, json, "sp", this.SnowProbability, mode);
            SerializorHelper.AddPropertyString(elem, json, "unit", this.Units, mode);
            SerializorHelper.AddPropertyDate(elem, json, "fd", this.ForecastDate, mode);
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            this.ForecastIndex = SerializorHelper.GetPropertyInt(elem, json, "fi", 0, mode).Value;
            this.Summary = SerializorHelper.GetPropertyString(elem, json, "sum", mode);
            this.Temperature = SerializorHelper.GetPropertyDouble(elem, json, "tmp", 0, mode).Value;
            // A missing "hasP" reads back as true, so data without that key evaluates as having
            // precipitation.
            this.HasPrecipitation = SerializorHelper.GetPropertyBool(elem, json, "hasP", true, mode);
            this.HoursOfSun = SerializorHelper.GetPropertyDouble(elem, json, "hs", 0, mode).Value;
            this.HoursOfPrecipitation = SerializorHelper.GetPropertyDouble(elem, json, "hp", 0, mode).Value;
            this.UVIndex = SerializorHelper.GetPropertyInt(elem, json, "uvi", 0, mode).Value;
            this.WindSpeed = SerializorHelper.GetPropertyDouble(elem, json, "ws", 0, mode).Value;
            this.IsDaytime = SerializorHelper.GetPropertyBool(elem, json, "isd", true, mode);
            this.RainProbability = SerializorHelper.GetPropertyInt(elem, json, "rp", null, mode);
            this.IceProbability = SerializorHelper.GetPropertyInt(elem, json, "ip", null, mode);
            this.SnowProbability = SerializorHelper.GetPropertyInt(elem, json, "sp", null, mode);
            this.Units = SerializorHelper.GetPropertyString(elem, json, "unit", mode);
            // A missing "fd" becomes the current UTC time. Such a reading then counts as fresh for
            // the next 60 minutes.
            this.ForecastDate = SerializorHelper.GetPropertyDate(elem, json, "fd", DateTime.UtcNow, mode).Value;
        }
    }
}
