using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using File = PelneRex.Shared.DataModels.Client.File;

namespace PelneRex.Shared.Storage
{
	/// <summary>
	/// Handles all the approval logic for files.
	/// </summary>
	public abstract class FileApproverBase : SerializorBase, IFileApprover, IFileMetaAssociation
	{
		public abstract bool IsResendApprovalRequestSupported { get; }

		public abstract string GetStateDetails(ApprovalState state, XElement details);

		#region protected methods
		/// <summary>
		/// Determines if the current user can request approval for the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can request approval, false otherwise</returns>
		protected abstract bool CanUserRequestFileApproval(FileStorageItem file, User currentUser);

		/// <summary>
		/// Determines if the current user can resend existing approval request for the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can resend approval request, false otherwise</returns>
		protected abstract bool CanUserResendApprovalRequest(FileStorageItem file, User currentUser);

		/// <summary>
		/// Determines if the current user can cancel a request to approve the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can cancel an approval request, false otherwise</returns>
		protected abstract bool CanUserCancelFileApprovalRequest(FileStorageItem file, User currentUser);

		/// <summary>
		/// Determines if the current user can approve the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can approve a file, false otherwise</returns>
		protected abstract bool CanUserApproveFile(FileStorageItem file, User currentUser);

		/// <summary>
		/// Determines can a user request file approval without actually entering workflow
		/// </summary>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		protected abstract bool CanUserOneClickApproveFile(string opsConnection, User currentUser);

		/// <summary>
		/// Determines if the current user can deny approval for the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can deny file approval, false otherwise</returns>
		protected abstract bool CanUserDenyFileApproval(FileStorageItem file, User currentUser);

		/// <summary>
		/// Request to approve a file.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="comments">Comments provided by the requester</param>
		/// <param name="approvalDetails">Details for the current file approval process</param>
		/// <param name="isOneClickApproval">Should this request be automatically approved without affecting file approval workflow</param>
		/// <returns>True if request qualifies for file approval and may proceed, false otherwise</returns>
		protected abstract bool RequestFileApproval(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments, XElement approvalDetails, bool isOneClickApproval);

		/// <summary>
		/// Request to resend approval request for the specific file.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="comments">Comments provided by the requester</param>
		/// <param name="approvalDetails">Details for the current file approval process</param>
		protected abstract void ResendApprovalRequest(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments, XElement approvalDetails);

		/// <summary>
		/// Cancels an approval request for a file.  This returns the file back to its pre-approval state.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="approvalDetails">Details for the current file approval process</param>
		/// <param name="comments">Comments provided by the requester</param>
		/// <returns>True if the cancel request qualifies and may proceed, false otherwise</returns>
		protected abstract bool CancelFileApprovalRequest(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, XElement approvalDetails, string comments);

		/// <summary>
		/// Approves a file.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="approvalDetails">Details for the current file approval process</param>
		/// <param name="comments">Comments provided by the requester</param>
		/// <returns>True if the approve request qualifies and may proceed, false otherwise</returns>
		protected abstract bool ApproveFile(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, XElement approvalDetails, string comments);

		protected abstract void PostApproveActions(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, XElement approvalDetails, string comments);

		/// <summary>
		/// Denies approval for a file.  This returns the file back to its pre-aproval state.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="approvalDetails">Details for the current file approval process</param>
		/// <param name="comments">Comments provided by the requester</param>
		/// <returns>True if the denial request qualifies and may proceed, false otherwise</returns>
		protected abstract bool DenyFileApproval(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, XElement approvalDetails, string comments);
		#endregion
		
		/// <summary>
		/// Determines if the current user can request approval for the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can request approval, false otherwise</returns>
		public bool CanRequestFileApproval(FileStorageItem file, User currentUser)
		{
			try
			{

				// Requests are refused while one is pending or the file is approved; denied and
				// not-approved states fall through to the subclass check.
				if (file.ApprovalState == ApprovalState.WaitingForApproval || file.ApprovalState == ApprovalState.Approved || file.ApprovalState == ApprovalState.WaitingForApproval_PreviousVersionApproved)
				{
					return false;
				}

				return CanUserRequestFileApproval(file, currentUser);
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Determines if the current user can resend existing approval request for the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can resend approval request, false otherwise</returns>
		[Localizable(false)]
		public bool CanResendApprovalRequest(FileStorageItem file, User currentUser)
		{
			try
			{
				switch (file.ApprovalState)
				{
					case ApprovalState.NotApproved:
					case ApprovalState.ApprovalDenied:
					case ApprovalState.Approved:
					case ApprovalState.NotApproved_PreviousVersionApproved:
					case ApprovalState.ApprovalDenied_PreviousVersionApproved:
						return false;
					case ApprovalState.WaitingForApproval:
					case ApprovalState.WaitingForApproval_PreviousVersionApproved:
						{
							// Offer files can't be resent while any listed dependency (one with i,
							// n and t attributes) has no entry of the same id under "ldep"; both
							// elements must exist for the check to run at all.
							if (file.TypeName == "Offer" && file.ApprovalDetails != null && file.ApprovalDetails.Element("dep") != null && file.ApprovalDetails.Element("ldep") != null)
							{
								foreach (var depFile in file.ApprovalDetails.Element("dep").Elements("d"))
								{
									if (depFile.Attribute("i") != null && depFile.Attribute("n") != null && depFile.Attribute("t") != null
										&& !file.ApprovalDetails.Element("ldep").Elements("d").Where(elem => elem.Attribute("i").Value == depFile.Attribute("i").Value).Any())
									{
										return false;
									}
								}
							}
							break;
						}
				}
				return CanUserResendApprovalRequest(file, currentUser);
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Determines if the current user can cancel a request to approve the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can cancel an approval request, false otherwise</returns>
		public bool CanCancelFileApprovalRequest(FileStorageItem file, User currentUser)
		{
			switch (file.ApprovalState)
			{
				case ApprovalState.NotApproved:
				case ApprovalState.ApprovalDenied:
				case ApprovalState.Approved:
				case ApprovalState.NotApproved_PreviousVersionApproved:
				case ApprovalState.ApprovalDenied_PreviousVersionApproved:
					return false;
			}

			// Administrators may cancel any pending request; everyone else must be the user
			// recorded on the request and also pass the subclass check.
			if (currentUser.HasPermission(PulsePermissions.AdministratorsGroupName))
			{
				return true;
			}

			if (file.ApprovalDetails == null)
			{
				return false;
			}

			return file.ApprovalDetails.Element("request") != null && file.ApprovalDetails.Element("request").Attribute("user") != null && file.ApprovalDetails.Element("request").Attribute("user").Value == currentUser.Username && CanUserCancelFileApprovalRequest(file, currentUser);
		}

		/// <summary>
		/// Determines if the current user can approve the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can approve a file, false otherwise</returns>
		public bool CanApproveFile(FileStorageItem file, User currentUser)
		{
			try
			{
				switch (file.ApprovalState)
				{
					case ApprovalState.NotApproved:
					case ApprovalState.ApprovalDenied:
					case ApprovalState.Approved:
					case ApprovalState.NotApproved_PreviousVersionApproved:
					case ApprovalState.ApprovalDenied_PreviousVersionApproved:
						return false;
					case ApprovalState.WaitingForApproval:
					case ApprovalState.WaitingForApproval_PreviousVersionApproved:
						{
							// Same dependency gate as for resend: an Offer stays unapprovable
							// until every "dep" entry with i, n and t has a matching id under
							// "ldep". An "ldep" entry without an "i" attribute throws here, which
							// is logged and rethrown.
							if (file.TypeName == "Offer" && file.ApprovalDetails != null && file.ApprovalDetails.Element("dep") != null && file.ApprovalDetails.Element("ldep") != null)
							{
								foreach (var depFile in file.ApprovalDetails.Element("dep").Elements("d"))
								{
									if (depFile.Attribute("i") != null && depFile.Attribute("n") != null && depFile.Attribute("t") != null
										&& !file.ApprovalDetails.Element("ldep").Elements("d").Where(elem => elem.Attribute("i").Value == depFile.Attribute("i").Value).Any())
									{
										return false;
									}
								}
							}
							break;
						}
				}

				return CanUserApproveFile(file, currentUser);
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Determines if the current user can deny approval for the supplied file.
		/// </summary>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <returns>True if the current user can deny file approval, false otherwise</returns>
		public bool CanDenyFileApproval(FileStorageItem file, User currentUser)
		{
			try
			{
				switch (file.ApprovalState)
				{
					case ApprovalState.NotApproved:
					case ApprovalState.ApprovalDenied:
					case ApprovalState.Approved:
					case ApprovalState.NotApproved_PreviousVersionApproved:
					case ApprovalState.ApprovalDenied_PreviousVersionApproved:
						return false;
				}

				return CanUserDenyFileApproval(file, currentUser);
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Request to approve a file.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to approve</param>
		/// <param name="dependencyIDs">List of dependent files</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="comments">The comments to accompany the approval request</param>
		public void RequestFileApproval(ConnectionStrings connectionStrings, FileStorageItem file, List<File> dependencyIDs, User currentUser, string comments)
		{
			try
			{
				switch (file.ApprovalState)
				{
					case ApprovalState.WaitingForApproval:
					case ApprovalState.WaitingForApproval_PreviousVersionApproved:
						throw FileApproverUserException.ApprovalHasAlreadyBeenRequestedForThisFile();
					case ApprovalState.Approved:
						throw FileApproverUserException.FileHasAlreadyBeenApproved();
				}

				XElement approvalDetails = file.ApprovalDetails;
				XElement requestElement, dependentElement, leafDependentElement;

				if (approvalDetails == null)
				{
					approvalDetails = new XElement("approval");
				}
				else
				{
					// A new request replaces the old "request" and "dep" elements, but "ldep",
					// "approved" and other children are kept.
					requestElement = approvalDetails.Element("request");
					requestElement?.Remove();

					leafDependentElement = approvalDetails.Element("dep");
					leafDependentElement?.Remove();
				}

				requestElement = new XElement("request");
				approvalDetails.Add(requestElement);

				requestElement.SetAttributeValue("user", currentUser.Username);
				requestElement.SetAttributeValue("email", string.IsNullOrEmpty(currentUser.NotificationEmail) ? currentUser.Email : currentUser.NotificationEmail);
				requestElement.SetAttributeValue("date", DateTime.UtcNow.ToString("o"));
				requestElement.SetAttributeValue("comment", comments);

				dependentElement = new XElement("dep");
				approvalDetails.Add(dependentElement);

				foreach (var d in dependencyIDs)
				{
					var e = new XElement("d");
					e.SetAttributeValue("i", d.ID.ToString());
					e.SetAttributeValue("n", d.Name);
					e.SetAttributeValue("t", d.Type);
					dependentElement.Add(e);
				}

				// The to-do list is rebuilt from scratch for each request; without one-click the
				// requester is the only entry.
				ClearToDoList(approvalDetails);

				// One-click approval needs both the permission and the subclass's check against
				// the operation database; only then is the request passed on as auto-promoted.
				var autoPromote = currentUser.HasPermission(PulsePermissions.FileSystemOneClickApproval) && CanUserOneClickApproveFile(connectionStrings.OperationDatabase, currentUser);
				if (!autoPromote)
				{
					AddUserToDoList(approvalDetails, currentUser.Username);
				}

				// Details are assigned back to the file only after the subclass call, so when
				// approvalDetails was newly created the subclass sees it before
				// file.ApprovalDetails does.
				var approved = RequestFileApproval(connectionStrings, file, currentUser, comments, approvalDetails, autoPromote);
				file.ApprovalDetails = approvalDetails;
				// An auto-approved request skips the waiting states: the requester becomes the
				// only to-do entry and the major version is bumped, e.g. 2.3 becomes 3.0.
				if (approved)
				{
					ClearToDoList(file.ApprovalDetails);
					AddUserToDoList(file.ApprovalDetails, currentUser.Username);

					var approvedElement = file.ApprovalDetails.Element("approved");
					approvedElement?.Remove();

					// The version is bumped before the "approved" element is written so the
					// recorded version is the new one, e.g. "3.0".
					file.SetVersion(file.VersionMajor + 1, 0);
					file.ApprovalState = ApprovalState.Approved;

					approvedElement = new XElement("approved");
					approvedElement.SetAttributeValue("date", DateTime.UtcNow.ToString("o"));
					approvedElement.SetAttributeValue("version", $"{file.VersionMajor.ToString()}.{file.VersionMinor.ToString()}");
					approvedElement.SetAttributeValue("id", file.ID.ToString());
					file.ApprovalDetails.Add(approvedElement);
				}
				else
				{
					// Update the state to WaitingForApproval
					if (file.ApprovalState == ApprovalState.NotApproved || file.ApprovalState == ApprovalState.ApprovalDenied)
					{
						file.ApprovalState = ApprovalState.WaitingForApproval;
					}
					else
					{
						file.ApprovalState = ApprovalState.WaitingForApproval_PreviousVersionApproved;
					}
				}
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Request to resend approval request for the specific file.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="comments">Comments provided by the requester</param>
		public void ResendApprovalRequest(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments)
		{
			try
			{
				switch (file.ApprovalState)
				{
					case ApprovalState.ApprovalDenied:
					case ApprovalState.ApprovalDenied_PreviousVersionApproved:
						throw FileApproverUserException.FileApprovalHasBeenDenied();
					case ApprovalState.Approved:
						throw FileApproverUserException.FileHasAlreadyBeenApproved();
					case ApprovalState.NotApproved:
					case ApprovalState.NotApproved_PreviousVersionApproved:
						throw FileApproverUserException.ApprovalHasNotBeenRequestedForThisFile();
				}

				// Callers reach this only in a waiting state, where details are expected to exist;
				// null details would throw here.
				var approvalDetails = file.ApprovalDetails;

				var requestElement = approvalDetails.Element("request");
				if (requestElement == null)
				{
					requestElement = new XElement("request");
					approvalDetails.Add(requestElement);
				}

				var actualComments = comments;
				// Empty new comments keep the earlier comment; otherwise the new one is prefixed,
				// e.g. "Fixed" and "Please check" give "Fixed. Please check".
				if (requestElement.Attribute("comment") != null && string.IsNullOrEmpty(comments))
				{
					actualComments = requestElement.Attribute("comment").Value;
				}
				else if (requestElement.Attribute("comment") != null && !string.IsNullOrEmpty(comments))
				{
					actualComments = $"{comments}. {requestElement.Attribute("comment").Value}";
				}

				requestElement.SetAttributeValue("user", currentUser.Username);
				requestElement.SetAttributeValue("email", string.IsNullOrEmpty(currentUser.NotificationEmail) ? currentUser.Email : currentUser.NotificationEmail);
				requestElement.SetAttributeValue("comment", actualComments);

				// The resender is added without clearing, so earlier to-do entries remain.
				AddUserToDoList(approvalDetails, currentUser.Username);

				// The subclass receives the raw comments, not the merged text stored on the
				// request.
				ResendApprovalRequest(connectionStrings, file, currentUser, comments, file.ApprovalDetails);
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Cancels an approval request for a file.  This returns the file back to its pre-approval state.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="comments">The comments to accompany the approval request</param>
		public void CancelFileApprovalRequest(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments)
		{
			try
			{
				switch (file.ApprovalState)
				{
					case ApprovalState.ApprovalDenied:
					case ApprovalState.ApprovalDenied_PreviousVersionApproved:
						throw FileApproverUserException.FileApprovalHasBeenDenied();
					case ApprovalState.Approved:
						throw FileApproverUserException.FileHasAlreadyBeenApproved();
					case ApprovalState.NotApproved:
					case ApprovalState.NotApproved_PreviousVersionApproved:
						throw FileApproverUserException.ApprovalHasNotBeenRequestedForThisFile();
				}

				if (CancelFileApprovalRequest(connectionStrings, file, currentUser, file.ApprovalDetails, comments))
				{
					// The request element is kept and stamped with a cancel date instead of being
					// removed, so the history stays in the details.
					ClearToDoList(file.ApprovalDetails);

					var requestElement = file.ApprovalDetails.Element("request");
					requestElement?.SetAttributeValue("cancelDate", DateTime.UtcNow.ToString("o"));

					// Return the state back to not approved
					if (file.ApprovalState == ApprovalState.WaitingForApproval)
					{
						file.ApprovalState = ApprovalState.NotApproved;
					}
					else
					{
						file.ApprovalState = ApprovalState.NotApproved_PreviousVersionApproved;
					}
				}
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Approves a file.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to approve</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="comments">The comments to accompany the approval request</param>
		public void ApproveFile(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments)
		{
			try
			{
				switch (file.ApprovalState)
				{
					case ApprovalState.ApprovalDenied:
					case ApprovalState.ApprovalDenied_PreviousVersionApproved:
						throw FileApproverUserException.FileApprovalHasBeenDenied();
					case ApprovalState.Approved:
						throw FileApproverUserException.FileHasAlreadyBeenApproved();
					case ApprovalState.NotApproved:
					case ApprovalState.NotApproved_PreviousVersionApproved:
						throw FileApproverUserException.ApprovalHasNotBeenRequestedForThisFile();
				}

				if (ApproveFile(connectionStrings, file, currentUser, file.ApprovalDetails, comments))
				{
					// After approval the requester is the only pending user, if one is recorded.
					ClearToDoList(file.ApprovalDetails);

					var requestingUser = GetRequestingUser(file.ApprovalDetails);
					if (!string.IsNullOrEmpty(requestingUser))
					{
						AddUserToDoList(file.ApprovalDetails, requestingUser);
					}

					var approvedElement = file.ApprovalDetails.Element("approved");
					approvedElement?.Remove();

					file.SetVersion(file.VersionMajor + 1, 0);
					file.ApprovalState = ApprovalState.Approved;

					approvedElement = new XElement("approved");
					approvedElement.SetAttributeValue("date", DateTime.UtcNow.ToString("o"));
					approvedElement.SetAttributeValue("version", $"{file.VersionMajor.ToString()}.{file.VersionMinor.ToString()}");
					approvedElement.SetAttributeValue("id", file.ID.ToString());
					file.ApprovalDetails.Add(approvedElement);

					// Runs last, after state, version and the "approved" element are all in place.
					PostApproveActions(connectionStrings, file, currentUser, file.ApprovalDetails, comments);
				}
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Denies approval for a file.  This returns the file back to its pre-aproval state.
		/// </summary>
		/// <param name="connectionStrings">Pulse connection strings</param>
		/// <param name="file">File to act on</param>
		/// <param name="currentUser">User instance that represents the person making the request</param>
		/// <param name="comments">The comments to accompany the approval request</param>
		public void DenyFileApproval(ConnectionStrings connectionStrings, FileStorageItem file, User currentUser, string comments)
		{
			try
			{
				switch (file.ApprovalState)
				{
					case ApprovalState.ApprovalDenied:
					case ApprovalState.ApprovalDenied_PreviousVersionApproved:
						throw FileApproverUserException.FileApprovalHasBeenDenied();
					case ApprovalState.Approved:
						throw FileApproverUserException.FileHasAlreadyBeenApproved();
					case ApprovalState.NotApproved:
					case ApprovalState.NotApproved_PreviousVersionApproved:
						throw FileApproverUserException.ApprovalHasNotBeenRequestedForThisFile();
				}

				if (DenyFileApproval(connectionStrings, file, currentUser, file.ApprovalDetails, comments))
				{
					ClearToDoList(file.ApprovalDetails);

					// The denial date goes on the root details element, not on the request.
					file.ApprovalDetails.SetAttributeValue("deniedDate", DateTime.UtcNow.ToString("o"));

					// Any waiting state other than plain WaitingForApproval is treated as having a
					// previously approved version.
					if (file.ApprovalState == ApprovalState.WaitingForApproval)
					{
						file.ApprovalState = ApprovalState.ApprovalDenied;
					}
					else
					{
						file.ApprovalState = ApprovalState.ApprovalDenied_PreviousVersionApproved;
					}
				}
			}
			catch (Exception exc)
			{
				LoggerHelper.HandleException(exc, "Business Error");

				throw;
			}
		}

		protected void ClearToDoList(XElement approvalDetails)
		{
			var toDoList = approvalDetails.Element("todo");
			toDoList?.Remove();
		}

		/// <summary>
		/// Entries are child elements named after the cleaned user name, so each user appears at
		/// most once.
		/// </summary>
		protected void AddUserToDoList(XElement approvalDetails, string userName)
		{
			var toDoList = approvalDetails.Element("todo");
			if (toDoList == null)
			{
				toDoList = new XElement("todo");
				approvalDetails.Add(toDoList);
			}

			userName = ApprovalDetailsHelper.CleanUserName(userName);
			if (toDoList.Element(userName) == null)
			{
				toDoList.Add(new XElement(userName));
			}
		}

		/// <summary>
		/// Cleans the name the same way as AddUserToDoList so lookups match.
		/// </summary>
		protected void RemoveUserToDoList(XElement approvalDetails, string userName)
		{
			var toDoList = approvalDetails.Element("todo");
			if (toDoList != null)
			{
				var userElement = toDoList.Element(ApprovalDetailsHelper.CleanUserName(userName));
				userElement?.Remove();
			}
		}

		/// <summary>
		/// Returns an empty string, never null, when no requesting user is recorded.
		/// </summary>
		protected string GetRequestingUser(XElement approvalDetails)
		{
			if (approvalDetails != null && approvalDetails.Element("request") != null && approvalDetails.Element("request").Attribute("user") != null)
			{
				return approvalDetails.Element("request").Attribute("user").Value;
			}
			return "";
		}
	}
}
