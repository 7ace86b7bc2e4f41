/*
 * A plain carrier of a page's category, name, id and token, copied field by field when assigned to
 * FacebookPage.facebookPage.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class FacebookPageProperties : SerializorBase
    {
        public string PageCategory { get; set; }

        public string PageName { get; set; }

        public string PageID { get; set; }

        public string PageToken { get; set; }
    }
}
