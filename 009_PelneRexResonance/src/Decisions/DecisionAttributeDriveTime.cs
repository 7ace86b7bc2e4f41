/*
 * Holds a distance condition: the operator, value, unit and target place, plus the map zoom and
 * centre point kept with it. AddCacheXML writes op, v and unit, and one loc string taken from
 * coordinates or from the search text. The map view settings are serialized and cloned but never
 * written to the cache.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A distance condition: the visitor's drive time (or miles, kilometres: Unit) to a place,
    /// compared with Value under the operator. The place is the point picked on the map (UseLatLong)
    /// or a search text; cached as op, v, unit and loc.
    /// </summary>
    [Serializable]
    public class DecisionAttributeDriveTime : DecisionAttributeBase
    {
        private DecisionAttributeNumericOperator _operator = DecisionAttributeNumericOperator.IsEqualTo;
        private double _value;

        public override FactoryItemType ItemType => FactoryItemType.DriveTime;

        [SerializorProperty("op")]
        public DecisionAttributeNumericOperator Operator
        {
            get { return _operator; }
            set
            {
                _operator = value;
                RaisePropertyChanged("Operator");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("v")]
        public double Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged("Value");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>Minutes, Miles or Kilometers (minutes when unset).</summary>
        [SerializorProperty("unit")]
        public string Unit { get; set; }

        [SerializorProperty("loc")]
        public string LocationSearch { get; set; }

        [SerializorProperty("uLL")]
        public bool UseLatLong { get; set; }

        [SerializorProperty("lat")]
        public double? Latitude { get; set; }

        [SerializorProperty("lon")]
        public double? Longitude { get; set; }

        [SerializorProperty("mz")]
        public double? MapZoomLevel { get; set; }

        [SerializorProperty("mcLat")]
        public double? MapCenterPointLatitude { get; set; }

        [SerializorProperty("mcLon")]
        public double? MapCenterPointLongitude { get; set; }

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _operator.ToString());
            attributeElement.SetAttributeValue("v", _value.ToString(CultureInfo.InvariantCulture));
            // An empty or null unit is cached as Minutes.
            attributeElement.SetAttributeValue("unit", string.IsNullOrEmpty(Unit) ? "Minutes" : Unit);
            // Coordinates are used only when UseLatLong is set and both are present. For example,
            // 51.5 and -0.12 give "51.5,-0.12". If either coordinate is missing, the search text
            // is used instead.
            string location = UseLatLong && Latitude.HasValue && Longitude.HasValue
                ? Latitude.Value.ToString(CultureInfo.InvariantCulture) + "," + Longitude.Value.ToString(CultureInfo.InvariantCulture)
                : LocationSearch;
            // loc is left out when there are neither usable coordinates nor search text.
            if (!string.IsNullOrWhiteSpace(location))
            {
                attributeElement.SetAttributeValue("loc", location);
            }
        }

        protected override IDecisionAttribute CreateClone()
        {
            // Every setting is copied, the map view included; no collection needs a deep copy
            // here.
            return new DecisionAttributeDriveTime
            {
                Operator = _operator,
                Value = _value,
                Unit = Unit,
                LocationSearch = LocationSearch,
                UseLatLong = UseLatLong,
                Latitude = Latitude,
                Longitude = Longitude,
                MapZoomLevel = MapZoomLevel,
                MapCenterPointLatitude = MapCenterPointLatitude,
                MapCenterPointLongitude = MapCenterPointLongitude,
            };
        }
    }
}
