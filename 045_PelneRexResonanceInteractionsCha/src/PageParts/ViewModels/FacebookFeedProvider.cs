/*
 * Wraps a feed's data element as an observable collection of posts, one item for each repeated
 * data element.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    [Serializable()]
    public class FacebookFeedProvider
    {
        #region Public Properties

        [XmlElement("data")]
        public ObservableCollection<FacebookPost> Posts { get; set; }

        #endregion
    }
}
