using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// Reads a campaign canvas element as the class its "type" names (CampaignSegment, CampaignEmail);
    /// any other element is kept as a plain CampaignElement. Writing uses the element's own contract.
    /// </summary>
    public class CampaignObjectConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => objectType == typeof(ICampaignObject);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var json = JObject.Load(reader);
            ICampaignObject item = (string)json["type"] switch
            {
                "CampaignSegment" => new CampaignSegment(),
                "CampaignEmail" => new CampaignEmail(),
                _ => new CampaignElement()
            };
            serializer.Populate(json.CreateReader(), item);
            return item;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
