/*
 * A location condition that caches the drawn polygon as a child element of the attribute's cache
 * XML and copies it point by point when cloned. The map zoom and centre are carried only through
 * serialization and cloning; AddCacheXML writes none of them, so they play no part in the cached
 * condition.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A location condition: passes when the visitor stands inside the polygon drawn on the map
    /// (cached as a &lt;Geofence&gt; child). The map's zoom and centre are kept to show it again.
    /// </summary>
    [Serializable]
    public class DecisionAttributeGeofence : DecisionAttributeBase
    {
        private DecisionGeofence _geofence = new DecisionGeofence();

        public override FactoryItemType ItemType => FactoryItemType.Geofence;

        [SerializorProperty("gf")]
        public DecisionGeofence Geofence
        {
            get { return _geofence; }
            set
            {
                _geofence = value;
                RaisePropertyChanged("Geofence");
            }
        }

        [SerializorProperty("mz")]
        public double? MapZoomLevel { get; set; }

        [SerializorProperty("mcLat")]
        public double? MapCenterPointLatitude { get; set; }

        [SerializorProperty("mcLon")]
        public double? MapCenterPointLongitude { get; set; }

        protected override void AddCacheXML(XElement attributeElement)
        {
            // Geofence can be set to null through its setter, so an empty geofence is written in
            // its place and the cache always gets the child element.
            attributeElement.Add((_geofence ?? new DecisionGeofence()).GetCacheXML());
        }

        protected override IDecisionAttribute CreateClone()
        {
            var clone = new DecisionAttributeGeofence
            {
                MapZoomLevel = MapZoomLevel,
                MapCenterPointLatitude = MapCenterPointLatitude,
                MapCenterPointLongitude = MapCenterPointLongitude,
            };
            // Each point is copied into the clone's own default geofence, so editing the clone's
            // polygon never moves a point of this one; a null geofence gives the clone an empty
            // polygon.
            foreach (var point in _geofence?.Points ?? Enumerable.Empty<DecisionGeofencePoint>())
            {
                clone.Geofence.Points.Add(new DecisionGeofencePoint { Latitude = point.Latitude, Longitude = point.Longitude });
            }
            return clone;
        }
    }
}
