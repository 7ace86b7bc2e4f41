/*
 * Carries a Customer Match channel together with the resource name of a selected user list.
 */
using PelneRex.Google.Shared.GoogleAds;

namespace PelneRex.Google.Client.GoogleAds
{
    internal class GoogleAdsArgs
    {
        public ChannelGoogleAdsCustomerMatch Channel { get; set; }

        public string SelectedUserListResourceName { get; set; }
    }
}
