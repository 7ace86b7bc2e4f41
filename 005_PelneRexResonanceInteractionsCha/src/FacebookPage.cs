/*
 * Represents one Facebook page by name, id, category and access token, each exposed under a
 * DataMember name and a short SerializorProperty key. Assigning facebookPage stores a
 * FacebookPageProperties and copies its four values into these properties.
 */
using System.Runtime.Serialization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [DataContract]
    public class FacebookPage : SerializorBase
    {
        private FacebookPageProperties _facebookPage;

        [DataMember(Name = "PageName")]
        [SerializorProperty("pgNm")]
        public string PageName { get; set; }

        [DataMember(Name = "PageID")]
        [SerializorProperty("pgId")]
        public string PageID { get; set; }

        [DataMember(Name ="category")]
        [SerializorProperty("ctgy")]
        public string Category { get; set; }

        [DataMember(Name = "access_token")]
        [SerializorProperty("aTkn")]
        public string PageToken { get; set; }

        /// <summary>
        /// This property carries no DataMember, so DataContractSerializer skips it. The setter
        /// reads value's members directly, so value must not be null, and later edits to that
        /// object are not mirrored.
        /// </summary>
        public FacebookPageProperties facebookPage
        {
            get
            {
                return _facebookPage;
            }
            set
            {
                _facebookPage = value;
                this.Category = _facebookPage.PageCategory;
                this.PageName = _facebookPage.PageName;
                this.PageID = _facebookPage.PageID;
                this.PageToken = _facebookPage.PageToken;
            }
        }
    }
}
