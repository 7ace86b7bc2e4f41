/*
 * Runs one channel broadcast for an offer activity and tracks it in a channel execution row.
 * StartBroadcast first creates or reopens that row, then runs the channel's connectivity test if
 * the channel supports one, publishes the offer details to the web, calls the subclass's Broadcast
 * and marks the execution completed with its details and the shortened URLs, and finally posts a
 * pulse message. CreateNewExecutionRecord must run before any logging or status call, because it
 * sets _dataContext, ChannelExecutionID and ExecutionObject. GetPersonalizedContent and
 * PersonalizeLink let subclasses rewrite links in their content: constant URL attributes are
 * appended as query parameters and each link is shortened, with the results collected in
 * ShortenedURLS. Command requests raised by the connectivity tester are relayed through this
 * instance's OnCommandRequest.
 */
using System.Text;
using System.Web;
using System.Xml.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Storage;
using File = PelneRex.Shared.DataModels.Client.File;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public abstract class BroadcastInstanceBase : IBroadcastInstance
    {
        /// <summary>
        /// Set by CreateNewExecutionRecord; AddLogMessage, UpdateChannelExecutionStatus and the
        /// completion update all use its Context, so they depend on that call having run.
        /// </summary>
        protected InteractionWorkflowDataContext _dataContext;

        protected BroadcastInstanceBase(IChannelBroadcast channel)
        {
            Channel = channel;

            // Starts empty for each instance; PersonalizeLink hands it to Channel.ShortenURL, and
            // StartBroadcast passes it to the completion status update.
            ShortenedURLS = new List<ShortenedURL>();
        }

        #region Properites

        public IChannelBroadcast Channel { get; set; }
        public int ChannelExecutionID { get; set; }
        public ChannelExecution ExecutionObject { get; set; }
        public ConnectionStrings ConnectionStrings { get; set; }
        /// <summary>
        /// Yields null rather than throwing when ConnectionStrings has not been set.
        /// </summary>
        public string OperationsConnectionString => ConnectionStrings?.OperationDatabase;

        public IOfferTemplate Template { get; set; }
        public string ActivityName { get; set; }
        public string OfferChannelSubName { get; set; }
        public int WorkflowAssociationInstanceID { get; set; }

        public Guid InteractionID { get; set; }
        public Guid ActivityID { get; set; }
        public Guid OfferID { get; set; }
        public string OfferName { get; set; }
        public string UserName { get; set; }
        public bool IsOfferApprovalEnabled { get; set; }
        public Guid ClientID { get; set; }


        protected List<ShortenedURL> ShortenedURLS { get; set; }

        #endregion

        #region Functions

        /// <summary>
        /// Any exception, including a failed connectivity test, is logged to the execution, marks
        /// it BroadcastFailed, goes to the exception logger and is then rethrown to the caller.
        /// </summary>
        public void StartBroadcast()
        {
            try
            {
                CreateNewExecutionRecord();

                // The test only runs for channels that support it; commands the tester requests
                // are routed back through Tester_OnCommandRequest to this instance's handler.
                if (Channel.IsConnectivityTestSupported)
                {
                    var tester = Channel.GetConnectivityTester();
                    tester.OnCommandRequest += Tester_OnCommandRequest;
                    var testResults = tester.PerformConnectivityTest(ConnectionStrings,
                        out var broadcastResult);

                    // Only the results that did not succeed are written to the log, one line each,
                    // before the exception is thrown into the catch below.
                    if (broadcastResult != eConnectivityResult.Success)
                    {
                        AddLogMessage($"Unable to start broadcast for the following reasons:");

                        foreach (var testResult in testResults)
                        {
                            if (testResult.Result != eConnectivityResult.Success)
                            {
                                AddLogMessage($"{testResult.Name}: {testResult.Message}");
                            }
                        }

                        throw InteractionsUserException.BroadcastWasUnableToStartAfterConnectionValidationTestsFailed();
                    }
                }


                // The activity name lookup is best effort: if the storage call fails or finds
                // nothing, publishing continues with an empty name.
                var activityName = string.Empty;
                try
                {
                    using (var sc = new StorageDataContext(OperationsConnectionString))
                    {
                        var activity = sc.GetFile(InteractionID, false, false, false);
                        if (activity != null)
                        {
                            activityName = activity.Name;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Publish content to internet
                PublishRequestHelper.PublishOfferDetailsToWeb(OperationsConnectionString, activityName,
                    Channel, OfferName, ActivityName, ChannelExecutionID, ClientID, null);

                // Call the broadcasting
                var elemDetails = Broadcast();

                AddLogMessage(string.Format("{0} broadcast activity complete", Channel.DeliveryMethod));

                // The details element comes from the subclass and may be null; the shortened URLs
                // are the ones gathered while links were personalized during Broadcast.
                WorkflowHelper.UpdateExecutionStatus(_dataContext.Context, Channel, ChannelExecutionID, ChannelExecutionStatus.Completed, elemDetails, 1, ShortenedURLS);

                // SendPulse catches and logs its own errors, so a pulse failure does not turn a
                // completed broadcast into a failed one.
                SendPulse();
            }
            catch (Exception ex)
            {
                AddLogMessage(string.Format("Broadcast failed, {0}", ex.Message));
                // Null details are passed, so only the status changes.
                UpdateChannelExecutionStatus(null, ChannelExecutionStatus.BroadcastFailed);
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Does the channel-specific delivery; the element it returns is stored as the execution's
        /// details on completion.
        /// </summary>
        protected abstract XElement Broadcast();

        /// <summary>
        /// Null or whitespace content is returned unchanged, and links are only rewritten when the
        /// channel has at least one web adaptor.
        /// </summary>
        protected string GetPersonalizedContent(string content)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(content))
                {
                    return content;
                }

                if (Channel.WebAdaptors.Count > 0)
                {
                    // Longer addresses go first so that a short link that is also part of a longer
                    // one does not get replaced inside the longer link before the longer link is
                    // handled.
                    var embeddedLinks = TextContent.GetEmbeddedLinks(content)
                        .OrderByDescending(l => l.Address.Length) //check the longer links first
                        .ToList();

                    var replacementList = new Dictionary<string, string>();
                    foreach (var l in embeddedLinks)
                    {
                        var linkAddress = l.Address;

                        var replacementLink = PersonalizeLink(linkAddress, l.OriginalAddress);
                        if (replacementLink != l.OriginalAddress)
                        {
                            // Each changed link is first swapped for a random GUID placeholder and
                            // only swapped for its final URL in a second pass, so a later Replace
                            // cannot match text inside an already inserted URL. For links
                            // "a.com/x" and "a.com", the longer one becomes a placeholder first,
                            // and the later replace of "a.com" no longer touches it.
                            var newString = Guid.NewGuid().ToString();
                            replacementList.Add(newString, replacementLink);
                            content = content.Replace(l.OriginalAddress, newString);
                        }
                    }

                    foreach (var replacement in replacementList)
                    {
                        content = content.Replace(replacement.Key, replacement.Value);
                    }
                }

                return content;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected string PersonalizeLink(string linkAddress, string linkOriginalAddress)
        {
            try
            {
                var urlAttributes = Channel.GetURLAttributesForLink(ConnectionStrings.OperationDatabase,
                    ExecutionObject, linkAddress, null, null, ClientID, false);

                var personalizedURL = linkOriginalAddress;

                // Parameters are only added to absolute, well-formed addresses; any other link
                // goes straight to shortening unchanged.
                if (urlAttributes.Count > 0 && Uri.IsWellFormedUriString(linkAddress, UriKind.Absolute))
                {
                    var seed = new Uri(linkAddress);

                    var queryStrings = new List<string>();
                    if (!string.IsNullOrWhiteSpace(seed.Query))
                    {
                        // Only the keys are kept; they are used to skip attributes whose parameter
                        // the link already carries.
                        queryStrings = HttpUtility.ParseQueryString(seed.Query).AllKeys.ToList();
                    }

                    // Decides whether the next parameter starts with '?' or '&'.
                    var isFirstParam = queryStrings.Count == 0;

                    var sb = new StringBuilder(linkOriginalAddress);
                    foreach (var urlAttribute in urlAttributes)
                    {
                        // The check ignores case, and null keys, which the parser returns for
                        // query parts without a name, never match.
                        if (queryStrings.Where(qk => qk != null && qk.ToLower() == urlAttribute.ParameterName.ToLower()).Any())
                        {
                            continue;
                        }

                        // Attributes other than constants are skipped.
                        if (urlAttribute.Attribute is not AttributeConstant)
                        {
                            continue;
                        }


                        var constant = (AttributeConstant)urlAttribute.Attribute;
                        sb.Append(isFirstParam ?
                            $"?{urlAttribute.ParameterName}={constant.Value}" :
                            $"&{urlAttribute.ParameterName}={constant.Value}");
                        isFirstParam = false;
                    }

                    personalizedURL = sb.ToString();
                }

                // The shortener is given ShortenedURLS, which the completion status update later
                // receives.
                var url = Channel.ShortenURL(personalizedURL, ShortenedURLS, ConnectionStrings.OperationDatabase);
                return url;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Posts nothing when GetPulseMessage returns null or whitespace. The message is marked
        /// system generated and sent as UserName, with the interaction and the offer attached.
        /// Errors are logged and not rethrown.
        /// </summary>
        protected void SendPulse()
        {
            try
            {
                var message = GetPulseMessage();
                if (string.IsNullOrWhiteSpace(message))
                {
                    return;
                }

                var pulseMessage = new PulseMessage
                {
                    IsPrivate = false,
                    IsReply = false,
                    IsSystemGenerated = true,
                    Message = message,
                    SenderUserName = UserName
                };
                pulseMessage.PulseAttachments.Add(new PulseAttachment() { ObjectID = InteractionID });
                pulseMessage.PulseAttachments.Add(new PulseAttachment() { ObjectID = OfferID });

                PulseMessageHelper.PostPulseMessage(ConnectionStrings, pulseMessage);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// The base returns null, which turns the pulse off; subclasses override this to supply the
        /// text.
        /// </summary>
        protected virtual string GetPulseMessage()
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }

        /// <summary>
        /// Looks for an existing execution with the same workflow association instance, activity
        /// and channel. If one exists it is reused and its log gets a "Restarting..." line;
        /// otherwise a new row is added. Either way the status is reset to Initialising and the
        /// changes are saved before the ID and object are stored on the instance.
        /// </summary>
        protected void CreateNewExecutionRecord()
        {
            _dataContext = new InteractionWorkflowDataContext(OperationsConnectionString, false);

            var currentChannelEx = _dataContext.ChannelExecutions
                .Where(chEx => chEx.WorkflowAssociationInstanceID == WorkflowAssociationInstanceID &&
                               chEx.OfferActivityID == ActivityID &&
                               chEx.ChannelID == Channel.ID).FirstOrDefault();

            if (currentChannelEx == null)
            {
                // A new row gets placeholder values for the dataflow fields and results table,
                // plus an empty channelExecution element as details; the assembly and class
                // recorded are those of the channel's runtime type.
                currentChannelEx = new ChannelExecution()
                {
                    DataflowID = 0,
                    DataflowTemplateDefinitionID = Guid.Empty,
                    OfferActivityName = ActivityName,
                    OfferChannelSubName = OfferChannelSubName,
                    ChannelAssemblyName = Channel.GetType().Assembly.GetName().Name,
                    ChannelClassName = Channel.GetType().FullName,
                    ChannelID = Channel.ID,
                    Details = new XElement("channelExecution").ToString(SaveOptions.None),
                    ResultsTableName = "NA",
                    IsActive = true,
                    WorkflowAssociationInstanceID = WorkflowAssociationInstanceID,
                    InteractionID = InteractionID,
                    OfferActivityID = ActivityID,
                    ExecutionLog = string.Format("{0} {1} activity starting",
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), Channel.DeliveryMethod)
                };

                _dataContext.ChannelExecutions.Add(currentChannelEx);
            }
            else
            {
                var exLogSb = new StringBuilder(currentChannelEx.ExecutionLog);
                // The newline is only added when there is already log text, so the log never
                // begins with a blank line.
                if (!string.IsNullOrWhiteSpace(currentChannelEx.ExecutionLog))
                {
                    exLogSb.Append("\n");
                }

                exLogSb.Append(string.Format("{0} {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                    "Restarting..."));

                currentChannelEx.ExecutionLog = exLogSb.ToString();
            }

            // The execution date is stored in UTC, while the log lines above use local time.
            currentChannelEx.ExecutionDate = DateTime.UtcNow;
            currentChannelEx.ExecutionStatus = ChannelExecutionStatus.Initialising.ToString();
            _dataContext.SubmitChanges();

            // Read after SubmitChanges, so it matches the saved row.
            ChannelExecutionID = currentChannelEx.ChannelExecutionID;
            ExecutionObject = currentChannelEx;
        }

        protected void UpdateChannelExecutionStatus(XElement elemDetails, ChannelExecutionStatus status)
        {
            WorkflowHelper.UpdateExecutionStatus(_dataContext.Context, Channel, ChannelExecutionID, status, elemDetails, 1, null);
        }

        /// <summary>
        /// Errors are swallowed so that logging never interrupts a broadcast or its failure
        /// handling.
        /// </summary>
        public void AddLogMessage(string log)
        {
            try
            {
                WorkflowHelper.UpdateExecutionLog(_dataContext.Context, ExecutionObject, log);
            }
            catch (Exception)
            {
            }
        }

        #region Reporting

        /// <summary>
        /// The base class has no response feed and returns an empty list; subclasses can override
        /// it.
        /// </summary>
        public virtual List<BroadcastResponseItem> GetResponseFeed(ChannelExecution channelEx, string feedType,
            string opsDBConnection, DatabaseAdapterObjects databaseObjects)
        {
            return new List<BroadcastResponseItem>();
        }

        #endregion Reporting

        #region Workflow Commands

        public event WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// Stamps the command with this instance's WorkflowAssociationInstanceID and raises
        /// OnCommandRequest. The handler's result is returned only if it set no error; otherwise
        /// the result is null and the error goes to the out parameter. With no handler registered,
        /// nothing is thrown: the out parameter gets a "no handler registered" exception and null
        /// is returned.
        /// </summary>
        public object? RequestCommand(IWorkflowCommand command, out Exception? exception)
        {
            command.WorkflowAssociationInstanceID = this.WorkflowAssociationInstanceID;
            if (this.OnCommandRequest != null)
            {
                var e = new WorkflowCommandArgs
                {
                    Command = command
                };
                this.OnCommandRequest(this, e);
                exception = e.Error;
                if (exception == null)
                {
                    return e.Result;
                }
                return null;
            }
            else
            {
                exception = InteractionsException.NoWorkflowCommandHandlerHasBeenRegistered();
                return null;
            }
        }

        /// <summary>
        /// Passes the connectivity tester's command requests on as this instance's own.
        /// </summary>
        protected void Tester_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            args.Result = RequestCommand(args.Command, out var exception);
            args.Error = exception;
        }
        #endregion

        #endregion
    }
}
