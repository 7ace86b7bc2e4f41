using System;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    /// <summary>
    /// Class to hold parameters for a typical campaign class.
    /// </summary>
    public class CampaignParameters
    {
        /// <summary>
        /// The name of the campaign
        /// </summary>
        public string CampaignName { get; }

        /// <summary>
        /// The from name
        /// </summary>
        public string FromName { get; }

        /// <summary>
        /// The sender address - (From email address)
        /// </summary>
        public string SenderAddress { get; }

        /// <summary>
        /// The subject line
        /// </summary>
        public string Subject { get; }

        /// <summary>
        /// The Reply-to email address
        /// </summary>
        public string ReplyToAddress { get; set; }

        /// <summary>
        /// Comma-delimited list of BCC email addresses
        /// </summary>
        public string BccAddressList { get; }

        /// <summary>
        /// The HTML content for the campaign
        /// </summary>
        public string HtmlContent { get; }

        /// <summary>
        /// The text content for the campaign
        /// </summary>
        public string TextContent { get; }

        /// <summary>
        /// The unique ID of the audience
        /// </summary>
        public long? AudienceFilterId { get; }

        /// <summary>
        /// The Id for the database field used for email addressing
        /// </summary>
        public long SendableFieldId { get; }

        /// <summary>
        /// The character set used. (Default is UTF-8)
        /// </summary>
        /// <example>65001</example>
        public long CampaignCodePage { get; }

        /// <summary>
        /// The default campaign time zone
        /// </summary>
        public string DefaultCampaignTimeZone { get; set; }

        /// <summary>
        /// Used if including seedlist.
        /// </summary>
        public long? SeedListId { get; }

        /// <summary>
        /// Scheduled start date and time for the campaign.
        /// </summary>
        public DateTime? SendDateTime { get; }

        /// <summary>
        /// Passed through Create; defaults to false when the caller leaves it out.
        /// </summary>
        public bool IsTriggeredCampaign { get; }

        /// <summary>
        /// A plain long audienceFilterId is stored in the nullable AudienceFilterId, so an instance
        /// built here never has a null audience.
        /// </summary>
        private CampaignParameters(
            string campaignName,
            string fromName,
            string senderAddress,
            string subject,
            string bccAddressList,
            string htmlContent,
            string textContent,
            long audienceFilterId,
            long emailFieldId,
            long campaignCodePage = 65001,
            long? seedListId = null,
            DateTime? sendDateTime = null,
            bool isTriggeredCampaign = false)
        {
            CampaignName = campaignName;
            FromName = fromName;
            SenderAddress = senderAddress;
            Subject = subject;
            BccAddressList = bccAddressList;
            HtmlContent = htmlContent;
            TextContent = textContent;
            AudienceFilterId = audienceFilterId;
            SendableFieldId = emailFieldId;
            CampaignCodePage = campaignCodePage;
            SeedListId = seedListId;
            SendDateTime = sendDateTime;
            IsTriggeredCampaign = isTriggeredCampaign;
        }

        /// <summary>
        /// This shorter overload leaves the sender, HTML and BCC fields null and
        /// IsTriggeredCampaign false; Create never calls it.
        /// </summary>
        private CampaignParameters(
            string campaignName,
            string textContent,
            string subject,
            long audienceFilterId,
            long emailFieldId,
            long campaignCodePage = 65001,
            long? seedListId = null,
            DateTime? sendDateTime = null)
        {
            CampaignName = campaignName;
            TextContent = textContent;
            Subject = subject;
            AudienceFilterId = audienceFilterId;
            SendableFieldId = emailFieldId;
            CampaignCodePage = campaignCodePage;
            SeedListId = seedListId;
            SendDateTime = sendDateTime;
        }

        /// <summary>
        /// The only public way to build parameters. campaignCodePage defaults to 65001, which is
        /// the UTF-8 code page.
        /// </summary>
        public static CampaignParameters Create(
            string campaignName,
            string fromName,
            string senderAddress,
            string subject,
            string bccAddressList,
            string htmlContent,
            string textContent,
            long audienceFilterId,
            long emailFieldId,
            long campaignCodePage = 65001,
            long? seedListId = null,
            DateTime? sendDateTime = null,
            bool isTriggeredCampaign = false)
        {
            return new CampaignParameters(campaignName, fromName, senderAddress, subject, 
                bccAddressList, htmlContent, textContent, audienceFilterId, 
                emailFieldId, campaignCodePage, seedListId, sendDateTime, isTriggeredCampaign);
        }
    }
}
