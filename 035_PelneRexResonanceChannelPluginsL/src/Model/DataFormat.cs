/*
 * Persisted, change-notifying trio of field name, attribute name and format string, serializable
 * both as JSON and through the Serializor attributes.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    [Localizable(false)]
    public class DataFormat : PersistanceObjectBase
    {
        private string _fieldName;
        private string _attributeName;
        private string _format;

        /// <summary>
        /// Each property uses the same short key for Json.NET and the Serializor, so both forms
        /// name it identically; changing only one key makes them diverge.
        /// </summary>
        [JsonProperty("fNm")]
        [SerializorProperty("fNm")]
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                // Strings compare by value, so reassigning the same text raises no
                // RaisePropertyChanged call.
                if (_fieldName == value) return;
                _fieldName = value;
                this.RaisePropertyChanged("FieldName");
            }
        }

        [JsonProperty("atN")]
        [SerializorProperty("atN")]
        public string AttributeName
        {
            get
            {
                return _attributeName;
            }
            set
            {
                if (_attributeName == value) return;
                _attributeName = value;
                this.RaisePropertyChanged("AttributeName");
            }
        }

        [JsonProperty("fMt")]
        [SerializorProperty("fMt")]
        public string Format
        {
            get
            {
                return _format;
            }
            set
            {
                if (_format == value) return;
                _format = value;
                this.RaisePropertyChanged("Format");
            }
        }
    }
}
