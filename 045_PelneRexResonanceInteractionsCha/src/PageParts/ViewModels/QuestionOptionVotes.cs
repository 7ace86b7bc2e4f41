using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    /// <summary>
    /// One option of a question (poll) post with its votes. IsLast marks the entry after which the
    /// "all voters" link is shown instead of another voter picture.
    /// </summary>
    [Serializable()]
    public class QuestionOptionVotes
    {
        [XmlElement("option_id")]
        public string OptionId { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("votes")]
        public long Votes { get; set; }

        [XmlElement("voters")]
        public ObservableCollection<Profile> Voters { get; set; } = new ObservableCollection<Profile>();

        [XmlIgnore]
        public bool IsLast { get; set; }
    }
}
