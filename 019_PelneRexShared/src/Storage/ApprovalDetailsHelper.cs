/*
 * Maintains the per-file approval XML and runs the approval file search. After a save, only the
 * "approved" child carries over, while "latest" and "ldep" children are replaced as a whole on
 * each call. SearchFiles first queries the database for at most 1000 latest, non-deleted files
 * that match the filters, newest modified first. It then filters them in memory by to-do entry,
 * can re-sort them by approval request date, and cuts out one page. Items the user cannot read are
 * dropped after paging, but the totals are computed before that, so a page can hold fewer than
 * pageSize results.
 */
using Microsoft.EntityFrameworkCore;

namespace PelneRex.Shared.Storage
{
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.SessionStorage;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Xml.Linq;

    public static class ApprovalDetailsHelper
    {

        /// <summary>
        /// Pairs a file with its parsed request date. The date stays null when it is absent or
        /// cannot be parsed, so null dates sort ahead of real ones.
        /// </summary>
        private class FileOrderItem
        {
            public PelneRex.Shared.DataModels.Client.File FileObject { get; set; }
            public DateTime? ApprovalRequested { get; set; }
        }

        /// <summary>
        /// Every NotApproved_PreviousVersion* state becomes NotApproved_PreviousVersionApproved;
        /// every other state, approved ones included, becomes NotApproved. For example,
        /// NotApproved_PreviousVersionRejected maps to NotApproved_PreviousVersionApproved.
        /// </summary>
        public static ApprovalState GetApprovalStatusPostSave(this ApprovalState currentState)
        {
            switch (currentState)
            {
                case ApprovalState.NotApproved_PreviousVersionApproved:
                case ApprovalState.NotApproved_PreviousVersionCreative:
                case ApprovalState.NotApproved_PreviousVersionPending:
                case ApprovalState.NotApproved_PreviousVersionRejected:
                    return ApprovalState.NotApproved_PreviousVersionApproved;
                default:
                    return ApprovalState.NotApproved;
            }
        }

        [System.ComponentModel.Localizable(false)]
        public static XElement GetApprovalDetailsPostSave(XElement currentDetails)
        {
            // A null input gives null. Otherwise the result is a new "approval" element holding a
            // copy of the "approved" child only, and all other children are dropped.
            if (currentDetails == null) return null;
            XElement returnValue = new XElement("approval");
            if (currentDetails != null && currentDetails.Element("approved") != null)
            {
                returnValue.Add(new XElement(currentDetails.Element("approved")));
            }
            return returnValue;
        }

        /// <summary>
        /// Changes and returns the element passed in, or a new "approval" element when given null.
        /// Only the first "latest" child is removed before the new one is added. Casting the minor
        /// version to int drops any fraction from the version string. The state is written as "0"
        /// when unset; otherwise it is the stored value's text.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        public static XElement SetLatestVersionApprovalDetails(this PelneRex.Shared.DataModels.Client.File latestFile, XElement currentApprovalDetails)
        {
            try
            {
                if (currentApprovalDetails == null)
                {
                    currentApprovalDetails = new XElement("approval");
                }

                // Remove the current latest element
                var latestElement = currentApprovalDetails.Element("latest");
                latestElement?.Remove();

                // Add the latest version
                latestElement = new XElement("latest");
                currentApprovalDetails.Add(latestElement);

                latestElement.SetAttributeValue("id", latestFile.ID.ToString());
                latestElement.SetAttributeValue("version", $"{latestFile.VersionMajor}.{(int)latestFile.VersionMinor}");

                if (!latestFile.ApprovalState.HasValue)
                {
                    latestElement.SetAttributeValue("state", "0");
                }
                else
                {
                    latestElement.SetAttributeValue("state", latestFile.ApprovalState.Value.ToString());
                }

                var ld = ContextHelper.ConvertStringtoXML(latestFile.ApprovalDetails);
                if (ld != null && ld.Element("approved") != null)
                {
                    currentApprovalDetails.Add(new XElement(ld.Element("approved")));
                }

                return currentApprovalDetails;
            }
            catch (Exception ex)
            {
                // Logs the exception and rethrows it with its original stack, so callers still see
                // the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces the "ldep" child with one "d" element per dependency, each holding the file ID
        /// in attribute "i". An empty list gives an empty "ldep". A null list fails in the foreach
        /// and is logged and rethrown.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        public static XElement SetLatestDependencyDetails(this List<PelneRex.Shared.DataModels.Client.File> dependencies, XElement currentApprovalDetails)
        {
            try
            {
                if (currentApprovalDetails == null)
                {
                    currentApprovalDetails = new XElement("approval");
                }

                // Remove the current latest dependencies element
                var latestElement = currentApprovalDetails.Element("ldep");
                latestElement?.Remove();

                // Add the latest dependencies
                latestElement = new XElement("ldep");
                currentApprovalDetails.Add(latestElement);

                foreach (PelneRex.Shared.DataModels.Client.File file in dependencies)
                {
                    XElement newDependency = new XElement("d");
                    newDependency.SetAttributeValue("i", file.ID.ToString());
                    latestElement.Add(newDependency);
                }

                return currentApprovalDetails;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        [System.ComponentModel.Localizable(false)]
        public static SearchResults SearchFiles(
            this StorageDataContext storageContext,
            ApprovalFileSearchRequest searchParameters,
            string currentUser,
            int pageSize)
        {
          

            try
            {
                var fileTypes = new List<string>();
                // Falls back to the distinct types of the enabled approver entries. If none are
                // enabled, the type list is empty and the query matches nothing.
                if (searchParameters.FileTypes == null || searchParameters.FileTypes.Count == 0)
                {
                    FileTypeApprovers fileTypeApprovers = CollectionPersistence.GetObjectCollection<FileTypeApprovers>(storageContext.Context, false);
                    fileTypes = fileTypeApprovers.Where(app => app.IsEnabled).Select(app => app.FileType)
                        .Distinct()
                        .ToList();
                }
                else
                {
                    fileTypes = searchParameters.FileTypes;
                }


                List<int?> states = new List<int?>();
                bool searchOnStates = true;
                if (searchParameters.States == null || searchParameters.States.Count == 0)
                {
                    searchOnStates = false;
                }
                else
                {
                    foreach (ApprovalState state in searchParameters.States)
                    {
                        // Adds null as well as the state's int value, so files with no stored
                        // state match too.
                        if (state == ApprovalState.NotSendForApproval)
                        {
                            states.Add(null);
                        }
                        states.Add((int)state);
                    }
                }

                // Lower-casing both sides makes the name match case-insensitive. The 1000-row cap
                // comes before to-do filtering and paging, so totals never exceed 1000.
                List<PelneRex.Shared.DataModels.Client.File> found = storageContext.Files.Include(f => f.Folder)
                             .Where(@file =>
                                    @file.IsLatest &&
                                    !@file.IsDeleted &&
                                    (!searchOnStates || states.Contains(@file.ApprovalState)) &&
                                    (string.IsNullOrEmpty(searchParameters.FileName) || @file.Name.ToLower().Contains(searchParameters.FileName.ToLower())) &&
                                    fileTypes.Contains(@file.Type))
                             .OrderByDescending(@file => @file.DateModified)
                             .Take(1000)
                             .ToList();

                if (searchParameters.IsCurrentUserToDoList)
                {
                    List<PelneRex.Shared.DataModels.Client.File> todoItems = new List<PelneRex.Shared.DataModels.Client.File>();
                   
                    foreach (PelneRex.Shared.DataModels.Client.File file in found)
                    {
                        XElement approvalDetails = ContextHelper.ConvertStringtoXML(file.ApprovalDetails);
                        if (approvalDetails != null && 
                            approvalDetails.Element("todo") != null && 
                            approvalDetails.Element("todo").Element(CleanUserName(currentUser)) != null)
                        {
                            todoItems.Add(file);
                        }
                    }
                    found = todoItems;
                }

                // Break into pages
                var totalNumberOfFiles = found.Count;
                // Rounds up. For example, 45 files with pageSize 20 give 3 pages. A pageSize of 0
                // throws on the decimal division, and the exception is logged and rethrown.
                var numberOfPages = (int)Math.Ceiling(Convert.ToDecimal(found.Count) / pageSize);

                // Sort and split the list into pages
                if (searchParameters.OrderByApprovalDate)
                {
                    List<FileOrderItem> fileOrders = new List<FileOrderItem>();
                    foreach (PelneRex.Shared.DataModels.Client.File file in found)
                    {
                        XElement approvalDetails = ContextHelper.ConvertStringtoXML(file.ApprovalDetails);
                        if (approvalDetails == null || approvalDetails.Element("request") == null ||
                            approvalDetails.Element("request").Attribute("date") == null)
                        {
                            fileOrders.Add(new FileOrderItem() { FileObject = file });
                        }
                        else
                        {
                            DateTime requestDate;
                            // A date that does not parse is treated the same as a missing one.
                            if (DateTime.TryParse(approvalDetails.Element("request").Attribute("date").Value, out requestDate))
                            {
                                fileOrders.Add(new FileOrderItem() { FileObject = file, ApprovalRequested = requestDate });
                            }
                            else
                            {
                                fileOrders.Add(new FileOrderItem() { FileObject = file });
                            }
                        }
                    }

                    // Null dates sort first, then the earliest requests. Ties go newest modified
                    // first, and then one page is taken. For example, page 2 with size 20 skips 20
                    // items.
                    found = fileOrders.OrderBy(file => file.ApprovalRequested)
                        .ThenByDescending(file => file.FileObject.DateModified)
                        .Select(file => file.FileObject)
                        .Skip((searchParameters.CurrentPage - 1) * pageSize)
                        .Take(pageSize)
                        .ToList();
                }
                else
                {
                    // Keeps the database order, newest modified first. Page 1 skips nothing.
                    found = found.Skip((searchParameters.CurrentPage - 1) * pageSize).Take(pageSize).ToList();
                }

                ObservableCollection<FileStorageItem> matches = new ObservableCollection<FileStorageItem>();
                foreach (var match in found)
                {
                    var item = storageContext.GetFileItem(match);
                    // Files the user cannot read are removed here, after paging, so
                    // TotalNumberOfFiles and NumberOfPages still count them.
                    if (item.IsReadAllowed)
                    {
                        matches.Add(item);
                    }
                }

                SearchResults returnResult = new SearchResults()
                {
                    CurrentPage = searchParameters.CurrentPage,
                    PageSize = pageSize,
                    NumberOfPages = numberOfPages,
                    TotalNumberOfFiles = totalNumberOfFiles,
                    Results = matches
                };

                return returnResult;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static string CleanUserName(string userName)
        {
            if (userName == null) return userName;
            return userName.Replace("@", "_").Replace(" ", "_");
        }
    }
}
