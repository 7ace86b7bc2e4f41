/*
 * Defines the data shapes used by the approval workflow: a search request from a client, a
 * flattened view of one file's approval status, a record of a changed dependency, and an update
 * message that carries a version and approval XML. ApprovalFileSearchRequest is consumed by
 * ApprovalDetailsHelper.SearchFiles, which reads each of its properties. In the two DataContract
 * types, only properties marked DataMember belong to the serialized contract.
 */
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    using PelneRex.Shared.DataModels.Client;
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class ModifiedDependency
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public Guid ID { get; set; }
    }

    [DataContract]
    public class ApprovalFileSearchRequest
    {
        /// <summary>
        /// Starts with empty lists so callers can Add to them without null checks. CurrentPage
        /// starts at 1 because SearchFiles skips (CurrentPage - 1) * pageSize results. If a
        /// serializer creates the instance without running this constructor, these defaults are
        /// missing, and SearchFiles then treats null lists as empty.
        /// </summary>
        public ApprovalFileSearchRequest()
        {
            States = new List<ApprovalState>();
            FileTypes = new List<string>();
            CurrentPage = 1;
            OrderByApprovalDate = false;
        }

        [DataMember]
        public int CurrentPage { get; set; }

        /// <summary>
        /// An empty list means no state filter. NotSendForApproval also matches files whose stored
        /// state is null.
        /// </summary>
        [DataMember]
        public List<ApprovalState> States { get; set; }
        [DataMember]
        public bool IsCurrentUserToDoList { get; set; }

        /// <summary>
        /// Matched as a case-insensitive substring of the file name. Null or empty means no name
        /// filter.
        /// </summary>
        [DataMember]
        public string FileName { get; set; }
        /// <summary>
        /// If null or empty, the search uses the file types of every enabled approver entry.
        /// </summary>
        [DataMember]
        public List<string> FileTypes { get; set; }
        /// <summary>
        /// When set, files without a parsable request date come first, followed by the earliest
        /// request date.
        /// </summary>
        [DataMember]
        public bool OrderByApprovalDate { get; set; }
    }

    public class ApprovalDetails
    {
        public ApprovalState CurrentState { get; set; }
        public string CurrentVersion { get; set; }
        public Guid CurrentID { get; set; }
        public bool IsLatestVersion { get; set; }
        public string LatestVersion { get; set; }
        public Guid LatestID { get; set; }
        public ApprovalState LatestState { get; set; }
        public bool IsDependencyModificationDetected { get; set; }
        public List<ModifiedDependency> ModifiedDependencies { get; set; }
        public string RequestingUser { get; set; }
        public DateTime? RequestedDate { get; set; }
        public string RequestedComment { get; set; }
        public string LastApprovedVersion { get; set; }
        public DateTime? LastApprovedDate { get; set; }
        public Guid LastApprovedID { get; set; }
        public string CustomDetails { get; set; }
    }

    [DataContract]
    public class ApprovalUpdate
    {
        /// <summary>
        /// Has no DataMember, so it is left out of the serialized contract, unlike the other
        /// properties.
        /// </summary>
        public Guid CurrentID { get; set; }
        [DataMember]
        public Guid LastestID { get; set; }
        [DataMember]
        public int VersionMajor { get; set; }
        [DataMember]
        public decimal VersionMinor { get; set; }
        [DataMember]
        public ApprovalState ApprovalState { get; set; }
        [DataMember]
        public XElement ApprovalDetails { get; set; }

    }
}
