namespace PelneRex.Google.Shared.GoogleAds;

using System.Collections.Generic;

/// <summary>
/// Interface To Connect to Google Ads Api.
/// </summary>
public interface IGoogleAdsConnection
{
    /// <summary>
    /// Binds the connection to a channel's credentials and retry settings.
    /// </summary>
    void Initialize(
        ChannelGoogleAdsCustomerMatch channel);

    /// <summary>
    /// Query Google Ads Api using 'googleAdsClient'.
    /// Case user log in via Google Campaign Manager is a child or a manager account
    /// with only few acceptable output format. So for the purpose of this plugin, the desired output are
    /// UserList audience list.
    /// </summary>
    /// <returns>Audience List</returns>
    List<UserList> GetAudienceLists(string selectedAudienceResourceName = "");

    /// <summary>
    /// Query Google Ads Api using Google Ads Service Client.
    /// </summary>
    UserList FindAudienceListByName(string listName);

    /// <param name="listName">Meta data.customerMatchUserListMetadata</param>
    /// <param name="appId">Selected App</param>
    /// <param name="customerMatchType">EmailAddress Or PhoneNumber or ThirdPartyId</param>
    string CreateCustomerMatchUserList(
        string listName,
        string appId,
        CustomerMatchType customerMatchType);

    /// <summary>
    /// Returns the job resource name. Problems are reported through errorMessageList.
    /// </summary>
    string CreateOfflineUserDataJob(
        string userListResourceName,
        out string errorMessageList);

    /// <summary>
    /// isDelete selects removal instead of addition. Both identifier strings and address records
    /// are accepted, and errors come back through errorMessageList.
    /// </summary>
    void AddOfflineUserDataJobOperations(
        string offlineUserDataJobResourceName,
        bool isDelete,
        List<string> userData,
        List<PhysicalAddress> addressData,
        CustomerMatchType customerMatchType,
        ChannelGoogleAdsCustomerMatch channel,
        out string errorMessageList);

    /// <summary>
    /// Starts processing the operations already added to the job.
    /// </summary>
    void RunOfflineUserDataJob(
        string offlineUserDataJobResourceName,
        ChannelGoogleAdsCustomerMatch channel);
}
