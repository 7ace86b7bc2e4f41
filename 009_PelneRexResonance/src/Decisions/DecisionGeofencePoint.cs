using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>One corner of a geofence polygon (cached as &lt;Point lat="" lon=""/&gt;).</summary>
    [Serializable]
    public class DecisionGeofencePoint : SerializorBase
    {
        [SerializorProperty("lat")]
        public double Latitude { get; set; }

        [SerializorProperty("lon")]
        public double Longitude { get; set; }
    }
}
