/*
 * Holds a page post's id and message, bound to the JSON keys id and message and serialized under
 * short keys. Each setter ignores an unchanged value; otherwise it raises a change notification
 * and calls ValidationStateChanged.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class PagePost : SerializorBase
    {
        private string _pagePostId;
        /// <summary>
        /// Post ID for page post.
        /// </summary>
        [JsonProperty("id")]
        [SerializorProperty("pPID")]
        public string PagePostID
        {
            get { return this._pagePostId; }
            set
            {
                if (this._pagePostId == value)
                    return;
                this._pagePostId = value;
                this.RaisePropertyChanged("PagePostID");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Despite its name, this property holds the post's message text, because it binds to the
        /// JSON key message.
        /// </summary>
        private string _pagePostName;
        /// <summary>
        /// Post message from the page post.
        /// </summary>
        [JsonProperty("message")]
        [SerializorProperty("pPN")]
        public string PagePostName
        {
            get { return this._pagePostName; }
            set
            {
                if (this._pagePostName == value)
                    return;
                this._pagePostName = value;
                this.RaisePropertyChanged("PagePostName");
                this.ValidationStateChanged();
            }
        }
    }
}
