using PelneRex.Resonance.ClientFramework;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Controls
{
    /// <summary>
    /// Carries one lookup request of the item chooser from the UI thread to its background worker:
    /// the full name of the item type to load (it picks the server call), the channel to ask, and
    /// the page host whose session makes the call.
    /// </summary>
    internal class LoadItemsArgs
    {
        public string TypeName { get; set; }
        public IChannelMarigold Channel { get; set; }
        public bool IsLookupTableEntity { get; set; }
        public IClientPageHost PageHost { get; set; }

        public static LoadItemsArgs Create(string typeName, IChannelMarigold channel, bool isLookupTableEntity, IClientPageHost pageHost)
        {
            return new LoadItemsArgs
            {
                TypeName = typeName,
                Channel = channel,
                IsLookupTableEntity = isLookupTableEntity,
                PageHost = pageHost
            };
        }
    }
}
