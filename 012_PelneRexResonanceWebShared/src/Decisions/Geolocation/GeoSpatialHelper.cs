namespace PelneRex.Resonance.Web.Shared.Decisions.Geolocation;

/// <summary>
/// Geofence arithmetic for the geolocation providers: whether a point lies inside a polygon of
/// latitude/longitude vertices, and how far (in metres) a point lies from the polygon's edge.
/// </summary>
public static class GeoSpatialHelper
{
    private const double EarthRadiusMeters = 6371008.8;

    /// <summary>
    /// Ray casting over the vertices in order; the last vertex joins the first. Fewer than three
    /// vertices enclose nothing.
    /// </summary>
    public static bool IsPointInPolygon(double latitude, double longitude, List<(double Lat, double Lon)> polygon)
    {
        if (polygon == null || polygon.Count < 3)
        {
            return false;
        }

        bool inside = false;
        for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
        {
            var (latI, lonI) = polygon[i];
            var (latJ, lonJ) = polygon[j];
            if ((latI > latitude) != (latJ > latitude) &&
                longitude < (lonJ - lonI) * (latitude - latI) / (latJ - latI) + lonI)
            {
                inside = !inside;
            }
        }
        return inside;
    }

    /// <summary>
    /// The shortest distance in metres from the point to any edge of the polygon (the closing edge
    /// included), measured on a local flat projection around the point. A single vertex gives the
    /// distance to it; no vertices give double.MaxValue.
    /// </summary>
    public static double DistanceToPolygon(double latitude, double longitude, List<(double Lat, double Lon)> polygon)
    {
        if (polygon == null || polygon.Count == 0)
        {
            return double.MaxValue;
        }

        double cosLat = Math.Cos(ToRadians(latitude));
        (double X, double Y) Project((double Lat, double Lon) p) =>
            (ToRadians(p.Lon - longitude) * cosLat * EarthRadiusMeters, ToRadians(p.Lat - latitude) * EarthRadiusMeters);

        if (polygon.Count == 1)
        {
            var (x, y) = Project(polygon[0]);
            return Math.Sqrt(x * x + y * y);
        }

        double best = double.MaxValue;
        for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
        {
            best = Math.Min(best, DistanceToSegment(Project(polygon[j]), Project(polygon[i])));
        }
        return best;
    }

    /// <summary>Distance from the origin to the segment a-b.</summary>
    private static double DistanceToSegment((double X, double Y) a, (double X, double Y) b)
    {
        double dx = b.X - a.X;
        double dy = b.Y - a.Y;
        double lengthSquared = dx * dx + dy * dy;
        double t = lengthSquared == 0 ? 0 : Math.Clamp(-(a.X * dx + a.Y * dy) / lengthSquared, 0, 1);
        double px = a.X + t * dx;
        double py = a.Y + t * dy;
        return Math.Sqrt(px * px + py * py);
    }

    private static double ToRadians(double degrees) => degrees * Math.PI / 180.0;
}
