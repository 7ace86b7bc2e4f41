using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace PelneRex.Shared.Personalization
{
    /// <summary>
    /// A shared list of personalization that can be serialized and sent across the wire.
    /// </summary>
    [DataContract]
    public class UserPersonalizationSettings
    {
        /// <summary>
        /// Items starts as an empty list, so GetItem and serialization never see a null list on a
        /// new instance.
        /// </summary>
        public UserPersonalizationSettings()
        {
            Items = new List<UserPersonalizationSetting>();
        }

        public UserPersonalizationSetting GetItem(string name)
        {
            // Returns the first setting whose name matches, or null when none does; duplicate
            // names are not rejected, so later ones are unreachable here.
            return Items.Where(ps => ps.SettingName == name).FirstOrDefault();
        }

        /// <summary>
        /// The collection of personalization settings.
        /// </summary>
        [DataMember]
        public List<UserPersonalizationSetting> Items { get; set; }

        /// <summary>
        /// Returns a serialized test of this collection of personalization settings
        /// </summary>
        /// <returns></returns>
        public string GetSerializedString()
        {
            // Caps the object graph at 10000 items; larger settings lists throw on write, and the
            // same cap is used when reading back.
            var serializerSettings = new DataContractSerializerSettings()
            {
                MaxItemsInObjectGraph = 10000
            };

            var serializer = new DataContractSerializer(typeof(UserPersonalizationSettings), serializerSettings);
            var stream = new MemoryStream();
            serializer.WriteObject(stream, this);
            // DataContractSerializer writes UTF-8 by default, so decoding the buffer as UTF-8
            // gives the matching XML text.
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        /// <summary>
        /// Deserializes a string into a collection of personalization settings.
        /// </summary>
        /// <param name="serializationString"></param>
        /// <returns></returns>
        public static UserPersonalizationSettings Deserialize(string serializationString)
        {
            // Null, empty or whitespace-only input yields an empty settings list instead of an
            // exception.
            if (string.IsNullOrWhiteSpace(serializationString))
            {
                return new UserPersonalizationSettings();
            }

            var serializerSettings = new DataContractSerializerSettings()
            {
                MaxItemsInObjectGraph = 10000
            };

            var serializer = new DataContractSerializer(typeof(UserPersonalizationSettings), serializerSettings);
            var stringReader = new StringReader(serializationString);
            return (UserPersonalizationSettings)serializer.ReadObject(XmlReader.Create(stringReader));
        }
    }
}
