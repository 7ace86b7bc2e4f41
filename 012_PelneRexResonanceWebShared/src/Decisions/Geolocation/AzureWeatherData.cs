/*
 * Classes that mirror weather replies: a list of current observations and a list of daily
 * forecasts. Both nest one single-value unit type for temperature, forecast maximum and wind
 * speed, so no unit or scale travels with the numbers.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
    public class AzureCurrentWeatherObservationsResults
    {
        /// <summary>
        /// With no JsonPropertyName attribute, this list binds by its property name under the
        /// serializer's options, unlike the attributed fields below.
        /// </summary>
        public List<AzureCurrentWeatherObservations>? results { get; set; }
    }

    public class AzureWeatherForecastObservationsResults
    {
        /// <summary>
        /// Bound by property name as well; a reply without this key leaves the list null.
        /// </summary>
        public List<AzureWeatherForecast>? forecasts { get; set; }
    }

    public class AzureWeatherForecast
    {
        [JsonPropertyName("temperature")]
        public AzureWeatherTemperature? temperature { get; set; }
        [JsonPropertyName("hoursOfSun")]
        public double hoursOfSun { get; set; }
        [JsonPropertyName("airAndPollen")]
        public List<AzureWeatherAirPollen>? airAndPollen { get; set; }
        [JsonPropertyName("day")]
        public AzureWeatherForecastDay? day { get; set; }
    }

    public class AzureWeatherForecastDay
    {
        [JsonPropertyName("iconCode")]
        public int iconCode { get; set; }
        [JsonPropertyName("hasPrecipitation")]
        public bool hasPrecipitation { get; set; }
        [JsonPropertyName("wind")]
        public AzureWeatherWind? wind { get; set; }
        /// <summary>
        /// The three probabilities are whole numbers; absent ones read as zero, which looks the
        /// same as a real zero chance.
        /// </summary>
        [JsonPropertyName("rainProbability")]
        public int rainProbability { get; set; }
        [JsonPropertyName("snowProbability")]
        public int snowProbability { get; set; }
        [JsonPropertyName("iceProbability")]
        public int iceProbability { get; set; }
        [JsonPropertyName("hoursOfPrecipitation")]
        public double hoursOfPrecipitation { get; set; }
    }

    public class AzureWeatherTemperature
    {
        [JsonPropertyName("maximum")]
        public AzureWeatherUnit? maximum { get; set; }
    }

    public class AzureWeatherAirPollen
    {
        /// <summary>
        /// Each entry is one named air or pollen reading, kept in the order the reply lists them.
        /// </summary>
        [JsonPropertyName("name")]
        public string? name { get; set; }
        [JsonPropertyName("value")]
        public int value { get; set; }
    }

    public class AzureCurrentWeatherObservations
    {
        [JsonPropertyName("iconCode")]
        public int iconCode { get; set; }
        [JsonPropertyName("hasPrecipitation")]
        public bool hasPrecipitation { get; set; }
        /// <summary>
        /// A missing isDayTime or hasPrecipitation reads as false, since these bool fields are not
        /// nullable.
        /// </summary>
        [JsonPropertyName("isDayTime")]
        public bool isDayTime { get; set; }
        [JsonPropertyName("temperature")]
        public AzureWeatherUnit? temperature { get; set; }
        [JsonPropertyName("wind")]
        public AzureWeatherWind? wind { get; set; }
        [JsonPropertyName("uvIndex")]
        public int uvIndex { get; set; }
    }

    public class AzureWeatherWind
    {
        [JsonPropertyName("speed")]
        public AzureWeatherUnit? speed { get; set; }
    }

    /// <summary>
    /// Only the numeric value is read; by default System.Text.Json ignores any other fields of the
    /// unit object.
    /// </summary>
    public class AzureWeatherUnit
    {
        [JsonPropertyName("value")]
        public double value { get; set; }
    }
}
