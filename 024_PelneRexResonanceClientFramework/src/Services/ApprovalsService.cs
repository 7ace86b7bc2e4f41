using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.ClientFramework.Services
{
    /// <summary>
    /// Provider functionality to access Approval workflow functionality on the resonance server.
    /// </summary>
    public class ApprovalsService: ServiceBase
    {
        /// <summary>
        /// Request the status of the approval workflow for the specified approval ID.
        /// </summary>
        /// <param name="id">ID of the approval to fetch</param>
        /// <returns>Approval status information for the requested approval</returns>
        public static ApprovalUpdate GetApprovalStateUpdate(Guid id)
        {
            // Returns status only; the stored file item is not changed.
            return PerformAPIWebRequest<ApprovalUpdate>($"api/Approvals/{id}/Info", APIRequestVerb.Get);
        }

        /// <summary>
        /// Request a new approval at the current revision
        /// </summary>
        /// <param name="id">ID of the file storage item to start the approval for</param>
        /// <param name="comments">Comments to include about the approval</param>
        /// <returns>Updated file storage item</returns>
        public static FileStorageItem RequestFileApproval(Guid id, string comments)
        {
            // Every approval step posts to the same route and differs only by the action value;
            // the comments string is the whole body.
            return PerformAPIWebRequest<FileStorageItem>($"api/Approvals/{id}?action={ApprovalAction.Request}", APIRequestVerb.Post, comments);
        }

        /// <summary>
        /// Resend an email about the existing approval, without making any changes to it.
        /// </summary>
        /// <param name="id">ID of the file storage item to start the approval for</param>
        /// <param name="comments">Comments to include in the resend email</param>
        /// <returns>Updated file storage item</returns>
        public static FileStorageItem ResendApprovalRequest(Guid id, string comments)
        {
            // Uses the same route as a new request; only the Resend action keeps the current
            // approval unchanged.
            return PerformAPIWebRequest<FileStorageItem>($"api/Approvals/{id}?action={ApprovalAction.ResendRequest}", APIRequestVerb.Post, comments);
        }

        /// <summary>
        /// Cancel the existing approval workflow.
        /// </summary>
        /// <param name="id">ID of the file storage item to stop the approval for</param>
        /// <param name="comments">Comments to include about the cancellation</param>
        /// <returns>Updated file storage item</returns>
        public static FileStorageItem CancelFileApprovalRequest(Guid id, string comments)
        {
            // Cancel and Deny both end the workflow, but they send different actions that the
            // server handles separately.
            return PerformAPIWebRequest<FileStorageItem>($"api/Approvals/{id}?action={ApprovalAction.CancelRequest}", APIRequestVerb.Post, comments);
        }

        /// <summary>
        /// Deny the existing approval workflow.
        /// </summary>
        /// <param name="id">ID of the file storage item to deny for</param>
        /// <param name="comments">Comments to include about the denial</param>
        /// <returns>Updated file storage item</returns>
        public static FileStorageItem DenyFileApproval(Guid id, string comments)
        {
            return PerformAPIWebRequest<FileStorageItem>($"api/Approvals/{id}?action={ApprovalAction.Deny}", APIRequestVerb.Post, comments);
        }

        /// <summary>
        /// Approve the existing approval workflow.
        /// </summary>
        /// <param name="id">ID of the file storage item to approve for</param>
        /// <param name="comments">Comments to include about the approval</param>
        /// <returns>Updated file storage item</returns>
        public static FileStorageItem ApproveFile(Guid id, string comments)
        {
            // Callers should take the returned file item, since it carries the approval state
            // after the action.
            return PerformAPIWebRequest<FileStorageItem>($"api/Approvals/{id}?action={ApprovalAction.Approve}", APIRequestVerb.Post, comments);
        }

        /// <summary>
        /// Searches for the list of files on the current set that are under a given approval status, and currently need approval from the specified user (or group).
        /// </summary>
        /// <param name="searchRequest">The search request to send</param>
        /// <returns>The list of files that are under approval that require approval from the user, or the group the given user belongs to</returns>
        public static SearchResults SearchFilesOnApprovalStatus(ApprovalFileSearchRequest searchRequest)
        {
            // A POST is used because the search criteria go in the body.
            return PerformAPIWebRequest<SearchResults>("api/Approvals/Files/Search", APIRequestVerb.Post, searchRequest);
        }
    }
}
