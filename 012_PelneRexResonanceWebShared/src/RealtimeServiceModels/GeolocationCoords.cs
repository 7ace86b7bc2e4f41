/*
 * Location input for a request: latitude and longitude held as strings rather than numbers, or a
 * free-text search string when coordinates are unknown.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

public class GeolocationCoords
{
    [Description("Latitude in decimal degrees, e.g. 42.36")]
    public string Latitude { get; set; }

    [Description("Longitude in decimal degrees, e.g. -71.06")]
    public string Longitude { get; set; }

    [Description("Search string if coordinates are not known, e.g. 'Boston, MA'")]
    public string SearchString { get; set; }
}
