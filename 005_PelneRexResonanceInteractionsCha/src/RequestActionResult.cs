/*
 * Plain data holder with no logic: a token string plus lists of fetched items, none of them
 * initialized, so each property stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System.Collections.ObjectModel;

    public class RequestActionResult
    {
        public string LongTermToken { get; set; }
        public List<AdAccountData> AdAccounts { get; set; }
        public List<CustomAudience> CustomAudiences { get; set; }
        public List<OfflineEvent> OfflineEvents { get; set; }
        public List<FacebookPage> FacebookPages { get; set; }
        public List<Campaign> Campaigns { get; set; }
        public List<AdSet> AdSets { get; set; }
        /// <summary>
        /// These three use ObservableCollection, which raises CollectionChanged on add and remove;
        /// the other collections are plain List.
        /// </summary>
        public ObservableCollection<Event> Events { get; set; }
        public ObservableCollection<Offer> Offers { get; set; }
        public ObservableCollection<PagePost> PagePosts { get; set; }
        public List<Country> Countries { get; set; }
    }
}
