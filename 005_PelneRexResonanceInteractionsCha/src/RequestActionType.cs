using PelneRex.Shared.Serialization;
using PelneRex.Shared.Configuration;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Providers;
using System.Transactions;
using Newtonsoft.Json;
using PelneRex.Shared.Log;
using PelneRex.Resonance.Process.Interactions.Reports;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Interactions.Social;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    #region Enums

    /// <summary>
    /// No explicit values. GetLongTermToken is 0, and adding a member anywhere but the end
    /// renumbers those after it.
    /// </summary>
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
