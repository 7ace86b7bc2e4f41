/*
 * Names the request kinds the Facebook channel issues, from getting a long-term token and listing
 * accounts, pages, audiences, campaigns and posts to verifying credentials.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Configuration;
using PelneRex.Shared;
using System.Transactions;
using Newtonsoft.Json;
using PelneRex.Resonance.Process;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    #region Enums

    public enum RequestActionType
    {
        GetLongTermToken,
        GetAdAccounts,
        GetOfflineEvents,
        GetCountries,
        GetFacebookPages,
        GetCustomAudiences,
        GetCampaigns,
        GetAdsets,
        GetEvents,
        GetOffers,
        GetPagePost,
        VerifyCredentials
    }

    #endregion

}
