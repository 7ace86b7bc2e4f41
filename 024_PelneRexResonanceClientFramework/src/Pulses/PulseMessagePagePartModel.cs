/*
 * Shows messages from the pulse messaging service in a page part, lets the user write and post new
 * ones, and keeps the list current. Configuration values are turned into a list of search filters
 * by ApplyCurrentConfiguration, and every load request carries that same list. Loads go through
 * the session's PulseClientManager, and each request carries OnPulseMessagesLoaded as its
 * callback; that callback replaces, appends to or prepends to the Messages collection. A
 * DispatcherTimer started in OnPageHostLoaded drives background loads of newer messages, but only
 * while several flags allow it. Posting builds a PulseMessage from the compose state and sends it
 * on a BackgroundWorker, whose completion handler clears the compose state and reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using PelneRex.Shared;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Storage;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Personalization;
using PelneRex.Client.Globalization;
using System.Windows;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Pulses
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    /// <summary>
    /// A pagepart model that shows messages people left on the pulse textmessage service.
    /// </summary>
    public class PulseMessagePagePartModel
        : PagePartModel
    {
        /// <summary>
        /// One worker is reused for every post; its IsBusy state is what stops a second post from
        /// starting while one is running.
        /// </summary>
        private BackgroundWorker _postMessageWorker;
        private DispatcherTimer _reloadTimer;
        /// <summary>
        /// Created once per instance and passed to every LoadPulseMessagesRequest this model sends.
        /// </summary>
        private Guid _senderID;
        /// <summary>
        /// Tracks whether ReloadTimer_Tick is attached to the timer, so RegisterEvents and
        /// UnRegisterEvents never attach twice or detach what is not attached.
        /// </summary>
        private bool _reloadTickEventRegistered;
        /// <summary>
        /// Tracks the ProfileImageLoaded subscription; it is set by OnPageHostLoaded or
        /// RegisterEvents and cleared only when UnRegisterEvents can reach the session.
        /// </summary>
        private bool _profileImagesEventRegistered;

        private bool _arePulsesEnabled;
        private FileStorageItem _relatedFile;
        private int? _threadID;
        private bool _isVisible;
        private bool _isRefreshAllowed;
        private ObservableCollection<PulseMessageViewModel> _messages;
        private string _pendingMessageText;
        private string _messageTextBoxInfo;
        private bool _isReplying;
        private string _replyToText;
        private int? _replyMessageThreadID;
        private ObservableCollection<string> _recipientUserNames;
        private bool _isLoadingMessages;
        private bool _isPostingMessage;
        private bool _arePostButtonsVisible;
        private ObservableCollection<FileStorageItem> _pendingMessageAttachments;
        /// <summary>
        /// Rebuilt in place by ApplyCurrentConfiguration and passed as SearchCriteria to every load
        /// request, so the same list instance is shared by those requests.
        /// </summary>
        private List<SearchCriteria> _messageFilters;

        /// <summary>
        /// The three compose-box prompts that UpdateMessageTextBoxInfo chooses between.
        /// </summary>
        private readonly string _defaultTextInfo = Client.Globalization.Shared.TellPeopleWhatYoureDoing;
        private readonly string _replyTextInfo = Client.Globalization.Shared.EnterYourReply;
        private readonly string _threadTextInfo = Client.Globalization.Shared.AddToThisConversation;

        /// <summary>
        /// Sets initial state through the property setters, so change notifications are raised even
        /// before any view binds. The reload timer is created and wired here but not started;
        /// OnPageHostLoaded sets its interval and starts it.
        /// </summary>
        public PulseMessagePagePartModel()
            : base()
        {
            _senderID = Guid.NewGuid();
            // Assigning Messages runs its setter, which calls UpdatePulseProfileImages; that
            // method checks PageHost for null first, so it is harmless before a host exists.
            Messages = new ObservableCollection<PulseMessageViewModel>();
            PendingMessageAttachments = new ObservableCollection<FileStorageItem>();
            RecipientUserNames = new ObservableCollection<string>();
            IsPostingMessage = false;
            IsLoadingMessages = false;
            IsRefreshAllowed = true;
            IsReplying = false;
            MessageFilters = new List<SearchCriteria>();
            MessageTextBoxInfo = _defaultTextInfo;
            // With IsVisible false, ReloadTimer_Tick does no work until the host makes the part
            // visible.
            IsVisible = false;

            _postMessageWorker = new BackgroundWorker();
            _postMessageWorker.RunWorkerCompleted += PostMessageWorker_RunWorkerCompleted;
            _postMessageWorker.DoWork += PostMessageWorker_DoWork;
            _reloadTimer = new DispatcherTimer();
            _reloadTimer.Tick += ReloadTimer_Tick;
            // Marks the Tick subscription made just above, so a later RegisterEvents call does not
            // add a second handler.
            _reloadTickEventRegistered = true;
        }

        /// <summary>
        /// Reads the feature switch and refresh frequency from the session, applies configuration,
        /// subscribes to profile image loads once, and starts the timer. It does not load messages
        /// itself.
        /// </summary>
        public override void OnPageHostLoaded()
        {
            ArePulsesEnabled = PageHost.CurrentSession.GetConfigValueOrDefault<bool>("EnablePulseMessages");
            // These two values are written on every host load, overwriting whatever the
            // configuration held before, so system messages are hidden and background refresh is
            // on after each load.
            Configuration.SetSimpleValue("showSystemMessages", false);
            Configuration.SetSimpleValue("backgroundRefresh", true);
            ApplyCurrentConfiguration();
            // The flag guards against a second subscription when the host is loaded more than
            // once.
            if (!_profileImagesEventRegistered)
            {
                PageHost.CurrentSession.ProfileImages.ProfileImageLoaded += new ProfileImages.ProfileImageLoadedEventHandler(profileImages_ProfileImageLoaded);
                _profileImagesEventRegistered = true;
            }

            int refreshFrequency = PageHost.CurrentSession.GetConfigValueOrDefault<int>("PulseRefreshFrequency");
            // The interval has a floor of 20 seconds: a missing or zero setting (read as 0) gives
            // 20, and a setting of 60 stays 60.
            refreshFrequency = Math.Max(refreshFrequency, 20);

            _reloadTimer.Interval = TimeSpan.FromSeconds(refreshFrequency);
            _reloadTimer.Start();
        }

        /// <summary>
        /// Stops the timer only; the Tick handler stays attached, so Start on the timer would
        /// resume refreshing.
        /// </summary>
        public void StopReloadTimer()
        {
            _reloadTimer.Stop();
        }

        /// <summary>
        /// Filters are rebuilt before the reload so the request carries the new criteria.
        /// </summary>
        public override void OnConfigurationChanged()
        {
            ApplyCurrentConfiguration();
            RefreshMessages();
        }

        /// <summary>
        /// Refreshes profile images only for the user named in the event. As an event handler, it
        /// passes any error to HandleUIException and does not rethrow it.
        /// </summary>
        private void profileImages_ProfileImageLoaded(object sender, ProfileEventArgs e)
        {
            try
            {
                if (PageHost?.CurrentSession?.PulseClientManager != null && Messages != null)
                {
                    PageHost.CurrentSession.PulseClientManager.UpdatePulseProfileImages(Messages, e.Username);
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Clears MessageFilters and adds one SearchCriteria for each active option: mentions of
        /// the current user, a time window, a related file, a thread and hiding system messages.
        /// Any failure is wrapped in a PulsePelneRexException, and the finally block always resets
        /// the mouse cursor.
        /// </summary>
        public void ApplyCurrentConfiguration()
        {
            try
            {
                var searchFields = PulseMessageHelper.GetSearchFields();

                // Clear keeps the same list instance, so a load request already built with
                // MessageFilters sees the rebuilt criteria.
                MessageFilters.Clear();
                if (Configuration.GetSimpleValueOrDefault<bool>("showMentionsFilter"))
                {
                    MessageFilters.Add(new SearchCriteria
                    {
                        Field = SearchHelper.GetSearchField(searchFields, "IsMentioned"),
                        Operator = ExpressionOperator.Equals,
                        Value = ClientSession.CurrentUsername
                    });
                }
                // Both the switch and the day count must be present. For example,
                // withinDurationDays = 7 keeps messages whose PulseTimestamp is at or after the
                // current local time minus seven days.
                if (Configuration.GetSimpleValueOrDefault<bool>("withinDurationFilter") && Configuration.ItemExists("withinDurationDays"))
                {
                    int durationInDays = Configuration.GetSimpleValueOrDefault<int>("withinDurationDays");
                    MessageFilters.Add(new SearchCriteria
                    {
                        Field = SearchHelper.GetSearchField(searchFields, "PulseTimestamp"),
                        Operator = ExpressionOperator.MoreThanOrEqualTo,
                        Value = DateTime.Now.Subtract(TimeSpan.FromDays(durationInDays))
                    });
                }

                // The stored ID is matched against the FileAttachments field. The file lookup runs
                // synchronously, so a wait cursor is shown while it runs.
                var relatedFileID = Configuration.GetSimpleValueOrDefault<Guid?>("relatedFileIDFilter");
                if (relatedFileID != null)
                {
                    try
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        var item = StorageItemHelper.GetFileStorageItem(PageHost.CurrentSession, relatedFileID.Value);
                        // When the lookup returns null, no filter is added, and the null assigned
                        // to RelatedFile below can clear the stored ID through that property's
                        // setter.
                        if (item != null)
                        {
                            MessageFilters.Add(new SearchCriteria
                            {
                                Field = SearchHelper.GetSearchField(searchFields, "FileAttachments"),
                                Operator = ExpressionOperator.Equals,
                                Value = relatedFileID
                            });
                        }
                        RelatedFile = item;
                    }
                    catch
                    {
                        // A failed lookup removes the stored ID, so later applies do not try it
                        // again.
                        Configuration.ClearItem("relatedFileIDFilter");
                        RelatedFile = null;
                    }
                    
                }
                else
                {
                    RelatedFile = null;
                }

                var threadID = Configuration.GetSimpleValueOrDefault<int?>("threadIDFilter");
                // Only positive thread IDs filter; null, 0 or negative values add no criterion.
                if (threadID != null && threadID.Value > 0)
                {
                    MessageFilters.Add(new SearchCriteria
                    {
                        Field = SearchHelper.GetSearchField(searchFields, "MessageThreadID"),
                        Operator = ExpressionOperator.Equals,
                        Value = threadID.Value
                    });
                }

                // Unless showSystemMessages is true, system-generated messages are excluded.
                // OnPageHostLoaded sets that value to false, so after a host load this filter is
                // always present.
                if (!Configuration.GetSimpleValueOrDefault<bool>("showSystemMessages"))
                {
                    MessageFilters.Add(new SearchCriteria
                    {
                        Field = SearchHelper.GetSearchField(searchFields, "IsSystemGenerated"),
                        Operator = ExpressionOperator.Equals,
                        Value = false
                    });
                }
            }
            catch (Exception ex)
            {
                // The original exception is passed as the inner cause of the wrapper.
                throw PulsePelneRexException.FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Replaces the whole configuration, rebuilds the filters and reloads. The RelatedFile and
        /// ThreadID setters use this path after they change a filter value.
        /// </summary>
        protected void ApplyConfiguration(PagePartConfiguration newConfiguration)
        {
            try
            {
                Configuration = newConfiguration;
                ApplyCurrentConfiguration();
                RefreshMessages();
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart(ex);
            }
        }

        public bool ArePulsesEnabled
        {
            get
            {
                return _arePulsesEnabled;
            }
            set
            {
                if (_arePulsesEnabled == value)
                {
                    return;
                }
                _arePulsesEnabled = value;
                RaisePropertyChanged(nameof(ArePulsesEnabled));
            }
        }

        /// <summary>
        /// Keeps the relatedFileIDFilter configuration value in step with this property. Clearing
        /// the property removes a stored Guid, and setting it stores the file's VersionControlID
        /// when that value differs. Either change triggers ApplyConfiguration, and through it a
        /// reload.
        /// </summary>
        [Localizable(false)]
        public FileStorageItem RelatedFile
        {
            get
            {
                return _relatedFile;
            }
            set
            {
                if (_relatedFile == value)
                {
                    return;
                }
                // The field is assigned before any re-apply, so a nested set that passes the same
                // reference back stops at the equality check above.
                _relatedFile = value;
                if (_relatedFile == null)
                {
                    // A non-Guid value under the key is left in place; a missing key or a Guid
                    // value is cleared.
                    if (!Configuration.ItemExists("relatedFileIDFilter") ||
                        (Configuration.ItemExists("relatedFileIDFilter") &&
                            Configuration.GetSimpleValue("relatedFileIDFilter") is Guid))
                    {
                        Configuration.ClearItem("relatedFileIDFilter");
                        ApplyConfiguration(Configuration);
                    }
                }
                if (_relatedFile != null)
                {
                    // The stored value is overwritten when the key is missing, holds null, or
                    // holds a Guid that differs from the file's VersionControlID. When it already
                    // matches, nothing is re-applied.
                    if (!Configuration.ItemExists("relatedFileIDFilter") ||
                        (Configuration.ItemExists("relatedFileIDFilter") &&
                            (Configuration.GetSimpleValue("relatedFileIDFilter") == null ||
                                (Configuration.GetSimpleValue("relatedFileIDFilter") is Guid &&
                                    (Guid)Configuration.GetSimpleValue("relatedFileIDFilter") != _relatedFile.VersionControlID))))
                    {
                        Configuration.SetSimpleValue("relatedFileIDFilter", _relatedFile.VersionControlID);
                        ApplyConfiguration(Configuration);
                    }
                }
                RaisePropertyChanged(nameof(RelatedFile));
            }
        }

        /// <summary>
        /// Unlike most setters here, this one has no equality guard. It mirrors the value into
        /// threadIDFilter and re-applies only when the stored value differs, and it always updates
        /// the compose prompt. For example, setting 42 when the key holds 17 stores 42 and reloads,
        /// while setting 42 again reloads nothing.
        /// </summary>
        public int? ThreadID
        {
            get
            {
                return _threadID;
            }
            set
            {
                _threadID = value;

                // Clearing the thread removes the stored filter only when the key exists, so
                // setting null twice re-applies once.
                if (!_threadID.HasValue && Configuration.ItemExists("threadIDFilter"))
                {
                    Configuration.ClearItem("threadIDFilter");
                    ApplyConfiguration(Configuration);
                }
                else if (_threadID != null)
                {
                    if (!Configuration.ItemExists("threadIDFilter"))
                    {
                        Configuration.SetSimpleValue("threadIDFilter", _threadID);
                        ApplyConfiguration(Configuration);
                    }
                    else if (Configuration.ItemExists("threadIDFilter"))
                    {
                        // A boxed int passes the int? type test, so a stored 17 is compared as a
                        // value against the new ID.
                        if (Configuration.GetSimpleValue("threadIDFilter") == null ||
                            (Configuration.GetSimpleValue("threadIDFilter") is int? &&
                                (int?)Configuration.GetSimpleValue("threadIDFilter") != _threadID))
                        {
                            Configuration.SetSimpleValue("threadIDFilter", _threadID);
                            ApplyConfiguration(Configuration);
                        }
                    }
                }
                UpdateMessageTextBoxInfo();
                RaisePropertyChanged(nameof(ThreadID));
            }
        }

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                if (_isVisible == value)
                {
                    return;
                }
                _isVisible = value;
                RaisePropertyChanged(nameof(IsVisible));
            }
        }

        public bool IsRefreshAllowed
        {
            get
            {
                return _isRefreshAllowed;
            }
            set
            {
                if (_isRefreshAllowed == value)
                {
                    return;
                }
                _isRefreshAllowed = value;
                RaisePropertyChanged(nameof(IsRefreshAllowed));
            }
        }

        /// <summary>
        /// Assigning a new collection requests the descending LocalTimestamp sort for that instance
        /// and refreshes profile images. Clear, Add and Insert on the existing collection do not
        /// run this setter.
        /// </summary>
        public ObservableCollection<PulseMessageViewModel> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                if (_messages == value)
                {
                    return;
                }
                _messages = value;
                // A null collection is stored without sorting, and UpdatePulseProfileImages skips
                // it.
                if (_messages != null)
                {
                    CollectionViewHelper.ApplySorting(_messages, "LocalTimestamp", ListSortDirection.Descending);
                }
                UpdatePulseProfileImages();
                RaisePropertyChanged(nameof(Messages));
            }
        }

        /// <summary>
        /// The post buttons follow this text: any non-empty value shows them, and null or "" hides
        /// them.
        /// </summary>
        public string PendingMessageText
        {
            get
            {
                return _pendingMessageText;
            }
            set
            {
                if (_pendingMessageText == value)
                {
                    return;
                }
                _pendingMessageText = value;
                ArePostButtonsVisible = !string.IsNullOrEmpty(_pendingMessageText);
                RaisePropertyChanged(nameof(PendingMessageText));
            }
        }

        public string MessageTextBoxInfo
        {
            get
            {
                return _messageTextBoxInfo;
            }
            set
            {
                if (_messageTextBoxInfo == value)
                {
                    return;
                }
                _messageTextBoxInfo = value;
                RaisePropertyChanged(nameof(MessageTextBoxInfo));
            }
        }

        /// <summary>
        /// Changing reply mode recomputes the compose prompt, because replying takes priority over
        /// the thread prompt.
        /// </summary>
        public bool IsReplying
        {
            get
            {
                return _isReplying;
            }
            set
            {
                if (_isReplying == value)
                {
                    return;
                }
                _isReplying = value;
                UpdateMessageTextBoxInfo();
                RaisePropertyChanged(nameof(IsReplying));
            }
        }

        public string ReplyToText
        {
            get
            {
                return _replyToText;
            }
            set
            {
                if (_replyToText == value)
                {
                    return;
                }
                _replyToText = value;
                RaisePropertyChanged(nameof(ReplyToText));
            }
        }

        public int? ReplyMessageThreadID
        {
            get
            {
                return _replyMessageThreadID;
            }
            set
            {
                if (_replyMessageThreadID == value)
                {
                    return;
                }
                _replyMessageThreadID = value;
                RaisePropertyChanged(nameof(ReplyMessageThreadID));
            }
        }

        public ObservableCollection<string> RecipientUserNames
        {
            get
            {
                return _recipientUserNames;
            }
            set
            {
                if (_recipientUserNames == value)
                {
                    return;
                }
                _recipientUserNames = value;
                RaisePropertyChanged(nameof(RecipientUserNames));
            }
        }

        public bool IsLoadingMessages
        {
            get
            {
                return _isLoadingMessages;
            }
            set
            {
                if (_isLoadingMessages == value)
                {
                    return;
                }
                _isLoadingMessages = value;
                RaisePropertyChanged(nameof(IsLoadingMessages));
            }
        }

        public bool IsPostingMessage
        {
            get
            {
                return _isPostingMessage;
            }
            set
            {
                if (_isPostingMessage == value)
                {
                    return;
                }
                _isPostingMessage = value;
                RaisePropertyChanged(nameof(IsPostingMessage));
            }
        }

        /// <summary>
        /// A null configuration counts as enabled; otherwise a missing backgroundRefresh value
        /// reads as false.
        /// </summary>
        private bool IsBackgroundRefreshEnabled
        {
            get
            {
                return Configuration == null || Configuration.GetSimpleValueOrDefault<bool>("backgroundRefresh");
            }
        }

        public bool ArePostButtonsVisible
        {
            get
            {
                return _arePostButtonsVisible;
            }
            set
            {
                if (_arePostButtonsVisible == value)
                {
                    return;
                }
                _arePostButtonsVisible = value;
                RaisePropertyChanged(nameof(ArePostButtonsVisible));
            }
        }

        public ObservableCollection<FileStorageItem> PendingMessageAttachments
        {
            get
            {
                return _pendingMessageAttachments;
            }
            set
            {
                if (_pendingMessageAttachments == value)
                {
                    return;
                }
                _pendingMessageAttachments = value;
                RaisePropertyChanged(nameof(PendingMessageAttachments));
            }
        }

        public List<SearchCriteria> MessageFilters
        {
            get
            {
                return _messageFilters;
            }
            set
            {
                if (_messageFilters == value)
                {
                    return;
                }
                _messageFilters = value;
                RaisePropertyChanged(nameof(MessageFilters));
            }
        }

        /// <summary>
        /// Refreshes profile images for every message in the collection. Unlike the event handler,
        /// it wraps failures and rethrows them, so callers see the exception.
        /// </summary>
        private void UpdatePulseProfileImages()
        {
            try
            {
                if (PageHost?.CurrentSession?.PulseClientManager != null && Messages != null)
                {
                    PageHost.CurrentSession.PulseClientManager.UpdatePulseProfileImages(Messages);
                }
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages(ex);
            }
        }

        /// <summary>
        /// Priority is reply, then a positive thread, then the default prompt. For example,
        /// IsReplying true with ThreadID 5 shows the reply prompt.
        /// </summary>
        private void UpdateMessageTextBoxInfo()
        {
            if (IsReplying)
            {
                MessageTextBoxInfo = _replyTextInfo;
            }
            else if (ThreadID != null && ThreadID.Value > 0)
            {
                MessageTextBoxInfo = _threadTextInfo;
            }
            else
            {
                MessageTextBoxInfo = _defaultTextInfo;
            }
        }

        /// <summary>
        /// Runs on each timer interval. Errors are passed to HandleUIException so the timer keeps
        /// running.
        /// </summary>
        private void ReloadTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Every condition must hold: the feature is enabled, the part is visible, the
                // compose text is empty, background refresh is on, and no load is already running.
                if (ArePulsesEnabled && IsVisible && string.IsNullOrEmpty(PendingMessageText) && IsBackgroundRefreshEnabled && !IsLoadingMessages)
                {
                    // When refresh is not allowed, the tick still refreshes profile images for the
                    // messages already shown.
                    if (IsRefreshAllowed)
                    {
                        LoadNewMessages();
                    }
                    else
                    {
                        UpdatePulseProfileImages();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Handles every load response. It clears the loading flag first so a failed response does
        /// not leave it stuck, then rethrows the request's exception into the local catch.
        /// Responses with neither flag replace the list, AppendToExisting adds to the end, and
        /// InsertBeforeExisting puts messages in front.
        /// </summary>
        private void OnPulseMessagesLoaded(object sender, LoadPulseMessagesResponse response)
        {
            try
            {
                IsLoadingMessages = false;
                if (response.RequestFailed)
                {
                    throw response.RequestException;
                }

                var loadedMessages = response.LoadedMessages;

                // Neither flag means a full reload, so the list is emptied before adding.
                if (!response.AppendToExisting && !response.InsertBeforeExisting)
                {
                    Messages.Clear();
                }
                else if (response.AppendToExisting)
                {
                    //Remove old load messages entry
                    var loadMessagesEntries = Messages.Where(msg => msg.IsLoadMoreMessages).ToList();
                    foreach (var loadMessage in loadMessagesEntries)
                    {
                        Messages.Remove(loadMessage);
                    }
                }

                // Items are inserted at rising indexes, keeping the loaded order. For example,
                // loaded [A, B] before existing [C, more] gives [A, B, C, more]. No placeholder is
                // added on this path.
                if (response.InsertBeforeExisting)
                {
                    int index = 0;
                    foreach (var newMessage in loadedMessages)
                    {
                        Messages.Insert(index, new PulseMessageViewModel(newMessage));
                        index++;
                    }
                }
                else
                {
                    foreach (var newMessage in loadedMessages)
                    {
                        Messages.Add(new PulseMessageViewModel(newMessage));
                    }
                    // Replace and append both end with the shared load-more placeholder; on
                    // append, the earlier one was removed above, so only one stays.
                    Messages.Add(PulseMessageViewModel.LoadMoreMessagesView);
                }
                UpdatePulseProfileImages();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Runs on the worker thread. A non-PulseMessage argument is ignored, and an exception from
        /// the post reaches the completion handler as e.Error.
        /// </summary>
        private void PostMessageWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var message = e.Argument as PulseMessage;
            if (message != null)
            {
                PulseService.PostPulseMessage(message);
            }
        }

        /// <summary>
        /// Clears the posting flag before inspecting the result, so the flag is reset on both
        /// success and failure. Only a successful post clears the compose state and reloads the
        /// list.
        /// </summary>
        private void PostMessageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                IsPostingMessage = false;
                if (e.Error != null)
                {
                    throw e.Error;
                }
                CancelMessage();
                RefreshMessages();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Files are matched by ID, so adding the same file twice keeps one entry.
        /// </summary>
        public void AddPendingAttachment(FileStorageItem item)
        {
            try
            {
                bool alreadyAdded = PendingMessageAttachments.Where(file => file.ID == item.ID).Any();
                if (!alreadyAdded)
                {
                    PendingMessageAttachments.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw PulseUserException.FailedToAddFileAsAttachmentToCurrentMessage(ex);
            }
        }

        /// <summary>
        /// Removes the entry with the same ID, which may be a different object from the one passed
        /// in.
        /// </summary>
        public void RemovePendingAttachment(FileStorageItem item)
        {
            try
            {
                var fileToRemove = PendingMessageAttachments.Where(file => file.ID == item.ID).FirstOrDefault();
                if (fileToRemove != null)
                {
                    PendingMessageAttachments.Remove(fileToRemove);
                }
            }
            catch (Exception ex)
            {
                throw PulseUserException.FailedToRemoveSelectedAttachmentFromCurrentMessage(ex);
            }
        }

        public void ClearAllPendingAttachments()
        {
            try
            {
                PendingMessageAttachments.Clear();
            }
            catch (Exception ex)
            {
                throw PulseUserException.FailedToClearAttachmentsFromCurrentMessage(ex);
            }
        }

        /// <summary>
        /// Builds a PulseMessage from the compose state and hands it to the worker. When a post is
        /// already running, the call does nothing and does not queue.
        /// </summary>
        public void PostPendingMessage()
        {
            try
            {
                if (!_postMessageWorker.IsBusy)
                {
                    IsPostingMessage = true;
                    var message = new PulseMessage
                    {
                        IsReply = IsReplying,
                        RecipientUserNames = RecipientUserNames,
                        Message = PendingMessageText
                    };
                    // The reply thread takes precedence over the thread being viewed; both must be
                    // positive to be used.
                    if (IsReplying && ReplyMessageThreadID != null && ReplyMessageThreadID.Value > 0)
                    {
                        message.MessageThreadID = ReplyMessageThreadID.Value;
                    }
                    else if (ThreadID != null && ThreadID.Value > 0)
                    {
                        message.MessageThreadID = ThreadID.Value;
                    }

                    // The related file is attached first, and pending files with the same
                    // VersionControlID are then skipped. For example, related file V1 with pending
                    // files V1 and V2 gives attachments V1 and V2.
                    if (RelatedFile != null)
                    {
                        message.PulseAttachments.Add(new Shared.Audit.PulseAttachment
                        {
                            ObjectID = RelatedFile.ID,
                            VersionControlID = RelatedFile.VersionControlID
                        });
                    }

                    foreach (var file in PendingMessageAttachments)
                    {
                        bool alreadyAdded = message.PulseAttachments.Where(attachment => attachment.VersionControlID == file.VersionControlID).Any();
                        if (!alreadyAdded)
                        {
                            message.PulseAttachments.Add(new Shared.Audit.PulseAttachment
                            {
                                ObjectID = file.ID,
                                VersionControlID = file.VersionControlID
                            });
                        }
                    }

                    // The posting flag stays true until PostMessageWorker_RunWorkerCompleted
                    // resets it.
                    _postMessageWorker.RunWorkerAsync(message);
                }
            }
            catch (Exception ex)
            {
                // Resets the flag set above when building or starting the post fails.
                IsPostingMessage = false;
                throw PulseUserException.FailedToPostNewMessage(ex);
            }
        }

        /// <summary>
        /// Requests a full load with the current filters. The request carries no message ID and no
        /// append or insert flag is set here.
        /// </summary>
        public void RefreshMessages()
        {
            try
            {
                // The IsLoadingMessages flag is neither checked nor set here, though the callback
                // clears it.
                if (ArePulsesEnabled && IsRefreshAllowed)
                {
                    LoadPulseMessagesRequest request = new LoadPulseMessagesRequest(_senderID)
                    {
                        SearchCriteria = MessageFilters,
                        PulseMessagesLoaded = OnPulseMessagesLoaded
                    };

                    PageHost.CurrentSession.PulseClientManager.LoadMessages(request);
                }
            }
            catch (Exception ex)
            {
                throw PulseUserException.FailedToRefreshMessages(ex);
            }
        }

        /// <summary>
        /// Asks for messages newer than the newest one shown. The loading flag is set here and
        /// stays set until OnPulseMessagesLoaded clears it or the call throws.
        /// </summary>
        public void LoadNewMessages()
        {
            try
            {
                if (ArePulsesEnabled && !IsLoadingMessages)
                {
                    IsLoadingMessages = true;

                    if (Messages != null)
                    {
                        // The placeholder is excluded, and the newest entry by LocalTimestamp
                        // supplies CurrentLatestMessageID.
                        var messages = Messages.Where(msg => !msg.IsLoadMoreMessages).OrderByDescending(msg => msg.LocalTimestamp);
                        if (messages != null && messages.Any())
                        {
                            PageHost.CurrentSession.PulseClientManager.LoadMessages(
                                new LoadPulseMessagesRequest(_senderID)
                                {
                                    CurrentLatestMessageID = messages.First().MessageID,
                                    RetrieveNewMessages = true,
                                    SearchCriteria = MessageFilters,
                                    PulseMessagesLoaded = OnPulseMessagesLoaded
                                }
                            );
                        }
                        else
                        {
                            // With no real messages, or a null collection, it falls back to a
                            // plain load with the current filters.
                            PageHost.CurrentSession.PulseClientManager.LoadMessages(
                                new LoadPulseMessagesRequest(_senderID)
                                {
                                    SearchCriteria = MessageFilters,
                                    PulseMessagesLoaded = OnPulseMessagesLoaded
                                }
                            );
                        }
                    }
                    else
                    {
                        PageHost.CurrentSession.PulseClientManager.LoadMessages(
                            new LoadPulseMessagesRequest(_senderID)
                            {
                                SearchCriteria = MessageFilters,
                                PulseMessagesLoaded = OnPulseMessagesLoaded
                            }
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                IsLoadingMessages = false;
                throw PulseUserException.FailedToLoadNewMessagesFromServer(ex);
            }
        }

        /// <summary>
        /// Asks for messages beyond the last non-placeholder entry. That entry is taken in
        /// collection order, not sorted by timestamp as in LoadNewMessages.
        /// </summary>
        public void LoadMoreMessages()
        {
            try
            {
                if (ArePulsesEnabled && !IsLoadingMessages)
                {
                    IsLoadingMessages = true;

                    if (Messages != null)
                    {
                        var messages = Messages.Where(msg => !msg.IsLoadMoreMessages);
                        if (messages != null && messages.Any())
                        {
                            PageHost.CurrentSession.PulseClientManager.LoadMessages(
                                new LoadPulseMessagesRequest(_senderID)
                                {
                                    CurrentOldestMessageID = messages.Last().MessageID,
                                    RetrieveMoreMessages = true,
                                    SearchCriteria = MessageFilters,
                                    PulseMessagesLoaded = OnPulseMessagesLoaded
                                }
                            );
                        }
                        else
                        {
                            PageHost.CurrentSession.PulseClientManager.LoadMessages(
                                new LoadPulseMessagesRequest(_senderID)
                                {
                                    SearchCriteria = MessageFilters,
                                    PulseMessagesLoaded = OnPulseMessagesLoaded
                                }
                            );
                        }
                    }
                    else
                    {
                        PageHost.CurrentSession.PulseClientManager.LoadMessages(
                            new LoadPulseMessagesRequest(_senderID)
                            {
                                SearchCriteria = MessageFilters,
                                PulseMessagesLoaded = OnPulseMessagesLoaded
                            }
                        );
                    }
                }
            }
            catch (UserException)
            {
                // A UserException is rethrown unchanged; other exceptions are wrapped. Both paths
                // reset the loading flag.
                IsLoadingMessages = false;
                throw;
            }
            catch (Exception ex)
            {
                IsLoadingMessages = false;
                throw PulseUserException.FailedToLoadMoreMessagesFromServer(ex);
            }
        }

        /// <summary>
        /// Deletes on the server first, then removes the matching local entry by MessageID. When
        /// the service call throws, the local list is left unchanged.
        /// </summary>
        public void DeleteMessage(PulseMessage message)
        {
            try
            {
                int deletedID = message.MessageID;

                PulseService.DeletePulseMessage(message.MessageID);
                var existingMessage = Messages.Where(msg => msg.MessageID == deletedID).FirstOrDefault();
                if (existingMessage != null)
                {
                    Messages.Remove(existingMessage);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PulseUserException.FailedToDeleteSelectedMessage(ex);
            }
        }

        /// <summary>
        /// Resets every compose value. Setting PendingMessageText to empty also hides the post
        /// buttons, and clearing IsReplying restores the thread or default prompt.
        /// </summary>
        public void CancelMessage()
        {
            try
            {
                ReplyToText = string.Empty;
                PendingMessageText = string.Empty;
                IsReplying = false;
                ReplyMessageThreadID = null;
                RecipientUserNames.Clear();
                ClearAllPendingAttachments();
            }
            catch (Exception ex)
            {
                throw PulseUserException.FailedToCancelCurrentPendingPost(ex);
            }
        }

        /// <summary>
        /// Only the sender may delete. A null message returns false, and names are compared with
        /// string equality, which is case-sensitive.
        /// </summary>
        public bool IsDeleteAllowed(PulseMessage message)
        {
            try
            {
                if (message != null && message.SenderUserName == ClientSession.CurrentUsername)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse(ex);
            }
        }

        /// <summary>
        /// Reattaches the handlers that UnRegisterEvents removed, using the flags to avoid
        /// duplicates. The profile image subscription is made only when the session's ProfileImages
        /// is available.
        /// </summary>
        public void RegisterEvents()
        {
            try
            {
                if (!_reloadTickEventRegistered)
                {
                    _reloadTimer.Tick += ReloadTimer_Tick;
                    _reloadTickEventRegistered = true;
                }
                if (!_profileImagesEventRegistered)
                {
                    if (PageHost?.CurrentSession?.ProfileImages != null)
                    {
                        PageHost.CurrentSession.ProfileImages.ProfileImageLoaded += new ProfileImages.ProfileImageLoadedEventHandler(profileImages_ProfileImageLoaded);
                        _profileImagesEventRegistered = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.FailedToRegisterEventsForThePulseMessagePagePartModel(ex);
            }
        }

        /// <summary>
        /// Detaches both handlers. If the session is unavailable, the profile flag stays true, so
        /// RegisterEvents will not subscribe again.
        /// </summary>
        public void UnRegisterEvents()
        {
            try
            {
                if (_reloadTickEventRegistered)
                {
                    _reloadTimer.Tick -= ReloadTimer_Tick;
                    _reloadTickEventRegistered = false;
                }
                if (_profileImagesEventRegistered)
                {
                    if (PageHost != null && PageHost.CurrentSession != null && PageHost.CurrentSession.ProfileImages != null)
                    {
                        // A new delegate for the same instance method and target compares equal,
                        // so this removes the earlier subscription.
                        PageHost.CurrentSession.ProfileImages.ProfileImageLoaded -= new ProfileImages.ProfileImageLoadedEventHandler(profileImages_ProfileImageLoaded);
                        _profileImagesEventRegistered = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.FailedToUnregisterEventsForThePulseMessagePagePartModel(ex);
            }
        }
    }
}
