/*
 * Reads and writes pulse messages through the server's Pulses routes. The refresh, retrieve and
 * load-more searches post the criteria list as the body, with permission and message-id arguments
 * in the query string. While SearchHelperXaml.SuppressPulseSearch is set, those three searches
 * return an empty list without making any request, whereas the file-type and cluster calls ignore
 * that flag. The shorter overloads fix retreiveClusterMessages to true, and posting, replying and
 * deleting pass async as false.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class PulseService : ServiceBase
    { 
        public static void PostPulseMessage(PulseMessage pulse)
        {
            PerformAPIWebRequest("api/Pulses", verb: Web.Shared.APIRequestVerb.Post, data: pulse, async: false);
        }

        /// <summary>
        /// The newer standard and cluster messages: the cluster's from lastClusterMessageID on.
        /// </summary>
        public static List<PulseMessage> RefreshPulseMessages(List<SearchCriteria> searchCriteria, bool applyFolderPermissions, int mostRecentStandardMessageID, int? lastClusterMessageID)
        {
            // Fixes retreiveClusterMessages to true and passes the nullable cluster id through
            // unchanged.
            return RefreshPulseMessages(searchCriteria, applyFolderPermissions, mostRecentStandardMessageID, true, lastClusterMessageID);
        }

        /// <summary>
        /// Sends both most-recent ids and the cluster flag as query arguments alongside the posted
        /// criteria.
        /// </summary>
        public static List<PulseMessage> RefreshPulseMessages(List<SearchCriteria> searchCriteria, bool applyFolderPermissions, int mostRecentStandardMessageID, bool retreiveClusterMessages, int? mostRecentClusterMessageID)
        {
            if (!SearchHelperXaml.SuppressPulseSearch)
            {
                return PerformAPIWebRequest<List<PulseMessage>>("api/Pulses/Refresh", verb: Web.Shared.APIRequestVerb.Post, data: searchCriteria, args: new NameValueCollection() { { "applyFolderPermissions", applyFolderPermissions.ToString() }, { "mostRecentStandardMessageID", mostRecentStandardMessageID.ToString() }, { "retreiveClusterMessages", retreiveClusterMessages.ToString() }, { "mostRecentClusterMessageID", mostRecentClusterMessageID.ToString() } });
            }
            else
            {
                // Returns an empty list rather than null, so callers can still iterate while
                // searching is suppressed.
                return new List<PulseMessage>();
            }
        }

        /// <summary>
        /// The standard and cluster messages.
        /// </summary>
        public static List<PulseMessage> RetreivePulseMessages(List<SearchCriteria> searchCriteria, bool applyFolderPermissions)
        {
            return RetreivePulseMessages(searchCriteria, applyFolderPermissions, true);
        }

        public static List<PulseMessage> RetreivePulseMessages(List<SearchCriteria> searchCriteria, bool applyFolderPermissions, bool retreiveClusterMessages)
        {
            if (!SearchHelperXaml.SuppressPulseSearch)
            {
                return PerformAPIWebRequest<List<PulseMessage>>("api/Pulses/Retrieve", verb: Web.Shared.APIRequestVerb.Post, data: searchCriteria, args: new NameValueCollection() { { "applyFolderPermissions", applyFolderPermissions.ToString() }, { "retreiveClusterMessages", retreiveClusterMessages.ToString() } });
            }
            else
            {
                return new List<PulseMessage>();
            }
        }

        /// <summary>
        /// Follows the same suppression rule as refresh and retrieve. The caller's oldest held id
        /// is sent as currentOldestMessageID.
        /// </summary>
        public static List<PulseMessage> RetreiveMorePulseMessages(List<SearchCriteria> searchCriteria, bool applyFolderPermissions, int currentOldestMessageID)
        {
            if (!SearchHelperXaml.SuppressPulseSearch)
            {
                return PerformAPIWebRequest<List<PulseMessage>>("api/Pulses/More", verb: Web.Shared.APIRequestVerb.Post, data: searchCriteria, args: new NameValueCollection() { { "applyFolderPermissions", applyFolderPermissions.ToString() }, { "currentOldestMessageID", currentOldestMessageID.ToString() } });
            }
            else
            {
                return new List<PulseMessage>();
            }
        }

        /// <summary>
        /// Posts the file types as the body with limit as a query argument. This call is not gated
        /// by SuppressPulseSearch.
        /// </summary>
        public static List<PulseMessage> RetreivePulsesOnAttachedFileType(List<string> fileTypes, int limit)
        {
            return PerformAPIWebRequest<List<PulseMessage>>("api/Pulses/ForFileTypes", verb: Web.Shared.APIRequestVerb.Post, data: fileTypes, args: new NameValueCollection() { { "limit", limit.ToString() } });
        }

        public static void DeletePulseMessage(int messageID)
        {
            PerformAPIWebRequest($"api/Pulses/{messageID}", verb: Web.Shared.APIRequestVerb.Delete, async: false);
        }

        /// <summary>
        /// Posts to the same route as PostPulseMessage and adds the thread id and sender name of
        /// replyToMessage as query arguments. replyToMessage must not be null, because both values
        /// are read from it.
        /// </summary>
        public static void ReplyToPulseMessage(PulseMessage pulse, PulseMessage replyToMessage)
        {
            PerformAPIWebRequest("api/Pulses", verb: Web.Shared.APIRequestVerb.Post, data: pulse, args: new NameValueCollection() { { "replyToMessageThreadID", replyToMessage.MessageThreadID.ToString() }, { "replyToUserName", replyToMessage.SenderUserName } }, async: false);
        }
        
        public static List<PulseMessage> GetClusterPulseMessages()
        {
            return PerformAPIWebRequest<List<PulseMessage>>("api/Pulses/Cluster");
        }

        /// <summary>
        /// Sends the ids with a PUT and discards the typed list result.
        /// </summary>
        public static void SuppressClusterPulseMessages(List<int> messageIDs)
        {
            PerformAPIWebRequest<List<PulseMessage>>("api/Pulses/SuppressCluster", verb: Web.Shared.APIRequestVerb.Put, data: messageIDs);
        }
    }
}
