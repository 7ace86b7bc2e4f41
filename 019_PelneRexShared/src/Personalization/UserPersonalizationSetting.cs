using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace PelneRex.Shared.Personalization
{
    /// <summary>
    /// A single personalization setting. Personalization settings can either be a generic serializable class object
    /// or a list of values (which can include more serializable class objects).
    /// </summary>
    [DataContract]
    public class UserPersonalizationSetting
    {
        /// <summary>
        /// The unique name of this personalization setting.
        /// </summary>
        [DataMember]
        public string SettingName { get; set; }

        /// <summary>
        /// Holds the XML form of an ISerializor value; it is set together with
        /// PersonalizationItemObject so that at most one of the two is non-null.
        /// </summary>
        [DataMember]
        internal XElement PersonalizationItemSerializor { get; set; }
        [DataMember]
        internal object PersonalizationItemObject { get; set; }

        /// <summary>
        /// The object collection travels only as XML; the list in _objectCollection is rebuilt from
        /// it on first read.
        /// </summary>
        [DataMember]
        internal XElement ObjectCollectionSerialized { get; set; }

        /// <summary>
        /// Cache for PersonalizationItem, filled by the setter or on first read; it is not a data
        /// member, so it is empty after deserialization.
        /// </summary>
        private object? _personalizationItem = null;

        /// <summary>
        /// True if the contents of this object have been serialized/deserialized or otherwise set so that
        /// it contains personalization data.
        /// </summary>
        public bool HasValue
        {
            get
            {
                // Any one stored form counts as a value, including an empty ValueCollection list.
                if(PersonalizationItemObject != null || PersonalizationItemSerializor != null || ValueCollection != null || ObjectCollectionSerialized != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a class object or data structure (that may be a serializable object) that were set previously
        /// or obtained from a previous deserialization.
        /// </summary>
        public object? PersonalizationItem
        {
            get
            {
                if(_personalizationItem != null)
                {
                    return _personalizationItem;
                }

                // The serialized XML form takes precedence over the plain object, and the result
                // is cached so it is deserialized only once.
                if(PersonalizationItemSerializor != null)
                {
                    _personalizationItem = PelneRex.Shared.Serialization.Deserializor.Deserialize(PersonalizationItemSerializor);
                    return _personalizationItem;
                }

                // Caches the plain object even when it is null, but a null cache is checked again
                // on the next read.
                _personalizationItem = PersonalizationItemObject;
                return _personalizationItem;
            }
            set
            {
                _personalizationItem = value;

                if(value == null)
                {
                    PersonalizationItemObject = null;
                    PersonalizationItemSerializor = null;
                    return;
                }

                // ISerializor values are stored as XML through GetXML, while everything else is
                // stored as the object itself for the data contract serializer.
                var converted = value as ISerializor;
                if(converted != null)
                {
                    PersonalizationItemObject = null;
                    PersonalizationItemSerializor = converted.GetXML();
                }
                else
                {
                    PersonalizationItemObject = value;
                    PersonalizationItemSerializor = null;
                }
            }
        }

        /// <summary>
        /// Returns a list of ISerializor objects that were set previously or obtained from a previous deserialization.
        /// </summary>
        public List<ISerializor>? ObjectCollection
        {
            get
            {
                if (_objectCollection != null)
                {
                    return _objectCollection;
                }

                if (ObjectCollectionSerialized != null)
                {
                    // The cast assumes the stored XML came from a SerializorGenericCollection, as
                    // the setter writes it; other content throws InvalidCastException.
                    _objectCollection = ((SerializorGenericCollection)Deserializor.Deserialize(ObjectCollectionSerialized)).Objects;
                    return _objectCollection;
                }

                return null;
            }
            set
            {
                // The XML is made from the list when it is set, so later changes to the same list
                // are not written out unless the property is set again.
                _objectCollection = value;

                if (value == null)
                {
                    ObjectCollectionSerialized = null;
                    return;
                }

                ObjectCollectionSerialized = new SerializorGenericCollection()
                {
                    Objects = value
                }.GetXML();
            }
        }

        private List<ISerializor>? _objectCollection = null;

        /// <summary>
        /// Returns a collection of values that were set previously or obtained from a previous deserialization. These values can include
        /// deserializable objects.
        /// </summary>
        [DataMember]
        public List<object?>? ValueCollection { get; set; }

        /// <summary>
        /// Returns a serialized test of this personalization setting
        /// </summary>
        /// <returns></returns>
        public string GetSerializedString()
        {
            var serializerSettings = new DataContractSerializerSettings()
            {
                MaxItemsInObjectGraph = 10000
            };

            var serializer = new DataContractSerializer(typeof(UserPersonalizationSetting), serializerSettings);
            var stream = new MemoryStream();
            serializer.WriteObject(stream, this);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        /// <summary>
        /// Deserializes a string into a personalization setting.
        /// </summary>
        /// <param name="serializationString"></param>
        /// <returns></returns>
        public static UserPersonalizationSetting? Deserialize(string serializationString)
        {
            // Null or whitespace input gives an empty setting with HasValue false, not null.
            if(string.IsNullOrWhiteSpace(serializationString))
            {
                return new UserPersonalizationSetting();
            }

            var serializerSettings = new DataContractSerializerSettings()
            {
                MaxItemsInObjectGraph = 10000
            };

            var serializer = new DataContractSerializer(typeof(UserPersonalizationSetting), serializerSettings);
            var stringReader = new StringReader(serializationString);
            // Uses the same 10000-item cap as GetSerializedString, so anything written by that
            // method can be read back within the limit.
            return (UserPersonalizationSetting)serializer.ReadObject(XmlReader.Create(stringReader));
        }
    }
}
