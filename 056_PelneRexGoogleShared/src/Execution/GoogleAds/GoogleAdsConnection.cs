using System.Collections.Generic;
using System.Linq;
using PelneRex.Google.Shared.GoogleAds;

namespace PelneRex.Google.Execution.GoogleAds
{
    /// <summary>
    /// Stand-in for the Google Ads connection that GoogleAdsHelper loads by name from the execution
    /// assembly. Google Ads is an ad service and is not rebuilt: this
    /// keeps the audience lists and offline user data jobs it is given in memory, per customer ID,
    /// for the life of the process. It makes no remote calls; a job that is run adds its
    /// identifiers and addresses to its list, or removes them.
    /// </summary>
    public class GoogleAdsConnection : IGoogleAdsConnection
    {
        private static readonly object Sync = new();
        private static readonly List<AudienceList> AudienceLists = new();
        private static readonly Dictionary<string, UserDataJob> Jobs = new();
        private static long _lastId;

        private long _customerId;

        public void Initialize(ChannelGoogleAdsCustomerMatch channel)
        {
            _customerId = channel.CustomerId ?? 0;
        }

        public List<UserList> GetAudienceLists(string selectedAudienceResourceName = "")
        {
            lock (Sync)
            {
                return AudienceLists
                    .Where(list => list.CustomerId == _customerId
                        && (string.IsNullOrEmpty(selectedAudienceResourceName) || list.UserList.ResourceName == selectedAudienceResourceName))
                    .Select(list => list.UserList)
                    .ToList();
            }
        }

        public UserList FindAudienceListByName(string listName)
        {
            return GetAudienceLists().FirstOrDefault(list => list.DisplayName == listName);
        }

        public string CreateCustomerMatchUserList(string listName, string appId, CustomerMatchType customerMatchType)
        {
            lock (Sync)
            {
                var id = ++_lastId;
                var list = new AudienceList(_customerId, appId, customerMatchType, new UserList
                {
                    ListId = id,
                    DisplayName = listName,
                    ResourceName = $"customers/{_customerId}/userLists/{id}"
                });

                AudienceLists.Add(list);

                return list.UserList.ResourceName;
            }
        }

        public string CreateOfflineUserDataJob(string userListResourceName, out string errorMessageList)
        {
            errorMessageList = null;

            lock (Sync)
            {
                var resourceName = $"customers/{_customerId}/offlineUserDataJobs/{++_lastId}";

                Jobs.Add(resourceName, new UserDataJob(userListResourceName));

                return resourceName;
            }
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

            lock (Sync)
            {
                Jobs[offlineUserDataJobResourceName].Operations.Add((isDelete, userData?.ToList() ?? new(), addressData?.ToList() ?? new()));
            }
        }

        public void RunOfflineUserDataJob(string offlineUserDataJobResourceName, ChannelGoogleAdsCustomerMatch channel)
        {
            lock (Sync)
            {
                var job = Jobs[offlineUserDataJobResourceName];
                var list = AudienceLists.First(audience => audience.UserList.ResourceName == job.UserListResourceName);

                foreach (var (isDelete, userData, addressData) in job.Operations)
                {
                    if (isDelete)
                    {
                        list.Members.ExceptWith(userData);
                        list.Addresses.ExceptWith(addressData);
                    }
                    else
                    {
                        list.Members.UnionWith(userData);
                        list.Addresses.UnionWith(addressData);
                    }
                }

                Jobs.Remove(offlineUserDataJobResourceName);
            }
        }

        private sealed record AudienceList(long CustomerId, string AppId, CustomerMatchType CustomerMatchType, UserList UserList)
        {
            public HashSet<string> Members { get; } = new();

            public HashSet<PhysicalAddress> Addresses { get; } = new();
        }

        private sealed record UserDataJob(string UserListResourceName)
        {
            public List<(bool IsDelete, List<string> UserData, List<PhysicalAddress> AddressData)> Operations { get; } = new();
        }
    }
}
