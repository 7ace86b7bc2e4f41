using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>The polygon of a geofence condition, drawn on the decision designer's map.</summary>
    [Serializable]
    public class DecisionGeofence : SerializorBase
    {
        [SerializorProperty("pts")]
        public ObservableCollection<DecisionGeofencePoint> Points { get; set; } = new ObservableCollection<DecisionGeofencePoint>();

        /// <summary>The &lt;Geofence&gt; element that the realtime decisions read (WebAttribute.ExtraDetails).</summary>
        public XElement GetCacheXML()
        {
            return new XElement("Geofence", Points.Select(p => new XElement("Point",
                new XAttribute("lat", p.Latitude.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("lon", p.Longitude.ToString(CultureInfo.InvariantCulture)))));
        }
    }
}
