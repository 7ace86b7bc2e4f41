/*
 * Client for the api/MessageLists routes: searching message lists, switching one list's activation
 * by file ID, and reading activation details for several static IDs, all through ServiceBase's
 * PerformAPIWebRequest. The activation calls use PUT and split the returned
 * MessageListActivationResult into an out status and the returned details.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.Messages;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class MessageListService : ServiceBase
    {
        public static MessageListSearchResults SearchMessageLists(MessageListSearchParameters searchParameters)
        {
            return PerformAPIWebRequest<MessageListSearchResults>("api/MessageLists/Search", Web.Shared.APIRequestVerb.Post, searchParameters);
        }

        public static async Task<MessageListSearchResults> SearchMessageListsAsync(MessageListSearchParameters searchParameters)
        {
            return await PerformAPIWebRequestAsync<MessageListSearchResults>("api/MessageLists/Search", Web.Shared.APIRequestVerb.Post, searchParameters);
        }

        /// <summary>
        /// When the server returns no result, the status is reported as Deactivated and the details
        /// as null. The out parameter is assigned on both paths, so a caller cannot tell this case
        /// from a real deactivation by the status alone.
        /// </summary>
        public static MessageListActivationDetails ActivateMessageList(Guid fileID, out MessageActivationStatus activationStatus)
        {
            var result = PerformAPIWebRequest<MessageListActivationResult>($"api/MessageLists/{fileID}/Activate", Web.Shared.APIRequestVerb.Put);
            if (result != null)
            {
                activationStatus = result.Status;
                return result.Details;
            }
            activationStatus = MessageActivationStatus.Deactivated;
            return null;
        }

        /// <summary>
        /// Same fallback as ActivateMessageList: a null result gives Deactivated and null details.
        /// </summary>
        public static MessageListActivationDetails DeactivateMessageList(Guid fileID, out MessageActivationStatus activationStatus)
        {
            var result = PerformAPIWebRequest<MessageListActivationResult>($"api/MessageLists/{fileID}/Deactivate", Web.Shared.APIRequestVerb.Put);
            if (result != null)
            {
                activationStatus = result.Status;
                return result.Details;
            }
            activationStatus = MessageActivationStatus.Deactivated;
            return null;
        }

        /// <summary>
        /// All static IDs are posted in one body, and one status item list comes back.
        /// </summary>
        public static List<MessageListStatusItem> GetActivationDetails(List<Guid> staticIDs)
        {
            return PerformAPIWebRequest<List<MessageListStatusItem>>("api/MessageLists/ActivationDetails", Web.Shared.APIRequestVerb.Post, staticIDs);
        }
    }
}
