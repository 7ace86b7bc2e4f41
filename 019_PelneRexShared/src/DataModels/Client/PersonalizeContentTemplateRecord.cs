/*
 * Holds one stored content record keyed by a Guid ID, with string template group and template IDs,
 * optional channel and channel execution IDs, a content type, the content and an optional creation
 * date.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class PersonalizeContentTemplateRecord
    {

        public System.Guid ID { get; set; }

        public string ContentTemplateGroupID { get; set; }

        public string ContentTemplateID { get; set; }

        public System.Nullable<System.Guid> ChannelID { get; set; }

        public System.Nullable<int> ChannelExecutionID { get; set; }

        public string ContentType { get; set; }

        public string Content { get; set; }

        public System.Nullable<System.DateTime> DateCreated { get; set; }
    }
}
