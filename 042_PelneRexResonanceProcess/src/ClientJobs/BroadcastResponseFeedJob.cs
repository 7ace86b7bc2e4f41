using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// A client job definition for getting the response feed of a broadcast channel
    /// </summary>
    public class BroadcastResponseFeedDefinition : SerializorBase, IClientJobDefinition
    {
        private int _channelExecutionID;
        private string _feedType;

        /// <summary>
        /// The ID of the channel execution 
        /// </summary>
        [SerializorProperty("chEX")]
        public int ChannelExecutionID
        {
            get
            {
                return _channelExecutionID;
            }
            set
            {
                if (_channelExecutionID == value)
                {
                    return;
                }
                _channelExecutionID = value;
                RaisePropertyChanged("ChannelExecutionID");
            }
        }

        /// <summary>
        /// The type of feed that will be displayed.
        /// </summary>
        [SerializorProperty("fT")]
        public string FeedType
        {
            get
            {
                return _feedType;
            }
            set
            {
                if (_feedType == value)
                {
                    return;
                }
                _feedType = value;
                RaisePropertyChanged("FeedType");
            }
        }

        /// <summary>
        /// Create a new client instance based on this definition.
        /// </summary>
        /// <returns>The client job implementation to process this request.</returns>
        public IClientJob CreateJob()
        {
            // The job gets its own copy of the channel execution ID and feed type taken from this
            // definition.
            return new BroadcastResponseFeedJob()
            {
                ChannelExecutionID = this.ChannelExecutionID,
                FeedType = this.FeedType
            };
        }

        /// <summary>
        /// Gets the number of days the job should stay in the queue for.
        /// </summary>
        public int DaysLifetime { get { return 28; } }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is client side only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is client side only; otherwise, <c>false</c>.
        /// </value>
        public bool IsClientSideOnly { get { return false; } }

        /// <summary>
        /// Human readable description of what this job does.
        /// </summary>
        public string JobType { get { return "Broadcast Response"; } }

        /// <summary>
        /// Human readable description of what this job does.
        /// </summary>
        public string SystemDescription
        {
            get
            {
                // Fixed text, because the description does not depend on the chosen channel
                // execution or feed type.
                return "Gets the broadcast activity response feed for a broadcase channel";
            }
        }

        /// <summary>
        /// Gets the audit item that represents this job definition.
        /// </summary>
        /// <returns></returns>
        public IAuditItem GetAuditItem()
        {
            // this type of audit item not revealed in UI
            return null;
        }
        /// <summary>
        /// Checks if the user has permission to view this client job.
        /// </summary>
        /// <param name="opsContext">Data context into ops database to check permissions etc.</param>
        /// <param name="userID">The user to check permissions for (can also be AppSettings.SystemUserID)</param>
        /// <param name="informationalMessage">Output a message that describes the permissions on this action to the user.</param>
        /// <returns>True if the user has permission to view this log, false otherwise.</returns>
        public bool HasPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            // Every user may view this job; no permission rule applies.
            informationalMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// A client job for getting the response feed of a broadcast channel
    /// </summary>
    public class BroadcastResponseFeedJob : ClientJobBase
    {
        /// <summary>
        /// The ID of the channel execution 
        /// </summary>
        public int ChannelExecutionID { get; set; }

        /// <summary>
        /// The type of feed that will be displayed.
        /// </summary>
        public string FeedType { get; set; }
        /// <summary>
        /// Execute this client job and generate a response serializor.
        /// </summary>
        /// <param name="connectionDetails">The connection details to use for reading from the database.</param>
        /// <param name="userName">The name of the user executing the job.</param>
        /// <param name="jobID">The ID of the job being executed.</param>
        /// <returns>A Serializer that represents the response.</returns>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var cs = connectionDetails.ConnectionStrings;

                // This context is never disposed here.
                InteractionWorkflowDataContext dbContext = new InteractionWorkflowDataContext(cs.OperationDatabase, false);
                // A missing channel execution is raised as a user exception, not as a system
                // failure.
                var channelExec = dbContext.ChannelExecutions.Where(chEx => chEx.ChannelExecutionID == ChannelExecutionID).FirstOrDefault();
                if (channelExec == null)
                {
                    throw ClientJobsUserException.FulfillmentActivityNotFound();
                }
                // The channel is looked up in the cached channel collection by the channel ID the
                // execution points to.
                var channel = PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<Channels>(cs.OperationDatabase, false).GetObject(channelExec.ChannelID);
                if (channel == null)
                {
                    throw ClientJobsUserException.ChannelNotFound();
                }
                // Only broadcast channels can produce a response feed; other channel types are
                // rejected.
                if (!(channel is IChannelBroadcast))
                {
                    throw ClientJobsUserException.ChannelTypeDoesNotSupportThisFeature();
                }
                IBroadcastInstance broadcast = (channel as IChannelBroadcast).GetBroadcastInstance();
                // FeedType is passed to the broadcast instance unchanged; this job does not check
                // it.
                return new BroadcastResponseFeedResults()
                {
                    ResponseItems = broadcast.GetResponseFeed(channelExec, this.FeedType, cs.OperationDatabase, connectionDetails.DatabaseObjects)
                };
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                // The exception is logged and then rethrown, so the job still reports the failure.
                throw;
            }
        }
    }

    /// <summary>
    /// The results from running the broadcast response feed job.
    /// </summary>
    public class BroadcastResponseFeedResults : SerializorBase, IClientJobResults
    {
        /// <summary>
        /// The list of broadcast response items.
        /// </summary>
        private List<BroadcastResponseItem> _responseItems;

        /// <summary>
        /// Construct a new job results
        /// </summary>
        public BroadcastResponseFeedResults()
        {
            // Starts with an empty list, so ResponseItems is not null before any result is set.
            ResponseItems = new List<BroadcastResponseItem>();
        }

        /// <summary>
        /// The list of broadcast response items.
        /// </summary>
        [SerializorProperty("rItems")]
        public List<BroadcastResponseItem> ResponseItems
        {
            get
            {
                return _responseItems;
            }
            set
            {
                if (_responseItems == value)
                {
                    return;
                }
                _responseItems = value;
                RaisePropertyChanged("ResponseItems");
            }
        }

        /// <summary>
        /// Get a page index representation of the results.
        /// </summary>
        /// <param name="opsConnection">The ops database connection to use</param>
        /// <param name="pageNumber">The page number to load</param>
        /// <returns></returns>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // The results are not page aware
            return this;
        }

        /// <summary>
        /// Indicate that the response is page awares
        /// </summary>
        public bool IsPagingSupported { get { return false; } }
    }
}
