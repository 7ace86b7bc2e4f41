/*
 * Location and weather provider configured from key/value settings through Initialize; every other
 * call takes a WebGeolocation describing the place to work on.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
    public interface IGeolocationProvider
    {
        void Initialize(List<KeyValueConfig> settings);

        Task<bool> SetCoordinatesFromSearchStringAsync(WebGeolocation geoDetails);
        Task<bool> LoadDetailsAsync(WebGeolocation geoDetails);
        /// <summary>
        /// Returns no value, so distance results can only come back through the objects passed in
        /// or through other state the implementation keeps.
        /// </summary>
        Task GetDistancesAsync(WebGeolocation geoDetails, GeoDistances distSearch, string unit);

        Task<bool> GetGeofenceDetailsAsync(WebGeolocation geoDetails, string geofenceOp, XElement points, int searchBuffer);

        Task<WebWeather?> GetCurrentObservationsAsync(WebGeolocation geoDetails, string unit);
        Task<WebWeather?> GetWeatherForecastAsync(WebGeolocation geoDetails, string unit, int forecastIndex);
    }

}
