using System;
using System.Collections.Generic;
using PelneRex.Google.Shared.GoogleAds;

namespace PelneRex.Google.Execution.GoogleAds
{
    /// <summary>
    /// Plain stand-in for the Google Ads connection that GoogleAdsHelper loads by name from the
    /// execution assembly. Google Ads is an ad service and is not rebuilt: this keeps no audience
    /// lists and no offline user data jobs and makes no remote calls. It finds no list, names each
    /// list and job it is asked to create, and takes the operations and runs of a job without
    /// keeping them, so the Customer Match channel's own code runs.
    /// </summary>
    public class GoogleAdsConnection : IGoogleAdsConnection
    {
        private long _customerId;

        public void Initialize(ChannelGoogleAdsCustomerMatch channel)
        {
            _customerId = channel.CustomerId ?? 0;
        }

        public List<UserList> GetAudienceLists(string selectedAudienceResourceName = "")
        {
            return new List<UserList>();
        }

        public UserList FindAudienceListByName(string listName)
        {
            return null;
        }

        public string CreateCustomerMatchUserList(string listName, string appId, CustomerMatchType customerMatchType)
        {
            return $"customers/{_customerId}/userLists/{Guid.NewGuid():N}";
        }

        public string CreateOfflineUserDataJob(string userListResourceName, out string errorMessageList)
        {
            errorMessageList = null;
            return $"customers/{_customerId}/offlineUserDataJobs/{Guid.NewGuid():N}";
        }

        public void AddOfflineUserDataJobOperations(
            string offlineUserDataJobResourceName,
            bool isDelete,
            List<string> userData,
            List<PhysicalAddress> addressData,
            CustomerMatchType customerMatchType,
            ChannelGoogleAdsCustomerMatch channel,
            out string errorMessageList)
        {
            errorMessageList = null;
        }

        public void RunOfflineUserDataJob(string offlineUserDataJobResourceName, ChannelGoogleAdsCustomerMatch channel)
        {
        }
    }
}
