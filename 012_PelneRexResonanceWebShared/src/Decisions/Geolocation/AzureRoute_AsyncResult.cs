/*
 * Holds a geofence reply as an optional list of geometries, each an id with a distance, bound by
 * property name.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation
{
    public class AzureGeofenceResult
    {
        public List<AzureGeofenceGeometry>? geometries { get; set; }
    }

    public class AzureGeofenceGeometry
    {
        public string? geometryId { get; set; }

        public double distance { get; set; }
    }
}
