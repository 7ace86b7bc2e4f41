/*
 * Backs the Facebook page-part configuration UI. It loads Facebook channels from the client
 * session, then the pages of the chosen channel, using one BackgroundWorker, and exposes the
 * selections and loading flags for binding. LoadChannels starts a run with argument true, and
 * setting SelectedChannel starts a run with false. DoWork fetches data off the UI thread and wraps
 * it in a FacebookConfigResult or stores an exception. RunWorkerCompleted then fills Channels or
 * Pages and restores the selection saved in the parameter given to LoadChannels. CurrentSession
 * must be set before LoadChannels.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Helpers;
    /// <summary>
    /// The view model for the FacebookPagePart configuration.
    /// </summary>
    internal class FacebookPagePartViewModel : SerializorBase
    {
        #region Global Variables

        /// <summary>
        /// One worker serves both loads, and a run starts only when it is idle, so a request made
        /// while it is busy starts nothing.
        /// </summary>
        private readonly BackgroundWorker _fbmainBackgroundWorker;
        /// <summary>
        /// Saved by LoadChannels and read after each load to restore the previous channel, page,
        /// sort type and auto-update flag; null means there is nothing to restore.
        /// </summary>
        private FacebookConfigParam _configParam;
        private ObservableCollection<IChannel> _channels;
        private ObservableCollection<FacebookPage> _pages;
        private IChannel _selectedChannel;
        private FacebookPage _selectedPage;
        private PostSortType _selectedSortType;
        private bool _isWaiting;
        /// <summary>
        /// IsNotLoadingChannels and IsNotLoadingPages are false while a load is pending and become
        /// true once its result is applied.
        /// </summary>
        private bool _isNotLoadingChannels;
        private bool _isNotLoadingPages;
        private bool _isUpdatedAutomatically;
        private int _refreshIntervalSeconds;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Read on the worker thread to copy the channel collection; OnConfigOpened sets it from
        /// the page host.
        /// </summary>
        internal ClientSession CurrentSession { get; set; }

        #endregion

        #region Public Properties

        public ObservableCollection<IChannel> Channels
        {
            get => _channels;
            set
            {
                if (_channels == value)
                    return;

                _channels = value;
                RaisePropertyChanged("Channels");
            }
        }

        public ObservableCollection<FacebookPage> Pages
        {
            get => _pages;
            set
            {
                if (_pages == value)
                    return;

                _pages = value;
                RaisePropertyChanged("Pages");
            }
        }

        public IChannel SelectedChannel
        {
            get => _selectedChannel;
            set
            {
                // Uses reference comparison; a different channel clears IsNotLoadingPages and,
                // when the worker is idle, starts a page load before notifying.
                if (_selectedChannel == value)
                    return;

                _selectedChannel = value;

                IsNotLoadingPages = false;

                if (!_fbmainBackgroundWorker.IsBusy)
                    _fbmainBackgroundWorker.RunWorkerAsync(false);

                RaisePropertyChanged("SelectedChannel");
            }
        }

        public FacebookPage SelectedPage
        {
            get => _selectedPage;
            set
            {
                if (_selectedPage == value)
                    return;

                _selectedPage = value;
                RaisePropertyChanged("SelectedPage");
            }
        }

        public PostSortType SelectedSortType
        {
            get => _selectedSortType;
            set
            {
                _selectedSortType = value;
                RaisePropertyChanged("SelectedSortType");
            }
        }

        public bool IsWaiting
        {
            get => _isWaiting;
            set
            {
                _isWaiting = value;
                RaisePropertyChanged("IsWaiting");
            }
        }

        public bool IsNotLoadingChannels
        {
            get => _isNotLoadingChannels;
            set
            {
                _isNotLoadingChannels = value;
                RaisePropertyChanged("IsNotLoadingChannels");
            }
        }

        public bool IsNotLoadingPages
        {
            get => _isNotLoadingPages;
            set
            {
                _isNotLoadingPages = value;
                RaisePropertyChanged("IsNotLoadingPages");
            }
        }

        public bool IsUpdatedAutomatically
        {
            get => _isUpdatedAutomatically;
            set
            {
                _isUpdatedAutomatically = value;
                RaisePropertyChanged("IsUpdatedAutomatically");
            }
        }

        /// <summary>
        /// OnPageHostLoaded sets this to 60; an equal value raises no change.
        /// </summary>
        public int RefreshIntervalSeconds
        {
            get => _refreshIntervalSeconds;
            set
            {
                if (_refreshIntervalSeconds == value)
                    return;

                _refreshIntervalSeconds = value;
                RaisePropertyChanged("RefreshIntervalSeconds");
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The handlers are wired once here. BackgroundWorker raises RunWorkerCompleted through the
        /// synchronization context captured when the run started, which is the UI dispatcher when
        /// started from the UI thread.
        /// </summary>
        public FacebookPagePartViewModel()
        {
            _fbmainBackgroundWorker = new BackgroundWorker();
            _fbmainBackgroundWorker.DoWork += fbmainBackgroundWorker_DoWork;
            _fbmainBackgroundWorker.RunWorkerCompleted += fbmainBackgroundWorker_RunWorkerCompleted;
        }

        #endregion
        
        #region Public Methods

        /// <summary>
        /// While the worker is busy this does nothing and the parameter is not stored; otherwise it
        /// stores the parameter, marks both lists as loading and starts a channel run.
        /// </summary>
        public void LoadChannels(FacebookConfigParam configParameter)
        {
            if (!_fbmainBackgroundWorker.IsBusy)
            {
                _configParam = configParameter;
                IsWaiting = true;
                IsNotLoadingChannels = false;
                IsNotLoadingPages = false;
                _fbmainBackgroundWorker.RunWorkerAsync(true);
            }
        }

        /// <summary>
        /// Builds a new parameter from the current selections; SelectedChannel and SelectedPage are
        /// null when nothing is chosen.
        /// </summary>
        public FacebookConfigParam GetConfigParam()
        {
            return new FacebookConfigParam
            {
                FacebookChannel = SelectedChannel,
                SortType = SelectedSortType,
                IsUpdatedAutomatically = IsUpdatedAutomatically,
                FacebookPage = SelectedPage
            };
        }

        #endregion

        #region Private Methods

        /// <param name="sender">The thread used to define what method to use.</param>
        /// <param name="e">The argument for the thread indicating the task to run.</param>
        private void fbmainBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any other argument leaves e.Result null, which the completion handler treats as
                // nothing to apply.
                if (!(e.Argument is bool))
                    return;

                // Get channels
                if ((bool)e.Argument)
                {
                    // Reads a copy of the session's Channels collection and keeps objects whose
                    // DeliveryMethod is "Facebook". The Where query is deferred, so filtering runs
                    // when the completion handler enumerates it.
                    var objectCollection = CurrentSession.GetObjectCollectionCopy(typeof(PelneRex.Resonance.Process.Interactions.Channels.Channels));
                    e.Result = new FacebookConfigResult(true, objectCollection.Objects.OfType<IChannel>().Where(rec => rec.DeliveryMethod == "Facebook"));
                }
                //Get facebook pages
                else
                {
                    // With no channel selected, the result stays null and nothing is applied on
                    // completion.
                    if (SelectedChannel == null)
                        return;

                    Pages = new ObservableCollection<FacebookPage>();
                    e.Result = new FacebookConfigResult(false, FacebookHelper.Create().GetFacebookPages(SelectedChannel));
                }
            }
            catch (Exception ex)
            {
                // The exception is passed along as the result rather than thrown, so the
                // completion handler deals with it.
                e.Result = ex;
            }
        }

        /// <param name="sender">The thread used to define what method to use.</param>
        /// <param name="e">The arguments that come as a result of running the thread.</param>
        private void fbmainBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cleared first so the busy indicator ends even when there is nothing to apply.
                IsWaiting = false;
                if (e.Result == null)
                    return;

                var exceptionResult = e.Result as Exception;
                // Passed to FacebookHelper.RethrowWebException; anything it throws reaches the
                // catch below.
                if (exceptionResult != null)
                    FacebookHelper.RethrowWebException(exceptionResult);

                var result = e.Result as FacebookConfigResult;
                if (result != null)
                {
                    if (result.IsChannel)
                    {
                        IsNotLoadingChannels = true;
                        if (Channels == null)
                            Channels = new ObservableCollection<IChannel>();
                        // Filters again with an invariant-culture comparison, then keeps
                        // ChannelFacebook instances and ChannelFacebookBroadcast instances whose
                        // IsPostAction is true. A broadcast channel without the post action is
                        // left out.
                        foreach (var facebookChannel in new ObservableCollection<IChannel>(((IEnumerable<IChannel>)result.Result).Where(f => string.Equals(f.DeliveryMethod, "Facebook", StringComparison.InvariantCulture))))
                        {
                            var channelBroadcast = facebookChannel as ChannelFacebookBroadcast;
                            //Only channels with Post action allowed.
                            var channel = facebookChannel as ChannelFacebook;
                            if ((channelBroadcast != null && channelBroadcast.IsPostAction) || channel != null)
                                Channels.Add(facebookChannel);
                        }

                        // Without a saved channel, nothing else is restored from the parameter.
                        if (_configParam?.FacebookChannel == null)
                            return;

                        // Matches by Name; assigning a match runs the SelectedChannel setter,
                        // which starts a page load when the worker reports idle.
                        if (_configParam.FacebookChannel != null)
                            SelectedChannel = Channels.Where(f => f.Name == _configParam.FacebookChannel.Name).FirstOrDefault();

                        IsUpdatedAutomatically = _configParam.IsUpdatedAutomatically;
                        SelectedSortType = _configParam.SortType;
                        IsNotLoadingPages = true;
                    }
                    else
                    {
                        // For a page result, the list returned by GetFacebookPages replaces Pages.
                        IsNotLoadingPages = true;
                        Pages = new ObservableCollection<FacebookPage>();
                        Pages = result.Result as ObservableCollection<FacebookPage>;
                        // The saved page is selected by PageId; if there is no match, SelectedPage
                        // becomes null.
                        if (_configParam?.FacebookPage != null)
                            SelectedPage = Pages.Where(p => p.PageId == _configParam.FacebookPage.PageId).FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every error goes to the UI exception handler, and when the inner exception is a
                // WebException, its outer message is also shown on the status bar.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                if (ex.InnerException is System.Net.WebException)
                {
                    UIHelper.SetErrorStatusBarText(ex.Message);
                }
            }
        }
        #endregion
    }
}
