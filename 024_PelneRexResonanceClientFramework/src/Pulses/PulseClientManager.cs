/*
 * Runs pulse message loads one at a time on a single background worker and polls every 15 seconds
 * for messages that mention the current user. LoadMessages either starts the worker or queues the
 * request. DoWork calls the pulse service and packs the messages or the failure into a response.
 * RunWorkerCompleted merges new notifications, invokes the request's callback and starts the next
 * queued request. Polling pauses while its own request runs and is restarted from that request's
 * callback. The constructing thread's dispatcher is captured and used later to get back onto that
 * thread.
 */
namespace PelneRex.Resonance.ClientFramework.Pulses
{
    using PelneRex.Client;
    using PelneRex.Client.Exceptions;
    using PelneRex.Shared;
    using PelneRex.Shared.Audit;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Windows.Input;
    using System.Windows.Threading;
    using CommandManager = System.Windows.Input.CommandManager;

    public class PulseClientManager : INotifyPropertyChanged
    {
        /// <summary>
        /// One-shot retry timer. Change(250, 0) arms it to fire once after 250 ms when the worker
        /// was still busy.
        /// </summary>
        private readonly Timer _delayTimer;
        /// <summary>
        /// The single request parked for the retry timer; parking another request replaces it.
        /// </summary>
        private LoadPulseMessagesRequest _delayRequest;
        private readonly ClientSession _currentSession;
        /// <summary>
        /// Marks this manager's own polling requests so the completed handler can tell them apart
        /// from requests made by other callers.
        /// </summary>
        private readonly Guid _senderID;
        /// <summary>
        /// Lower bound for the first poll, which asks only for pulses timestamped after this
        /// manager was created.
        /// </summary>
        private readonly DateTime _loadedDate;
        private readonly BackgroundWorker _loadMessagesWorker;
        private readonly DispatcherTimer _messageCheckTimer;
        /// <summary>
        /// The thread-pool callback of _delayTimer uses this to post its work back onto the
        /// constructing thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Null until one of this manager's own polls completes while notifications are present.
        /// After that, each poll asks only for messages newer than this ID.
        /// </summary>
        private int? _lastPulseMessageCheckID;
        /// <summary>
        /// Smallest cluster message ID among the current notifications, or 0 when there are none.
        /// It is passed to the service on every refresh load.
        /// </summary>
        private int _latestClusterMessageID;
        /// <summary>
        /// Requests waiting for the worker, served first in, first out.
        /// </summary>
        private readonly Queue<LoadPulseMessagesRequest> _requestQueue;
        private DateTime _lastNotificationDate;
        /// <summary>
        /// The completed handler writes _latestClusterMessageID inside this lock.
        /// </summary>
        private readonly object _latestClusterMessageIDLock = new object();
        private ObservableCollection<PulseMessage> _notificationMessages;
        /// <summary>
        /// LoadMessages queues instead of starting whenever this is true, even if the worker is
        /// idle.
        /// </summary>
        private bool _isLoadingMessages;
        private bool _isPostingMessage;

        public delegate void PulseMessagesHandler(object sender, List<PulseMessage> messages);

        public event PulseMessagesHandler NewNotificationsArrived;

        public PulseClientManager(ClientSession currentSession)
        {
            this._senderID = Guid.NewGuid();
            this._loadedDate = DateTime.Now;
            this._currentSession = currentSession;
            this._dispatcher = Dispatcher.CurrentDispatcher;
            this.NotificationMessages = [];
            this._requestQueue = new Queue<LoadPulseMessagesRequest>();
            this.LastNotificationDate = DateTime.Now;
            // No due time is given, so this timer stays idle until Change arms it.
            this._delayTimer = new Timer(OnDelayTimerComplete);
            this._loadMessagesWorker = new BackgroundWorker();
            this._loadMessagesWorker.RunWorkerCompleted += this.LoadMessagesWorker_RunWorkerCompleted;
            this._loadMessagesWorker.DoWork += this.LoadMessagesWorker_DoWork;
            // Created stopped; StartCheckingForNotifications begins the 15-second polling.
            this._messageCheckTimer = new DispatcherTimer(DispatcherPriority.Normal) { Interval = TimeSpan.FromSeconds(15) };
            this._messageCheckTimer.Tick += this.MessageCheckTimer_Tick;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the work is posted to the dispatcher at idle priority.
        /// There it starts the parked request if the worker is free. If not, it rearms the timer
        /// and tries again 250 ms later.
        /// </summary>
        private void OnDelayTimerComplete(object? state)
        {
            this._dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
            {
                try
                {
                    if (_delayRequest != null)
                    {
                        if (_loadMessagesWorker?.IsBusy == false)
                        {
                            _loadMessagesWorker.RunWorkerAsync(_delayRequest);
                        }
                        else
                        {
                            _delayTimer.Change(250, 0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppMessageExceptionHandler.HandleUIException(ex);
                }
            }));
        }

        public void UpdatePulseProfileImages(ObservableCollection<PulseMessageViewModel> messageViewModels)
        {
            this.UpdatePulseProfileImages(messageViewModels, null);
        }

        /// <summary>
        /// Loads profile images only for view models that still lack one, except that models sent
        /// by forceUsername are reloaded even when they have an image. A null lookup result leaves
        /// the existing image in place. Every model's displayed timestamp is refreshed whether or
        /// not its image changed. The one-argument overload passes null, which disables the forced
        /// reload.
        /// </summary>
        public void UpdatePulseProfileImages(ObservableCollection<PulseMessageViewModel> messageViewModels, string forceUsername)
        {
            try
            {
                if (messageViewModels != null)
                {
                    foreach (var model in messageViewModels)
                    {
                        if (model.ProfileImageSource == null
                            || (!string.IsNullOrEmpty(forceUsername) && model.SenderUserName == forceUsername))
                        {
                            var image = this._currentSession.ProfileImages.GetProfileImage(model.SenderUserName);
                            if (image != null)
                            {
                                model.ProfileImageSource = image;
                            }
                        }

                        model.UpdateDisplayedTimestamp();
                    }
                }
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided(ex);
            }
        }

        public DateTime LastNotificationDate
        {
            get
            {
                return this._lastNotificationDate;
            }

            private set
            {
                if (this._lastNotificationDate != value)
                {
                    this._lastNotificationDate = value;
                    this.RaisePropertyChanged("LastNotificationDate");
                }
            }
        }

        public ObservableCollection<PulseMessage> NotificationMessages
        {
            get
            {
                return this._notificationMessages;
            }

            set
            {
                if (this._notificationMessages != value)
                {
                    this._notificationMessages = value;
                    this.RaisePropertyChanged("NotificationMessages");
                }
            }
        }

        public bool IsLoadingMessages
        {
            get
            {
                return this._isLoadingMessages;
            }

            private set
            {
                if (this._isLoadingMessages != value)
                {
                    this._isLoadingMessages = value;
                    this.RaisePropertyChanged("IsLoadingMessages");
                }
            }
        }

        public bool IsPostingMessage
        {
            get
            {
                return this._isPostingMessage;
            }

            private set
            {
                if (this._isPostingMessage != value)
                {
                    this._isPostingMessage = value;
                    this.RaisePropertyChanged("IsPostingMessage");
                }
            }
        }

        /// <summary>
        /// RetrieveMoreMessages wins over RetrieveNewMessages when both are set; with neither, the
        /// full result for the criteria is loaded. The two placement flags tell the callback
        /// whether the batch goes after or before the messages it already shows.
        /// </summary>
        private void LoadMessagesWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            if (e.Argument is LoadPulseMessagesRequest request)
            {
                var response = new LoadPulseMessagesResponse(request.SenderID)
                {
                    PulseMessagesLoaded = request.PulseMessagesLoaded,
                };

                // Service failures are stored in the response instead of thrown, so the completed
                // handler and the callback still receive a result. The finally sets e.Result in
                // every case.
                try
                {
                    if (request.RetrieveMoreMessages)
                    {
                        response.LoadedMessages = Services.PulseService.RetreiveMorePulseMessages(
                            request.SearchCriteria,
                            request.ApplyFolderPermissions,
                            request.CurrentOldestMessageID);
                        response.AppendToExisting = true;
                    }
                    else if (request.RetrieveNewMessages)
                    {
                        response.LoadedMessages = Services.PulseService.RefreshPulseMessages(
                            request.SearchCriteria,
                            request.ApplyFolderPermissions,
                            request.CurrentLatestMessageID,
                            lastClusterMessageID: _latestClusterMessageID);
                        response.InsertBeforeExisting = true;
                    }
                    else
                    {
                        response.LoadedMessages = Services.PulseService.RetreivePulseMessages(
                            request.SearchCriteria,
                            request.ApplyFolderPermissions);
                    }
                }
                catch (Exception ex)
                {
                    response.RequestFailed = true;
                    response.RequestException = ex;
                }
                finally
                {
                    e.Result = response;
                }
            }
            else
            {
                // Any other argument throws, and BackgroundWorker reports that through e.Error in
                // the completed handler.
                throw PulsePelneRexException.PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject();
            }
        }

        /// <summary>
        /// Handles each finished load in three stages. A superseded response is dropped. Otherwise
        /// notifications are merged and the request's callback runs. Finally, the next queued
        /// request, if any, is started.
        /// </summary>
        private void LoadMessagesWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    this.IsLoadingMessages = false;
                    // Rethrown so the outer catch reports it. e.Result is never read in this case,
                    // because BackgroundWorker throws when Result is read after an error.
                    throw e.Error;
                }

                if (e.Result is LoadPulseMessagesResponse response)
                {
                    LoadPulseMessagesRequest? nextRequest = null;
                    if (this._requestQueue.Any())
                    {
                        nextRequest = this._requestQueue.Peek();
                    }

                    // When the oldest waiting request came from the same sender, this response is
                    // discarded unprocessed and that request runs instead. In that case
                    // IsLoadingMessages stays true and the discarded response's callback is not
                    // called. For example, with two queued polls from this manager, the first
                    // response is thrown away and the second request is run.
                    if (nextRequest != null && nextRequest.SenderID == response.SenderID)
                    {
                        this._requestQueue.Dequeue();
                        Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
                        {
                            try
                            {
                                if (!this._loadMessagesWorker.IsBusy)
                                {
                                    this._loadMessagesWorker.RunWorkerAsync(nextRequest);
                                }
                            }
                            catch (Exception ex)
                            {
                                AppMessageExceptionHandler.HandleUIException(ex);
                            }
                        }));
                    }
                    else
                    {
                        this.IsLoadingMessages = false;
                        if (!response.RequestFailed)
                        {
                            // A loaded message becomes a notification when it is a cluster
                            // message, or is newer than LastNotificationDate and lists the current
                            // user as a recipient. Its ID must also be absent from
                            // NotificationMessages. This filter runs for every successful
                            // response, whoever sent the request.
                            var pulseMessages = response.LoadedMessages.Where(message => (message.IsClusterMessage
                                    || (message.LocalTimestamp > this.LastNotificationDate && message.RecipientUserNames.Contains(ClientSession.CurrentUsername)))
                                    && !this.NotificationMessages.Select(pulseMessage => pulseMessage.MessageID).Contains(message.MessageID)).ToList();

                            if (pulseMessages.Any())
                            {
                                foreach (var pulseMessage in pulseMessages)
                                {
                                    this.NotificationMessages.Add(pulseMessage);
                                }

                                // Subscribers receive only the newly added messages, not the whole
                                // collection.
                                this.NewNotificationsArrived?.Invoke(this, pulseMessages);
                            }

                            // Only this manager's own polls move the paging point, to the highest
                            // ID in the collection. For example, notifications 12, 30 and 17 give
                            // 30, so the next poll asks for messages after 30.
                            if (response.SenderID == this._senderID && this.NotificationMessages.Any())
                            {
                                this._lastPulseMessageCheckID = this.NotificationMessages.OrderByDescending(message => message.MessageID).Select(message => message.MessageID).First();
                            }

                            lock (_latestClusterMessageIDLock)
                            {
                                // Ascending order with the first element gives the smallest
                                // cluster ID, or 0 when there is none. For example, cluster IDs 40
                                // and 55 give 40.
                                _latestClusterMessageID = NotificationMessages.Where(message => message.IsClusterMessage).OrderBy(message => message.MessageID).Select(message => message.MessageID).FirstOrDefault();
                            }

                            // Makes bound commands re-evaluate their CanExecute after the
                            // collections have changed.
                            CommandManager.InvalidateRequerySuggested();
                        }

                        // The callback runs on failure too, with an empty message list, so the
                        // caller can check RequestFailed. Cluster messages are removed from the
                        // list before it is handed over.
                        if (response.PulseMessagesLoaded != null)
                        {
                            var pulseMessages = response.LoadedMessages.Where(message => !message.IsClusterMessage).ToList();
                            response.LoadedMessages = pulseMessages;
                            response.PulseMessagesLoaded.Invoke(this, response);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                try
                {
                    // Whatever happened above, the oldest waiting request is dequeued and posted
                    // at idle priority. If the worker is still busy then, that request is parked
                    // in _delayRequest for the 250 ms retry timer.
                    if (_requestQueue.Any())
                    {
                        var nextRequest = _requestQueue.Dequeue();
                        Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
                        {
                            if (!_loadMessagesWorker.IsBusy)
                            {
                                _loadMessagesWorker.RunWorkerAsync(nextRequest);
                            }
                            else
                            {
                                _delayRequest = nextRequest;
                                _delayTimer.Change(250, 0);
                            }
                        }));
                    }
                }
                catch (Exception ex)
                {
                    AppMessageExceptionHandler.HandleUIException(ex);
                }
            }
        }

        /// <summary>
        /// Each tick stops the timer so that only one poll is in flight; OnPulseMessagesLoaded
        /// restarts it when the response arrives. Every poll filters on IsMentioned equal to the
        /// current user. The first poll also requires a timestamp after the manager's creation.
        /// Once _lastPulseMessageCheckID is known, later polls page forward from that ID instead.
        /// </summary>
        private void MessageCheckTimer_Tick(object? sender, EventArgs e)
        {
            try
            {
                this.StopCheckingForNotifications();

                var searchCriteria = new List<SearchCriteria>();
                var searchFields = PulseMessageHelper.GetSearchFields();
                searchCriteria.Add(new SearchCriteria()
                {
                    Field = SearchHelper.GetSearchField(searchFields, "IsMentioned"),
                    Operator = ExpressionOperator.Equals,
                    Value = ClientSession.CurrentUsername,
                });

                var request = new LoadPulseMessagesRequest(this._senderID)
                {
                    PulseMessagesLoaded = this.OnPulseMessagesLoaded,
                };

                if (this._lastPulseMessageCheckID.HasValue)
                {
                    request.RetrieveNewMessages = true;
                    request.CurrentLatestMessageID = (int)this._lastPulseMessageCheckID;
                }
                else
                {
                    searchCriteria.Add(new SearchCriteria()
                    {
                        Field = SearchHelper.GetSearchField(searchFields, "PulseTimestamp"),
                        Operator = ExpressionOperator.MoreThan,
                        Value = this._loadedDate,
                    });
                }

                request.SearchCriteria = searchCriteria;

                this.LoadMessages(request);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Callback for this manager's polls. A failed load is reported through the UI exception
        /// handler, and the 15-second timer is started again in every case.
        /// </summary>
        private void OnPulseMessagesLoaded(object? sender, LoadPulseMessagesResponse response)
        {
            try
            {
                if (response.RequestFailed)
                {
                    throw response.RequestException;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                this.StartCheckingForNotifications();
            }
        }

        public void StartCheckingForNotifications()
        {
            this._messageCheckTimer.Start();
        }

        public void StopCheckingForNotifications()
        {
            this._messageCheckTimer.Stop();
        }

        /// <summary>
        /// Starts the worker at once only when it is idle and no load is flagged as running;
        /// otherwise the request waits in the queue. Failures to start or queue are wrapped in a
        /// pulse exception.
        /// </summary>
        public void LoadMessages(LoadPulseMessagesRequest request)
        {
            try
            {
                if (!this._loadMessagesWorker.IsBusy && !this.IsLoadingMessages)
                {
                    this._loadMessagesWorker.RunWorkerAsync(request);
                    // Set after RunWorkerAsync, so the flag is raised only if the worker actually
                    // started.
                    this.IsLoadingMessages = true;
                }
                else
                {
                    this._requestQueue.Enqueue(request);
                }
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.FailedToStartOrQueueTheNewRequestToLoadPulses(ex);
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
