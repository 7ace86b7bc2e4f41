/*
 * Holds a country's name, type and code as a serializable object. Its JSON property names follow
 * snake_case keys such as country_code, and its SerializorProperty attributes give shorter keys
 * for the platform serializer. Each setter ignores a value equal to the current one; otherwise it
 * stores the value and raises a property-changed notification carrying the property's name.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Country info class depicting country name, code and type.
    /// </summary>
    [Serializable]
    public class Country : SerializorBase
    {
        private string _countryName;
        /// <summary>
        /// shows the Name of the country
        /// </summary>
        [JsonProperty("name")]
        [SerializorProperty("cTN")]
        public string CountryName
        {
            get
            {
                return _countryName;
            }
            set
            {
                // String == compares ordinally, so changing 'FR' to 'fr' counts as a change and
                // notifies, while setting the same value again, or null over null, raises nothing.
                if (_countryName == value)
                {
                    return;
                }
                _countryName = value;
                this.RaisePropertyChanged("CountryName");
            }
        }

        private string _type;
        /// <summary>
        /// Shows the type of the country.
        /// </summary>
        [JsonProperty("type")]
        [SerializorProperty("tYp")]
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type == value)
                {
                    return;
                }
                _type = value;
                this.RaisePropertyChanged("Type");
            }
        }

        private string _countryCode;
        /// <summary>
        /// Shows the country code
        /// </summary>
        [JsonProperty("country_code")]
        [SerializorProperty("cTC")]
        public string CountryCode
        {
            get
            {
                return _countryCode;
            }
            set
            {
                if(_countryCode == value)
                {
                    return;
                }
                _countryCode = value;
                this.RaisePropertyChanged("CountryCode");
            }
        }
    }
}
