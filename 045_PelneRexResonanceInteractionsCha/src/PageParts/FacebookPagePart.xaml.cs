/*
 * Shows the posts of a configured Facebook page inside a WPF page part, fetches them on a
 * background thread and merges them into a bound collection. OnConfigurationChanged reads the
 * saved settings, marks the part as configured and starts a ForceRefresh run on
 * _facebookPostBackgroundWorker. That worker's DoWork picks a fetch method by PostUpdateType and
 * wraps its result in FacebookPostResults. The completion handler then runs on the UI thread and
 * either replaces the list, appends older posts or merges new ones. A 60-second timer drives
 * FromTimer runs; it is stopped while a run is pending and started again when the run completes,
 * if automatic updates are on.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.Interactions.Channels;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts
{
    using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Helpers;
    [ResonancePlugin(
        "DDDB5BBB-E17C-46E2-B34E-564A285D8414",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.Facebook",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.FacebookDashboardPart",
        Type = "PagePart",
        XAMLFileName = "/PelneRex.Client;component/PageParts/FacebookPagePart.xaml")]
    public partial class FacebookPagePart : PagePart
    {
        #region Fields

        /// <summary>
        /// Tick starts a FromTimer fetch and stops this timer; the fetch's completion handler
        /// starts it again when IsUpdatedAutomatically is true, so ticks do not pile up behind a
        /// slow fetch.
        /// </summary>
        private readonly DispatcherTimer _waitTimer;
        /// <summary>
        /// Runs every fetch (force refresh, load more, timer). Every caller checks IsBusy first,
        /// because RunWorkerAsync throws InvalidOperationException while a run is in progress.
        /// </summary>
        private readonly BackgroundWorker _facebookPostBackgroundWorker;
        /// <summary>
        /// Restarted from its own completion handler, so one run adds one post and then schedules
        /// the next one.
        /// </summary>
        private readonly BackgroundWorker _facebookAddPostBackgroundWorker;
        private IChannel _selectedChannel;
        private PostSortType _selectedSortType;
        private ViewModels.FacebookPage _selectedPage;
        /// <summary>
        /// When true, the Loaded handler and each fetch completion start _waitTimer.
        /// </summary>
        private bool _isUpdatedAutomatically;
        private bool _isBusy;
        private bool _isConfigured;
        private Visibility _newPostVisibility;
        /// <summary>
        /// Number of posts in FacebookPosts whose IsPostVisible is false; ApplyNewPosts recomputes
        /// it and AddItem resets it.
        /// </summary>
        private int _newPostCount;
        private ObservableCollection<FacebookPost> _facebookPosts;

        public static RoutedCommand RefreshItems = new RoutedCommand("RefreshItems", typeof(FacebookPagePart));
        /// <summary>
        /// CommandBinding_Executed tells commands apart by reference equality with these static
        /// instances, so a binding must raise these same objects.
        /// </summary>
        public readonly static RoutedCommand ShowHide = new RoutedCommand("ShowHide", typeof(FacebookPagePart)); 
        public readonly static RoutedCommand OpenPost = new RoutedCommand("OpenPost", typeof(FacebookPagePart));
        public readonly static RoutedCommand OpenShare = new RoutedCommand("OpenShare", typeof(FacebookPagePart));
        public readonly static RoutedCommand OpenLink = new RoutedCommand("OpenLink", typeof(FacebookPagePart));
        public readonly static RoutedCommand OpenQuestionVoters = new RoutedCommand("OpenQuestionVoters", typeof(FacebookPagePart));
        public readonly static RoutedCommand AddItem = new RoutedCommand("AddItem", typeof(FacebookPagePart));
        public readonly static RoutedCommand LoadMore = new RoutedCommand("LoadMore", typeof(FacebookPagePart));
        public readonly static RoutedCommand ViewPreviousComments = new RoutedCommand("ViewPreviousComments", typeof(FacebookPagePart));

        #endregion
        #region Constructors

        public FacebookPagePart()
        {
            this.InitializeComponent();

            // Loaded can fire again when the part is re-added to the visual tree, which restarts
            // the timer if automatic updates are on.
            this.Loaded += FacebookPagePart_Loaded;

            // At ApplicationIdle priority, the tick is dispatched only after pending
            // higher-priority dispatcher work, so a refresh does not compete with input or
            // rendering.
            this._waitTimer = new DispatcherTimer(DispatcherPriority.ApplicationIdle) { Interval = TimeSpan.FromSeconds(60) };

            this._waitTimer.Tick += new EventHandler(this.waitTimer_Tick);

            this._facebookPostBackgroundWorker             = new BackgroundWorker { WorkerSupportsCancellation = true };
            this._facebookPostBackgroundWorker.DoWork     += new DoWorkEventHandler(this.facebookPostBackgroundWorker_DoWork);
            this._facebookPostBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.facebookPostBackgroundWorker_RunWorkerCompleted);

            this._facebookAddPostBackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            this._facebookAddPostBackgroundWorker.DoWork += new DoWorkEventHandler(this.facebookAddPostBackgroundWorker_DoWork);
            this._facebookAddPostBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.facebookAddPostBackgroundWorker_RunWorkerCompleted);
        }

        #endregion

        /// <summary>
        /// OnPageHostLoaded fills this from PageHost only when nothing has assigned it yet.
        /// </summary>
        internal ClientSession CurrentSession { get; set; }

        #region Public Properties

        public IChannel SelectedChannel
        {
            get { return this._selectedChannel; }
            set
            {
                // Assigning the same reference again raises no PropertyChanged; the flag
                // properties below raise it on every assignment, even when the value is unchanged.
                if (this._selectedChannel == value)
                    return;

                this._selectedChannel = value;

                this.RaisePropertyChanged("SelectedChannel");
            }
        }

        internal PostSortType SelectedSortType
        {
            get { return this._selectedSortType; }
            set
            {
                this._selectedSortType = value;

                this.RaisePropertyChanged("SelectedSortType");
            }
        }

        public ViewModels.FacebookPage SelectedPage
        {
            get { return this._selectedPage; }
            set
            {
                if (this._selectedPage == value)
                    return;

                this._selectedPage = value;

                this.RaisePropertyChanged("SelectedPage");
            }
        }
        

        public bool IsUpdatedAutomatically
        {
            get { return this._isUpdatedAutomatically; }
            set
            {
                this._isUpdatedAutomatically = value;

                this.RaisePropertyChanged("IsUpdatedAutomatically");
            }
        }

        public bool IsBusy
        {
            get { return this._isBusy; }
            set
            {
                this._isBusy = value;

                this.RaisePropertyChanged("IsBusy");
            }
        }

        public bool IsConfigured
        {
            get { return this._isConfigured; }
            set
            {
                this._isConfigured = value;

                this.RaisePropertyChanged("IsConfigured");
            }
        }
        public Visibility NewPostVisibility
        {
            get { return this._newPostVisibility; }
            set
            {
                this._newPostVisibility = value;

                this.RaisePropertyChanged("NewPostVisibility");
            }
        }

        public int NewPostCount
        {
            get { return this._newPostCount; }
            set
            {
                this._newPostCount = value;

                this.RaisePropertyChanged("NewPostCount");
            }
        }
        public ObservableCollection<FacebookPost> FacebookPosts
        {
            get { return this._facebookPosts; }
            set
            {
                if (this._facebookPosts == value)
                    return;

                // ShowPostsAsync swaps in a new collection instance, so bindings rely on this
                // notification to switch to the new list.
                this._facebookPosts = value;

                this.RaisePropertyChanged("FacebookPosts");
            }
        }

        #endregion

        #region BackgroundWorker

        /// <summary>
        /// Runs on a thread-pool thread and reads IsConfigured, SelectedChannel, SelectedPage and
        /// FacebookPosts from there. Exceptions are stored in e.Result instead of being thrown, so
        /// the completion handler finds them in Result rather than in e.Error.
        /// </summary>
        private void facebookPostBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Unboxing cast: the argument must be a boxed PostUpdateType, otherwise
                // InvalidCastException lands in e.Result through the catch below.
                var sourceType = (PostUpdateType)e.Argument;

                // An unconfigured part leaves Result null; the completion handler then returns
                // early, but its finally block still restarts the timer.
                if (!this.IsConfigured)
                    return;

                // There is no default case, so any other PostUpdateType value also leaves Result
                // null.
                switch (sourceType)
                {
                    case PostUpdateType.FromTimer:
                        e.Result = new FacebookPostResults(this.GetPostUsingTimerAsync(), sourceType);
                        break;
                    case PostUpdateType.LoadMore:
                        e.Result = new FacebookPostResults(this.GetPostUsingLoadMoreAsync(), sourceType);
                        break;
                    case PostUpdateType.ForceRefresh:
                        e.Result = new FacebookPostResults(this.GetPostUsingForceRefreshAsync(), sourceType);
                        break;
                }
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        protected override void OnPageHostLoaded()
        {
            if (this.CurrentSession == null)
            {
                this.CurrentSession = this.PageHost.CurrentSession;
            }
            // Hides the new-posts banner until a timer merge finds hidden posts.
            this.NewPostVisibility = Visibility.Collapsed;
        }

        protected override void OnConfigurationChanged()
        {
            // The as-cast turns a stored value of any other type into null, which is handled like
            // a missing setting.
            var facebookConfigParam = this.Configuration.GetSerializorValueOrNull("FacebookConfigParam") as FacebookConfigParam;

            // Resets to the unconfigured look first, so every return below leaves the message
            // visible unless a page is found.
            this.IsConfigured = false;
            this.InsightsControl.Visibility = Visibility.Collapsed;
            this.MessageTextBlock.Visibility = Visibility.Visible;

            // With no saved settings, the previous SelectedChannel, SelectedPage and sort values
            // stay as they were.
            if (facebookConfigParam == null)
                return;
            this.SelectedChannel = facebookConfigParam.FacebookChannel;
            this.SelectedSortType = facebookConfigParam.SortType;
            this.IsUpdatedAutomatically = facebookConfigParam.IsUpdatedAutomatically;
            this.SelectedPage = facebookConfigParam.FacebookPage;
            // A channel without a page shows the "no posts source" text; a null channel keeps
            // whatever text the message block already had.
            if (facebookConfigParam.FacebookChannel != null)
            {
                if (facebookConfigParam.FacebookPage == null)
                {
                    this.IsConfigured = false;
                    this.MessageTextBlock.Text = PelneRex.Plugins.Globalization.Shared.NoPostsSourceHasBeenConfigured;
                }
                else
                {
                    this.IsConfigured = true;
                    this.MessageTextBlock.Visibility = Visibility.Collapsed;

                    // When a fetch is already running, no new ForceRefresh starts here; later runs
                    // read the updated Selected* properties.
                    if (!this._facebookPostBackgroundWorker.IsBusy && this.SelectedChannel != null)
                    {
                        this.IsBusy = true;
                        this._facebookPostBackgroundWorker.RunWorkerAsync(PostUpdateType.ForceRefresh);
                    }
                }
            }
            else
            {
                this.IsConfigured = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread, which created the worker, so it can touch controls and the bound
        /// collection. Any exception raised here, including from RethrowWebException, goes to
        /// ShowAndLogError.
        /// </summary>
        private void facebookPostBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.IsBusy = false;
                // The early return still passes through finally, which restarts the timer.
                if (e.Result == null)
                    return;

                if (e.Result is Exception || e.Result is System.Net.WebException)
                {
                    FacebookHelper.RethrowWebException(e.Result as Exception);
                }

                if (!(e.Result is FacebookPostResults))
                    return;

                var results = (FacebookPostResults)e.Result;
                // ForceRefresh returns an object[2]: slot 0 holds the posts and slot 1 holds
                // insights, which is null for the "me()" page or for an unmatched channel type.
                if (results.FromSourceType == PostUpdateType.ForceRefresh)
                {
                    if (!(results.Result is object[]))
                        return;

                    var jointResults = (object[])results.Result;

                    var posts = jointResults[0] as ObservableCollection<FacebookPost>;
                    if (posts != null)
                    {
                        foreach (var facebookPost in posts)
                        {
                            // Posts from a full refresh are shown at once and are not counted as
                            // new.
                            facebookPost.IsPostVisible = true;
                        }

                        // Replaces FacebookPosts and adds the posts one by one; the counter reset
                        // below assumes the old hidden posts are gone with the old list.
                        this.ShowPostsAsync(posts);
                        this.NewPostCount = 0;
                        this.NewPostVisibility = System.Windows.Visibility.Collapsed;
                    }

                    var insights = jointResults[1] as FacebookInsights;
                    if (insights != null)
                    {
                        // When insights are null the control is left as it was, since only
                        // OnConfigurationChanged hides it.
                        this.InsightsControl.Content = insights;
                        this.InsightsControl.Visibility = Visibility.Visible;
                    }
                }
                else if (results.FromSourceType == PostUpdateType.LoadMore)
                {
                    // A failed or empty load-more returns here without touching the list.
                    if (!(results.Result is ObservableCollection<FacebookPost>))
                        return;

                    var posts = (ObservableCollection<FacebookPost>)results.Result;
                    foreach (var post in posts)
                    {
                        post.IsPostVisible = true;
                        // Inserting at Count - 1 keeps the current last item at the end. For
                        // example, with 5 items and 3 loaded posts, the posts go to indexes 4, 5
                        // and 6 and the old last item moves to index 7. GetPostUsingLoadMoreAsync
                        // returns nothing for an empty list, so the index never becomes -1.
                        this.FacebookPosts.Insert(this.FacebookPosts.Count - 1, post);
                    }
                    // Restores the overlay text that the LoadMore command cleared before starting
                    // the run.
                    this.CampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.LoadingPosts;
                }
                else if (results.FromSourceType == PostUpdateType.FromTimer)
                {
                    // A null result from the as-cast is ignored inside ApplyNewPosts.
                    this.ApplyNewPosts(results.Result as ObservableCollection<FacebookPost>);
                }

                if (this.IsUpdatedAutomatically)
                    this._waitTimer.Start();
              
            }
            catch (Exception ex)
            {
                // Because finally runs after this catch, a timer stopped inside ShowAndLogError is
                // started again when IsUpdatedAutomatically is true.
                ShowAndLogError(ex);
            }
           
            finally
            {
                if (this.IsUpdatedAutomatically)
                    this._waitTimer.Start();
            }
        }
        #endregion
        #region Facebook Add Post BackgroundWorker

        /// <summary>
        /// State passed between runs of the add-post worker: the source list and the index of the
        /// post added last, starting at -1.
        /// </summary>
        private class AddPostArgs
        {
            public ObservableCollection<FacebookPost> Posts { get; set; }

            public int Index { get; set; }
        }

        /// <summary>
        /// Nothing touches the UI here. The worker only advances the index and waits 100 ms, so the
        /// completion handler adds each post about 100 ms after the previous one.
        /// </summary>
        private void facebookAddPostBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = e.Argument as AddPostArgs;
            if (arguments != null)
            {
                arguments.Index += 1;
                Thread.Sleep(100);
                e.Result = arguments;
            }
        }

        private void facebookAddPostBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try 
            {
                var result = e.Result as AddPostArgs;

                // Ends the chain. With 3 posts the index goes -1→0, 0→1, 1→2, and adds posts 0, 1
                // and 2; the next run gives 3, which is at least Count, so no further run starts.
                if (result == null || result.Index >= result.Posts.Count)
                    return;

                if (result != null) 
                {
                    this.FacebookPosts.Add(result.Posts[result.Index]);

                    // Restarting inside RunWorkerCompleted works because the worker already
                    // reports not busy when this handler runs.
                    this._facebookAddPostBackgroundWorker.RunWorkerAsync(result);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
        #endregion

        /// <summary>
        /// Merges timer-fetched posts into FacebookPosts by PostId. Posts already in the list are
        /// updated in place and unknown ones are inserted at the top. The banner count is then
        /// rebuilt from the posts that are still hidden. Errors are logged and rethrown to the
        /// completion handler.
        /// </summary>
        private void ApplyNewPosts(ObservableCollection<FacebookPost> newPosts)
        {
            try
            {
                if (newPosts == null || newPosts.Count == 0)
                    return;

                // Ascending order by the sort's time field, combined with inserting at index 0,
                // puts the newest post on top. For example, with times t1 < t2, t1 is inserted
                // first and t2 then lands above it.
                newPosts = _selectedSortType == PostSortType.MostRecent ? new ObservableCollection<FacebookPost>(from p in newPosts orderby p.Updated_Time select p) : new ObservableCollection<FacebookPost>(from p in newPosts orderby p.Created_Time select p);

                foreach (var post in newPosts)
                {
                    // Only the first list entry with a matching PostId is updated.
                    var existingPost = FacebookPosts.FirstOrDefault(p => p.PostId == post.PostId);
                    if (_selectedSortType == PostSortType.MostRecent)
                    {
                        if (existingPost != null)
                        {
                            // In MostRecent mode, an existing post moves to the top only when its
                            // comment count changed, not on every like or edit.
                            var movePostPosition = post.Comments.Count != existingPost.Comments.Count;

                            existingPost.Comments = post.Comments;
                            existingPost.Likes = post.Likes;
                            existingPost.Question = post.Question;
                            existingPost.ViewAllCommentVisibility = post.ViewAllCommentVisibility;
                            existingPost.Updated_Time = post.Updated_Time;

                            if (movePostPosition)
                            {
                                this.FacebookPosts.Remove(existingPost);
                                this.FacebookPosts.Insert(0, existingPost);
                            }
                        }
                        else
                        {
                            // New posts keep the IsPostVisible value the helper gave them, so
                            // posts arriving hidden are counted in NewPostCount below.
                            this.FacebookPosts.Insert(0, post);
                        }
                    }
                    else
                    {
                        if (existingPost != null)
                        {
                            existingPost.Comments = post.Comments;
                            existingPost.Likes = post.Likes;
                            existingPost.Question = post.Question;
                            existingPost.Updated_Time = post.Updated_Time;
                            existingPost.ViewAllCommentVisibility = post.ViewAllCommentVisibility;

                        }
                        else
                        {
                            this.FacebookPosts.Insert(0, post);
                        }
                    }

                }

                // A count of zero collapses the banner but leaves the button content unchanged;
                // the two branches below pick the singular or plural text.
                this.NewPostCount = this.FacebookPosts.Count(p => !p.IsPostVisible);
                this.NewPostVisibility = this.NewPostCount > 0 ? Visibility.Visible : Visibility.Collapsed;
                if (this.NewPostCount == 1)
                {
                    this.NewFeedsButton.Content = string.Format("{0} {1}", this.NewPostCount, PelneRex.Plugins.Globalization.Shared.NewPost);
                }
                if (this.NewPostCount > 1)
                {
                    this.NewFeedsButton.Content = string.Format("{0} {1}", this.NewPostCount, PelneRex.Plugins.Globalization.Shared.NewPosts);
                }
            }
            catch (Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs on the worker thread. The first call takes the top post's Updated_Time as its time
        /// argument. The second call passes the PostIds already loaded, and its results are
        /// appended, so ApplyNewPosts can update posts that already exist. A null list returns an
        /// empty collection and skips both calls.
        /// </summary>
        private ObservableCollection<FacebookPost> GetPostUsingTimerAsync()
        {
            try
            {
                var newPosts = new ObservableCollection<FacebookPost>();
                var postIds = new List<string>();

                if (this.FacebookPosts == null)
                {
                    return newPosts;
                }

                foreach (FacebookPost post in this.FacebookPosts)
                {
                    // Entries with a blank PostId are left out of the id list.
                    if (!string.IsNullOrWhiteSpace(post.PostId))
                    {
                        postIds.Add(post.PostId);
                    }
                }

                // The top entry is the one ApplyNewPosts places first; an empty list skips the
                // time-based call but still makes the id-based call with no ids.
                var lastPost = this.FacebookPosts.FirstOrDefault();
                var helper = FacebookHelper.Create();


                if (lastPost != null)
                {
                    newPosts = helper.GetMoreFacebookPost(this.SelectedChannel, this.SelectedPage, lastPost.Updated_Time, true, false);
                }

                var posts = helper.GetFacebookPosts(this.SelectedChannel, this.SelectedPage.PageId, postIds, true);
                if (posts.Any())
                {
                    foreach (var post in posts)
                        newPosts.Add(post);
                }
                return newPosts;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches the first page of posts and, except for the "me()" page, its insights, packed as
        /// [posts, insights]. If the channel matches neither type checked below, both slots stay
        /// null and the completion handler changes nothing.
        /// </summary>
        private object[] GetPostUsingForceRefreshAsync()
        {
            try
            {
                bool sortPostByCreatedTime = true;
                var helper = FacebookHelper.Create();

                // The flag is false only for MostRecent; every other sort type orders by creation
                // time.
                if (this._selectedSortType == PostSortType.MostRecent)
                    sortPostByCreatedTime = false;

                var results = new object[2];
                var facebookChannel = this.SelectedChannel as ChannelFacebook;
                if (facebookChannel != null)
                {
                    results[0] = helper.GetFacebookPosts(facebookChannel, this.SelectedPage, sortPostByCreatedTime);
                    // For "me()" no insights are requested, so slot 1 stays null.
                    if (this.SelectedPage.PageId != "me()")
                        results[1] = helper.FacebookInsights(facebookChannel, this.SelectedPage);
                }

                var facebookBroadcastChannel = this.SelectedChannel as ChannelFacebookBroadcast;
                if (facebookBroadcastChannel != null)
                {
                    results[0] = helper.GetFacebookPosts(facebookBroadcastChannel, this.SelectedPage, sortPostByCreatedTime);
                    if (this.SelectedPage.PageId != "me()")
                        results[1] = helper.FacebookInsights(facebookBroadcastChannel, this.SelectedPage);
                }
                return results;
            }
            catch (Exception e)
            {

                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches older posts after the last loaded entry that has a PostId, using the time field
        /// that matches the current sort. Last() throws InvalidOperationException when no entry has
        /// an id; like other errors it is logged, rethrown and then delivered through e.Result.
        /// </summary>
        private ObservableCollection<FacebookPost> GetPostUsingLoadMoreAsync()
        {
            try
            {
                var newPosts = new ObservableCollection<FacebookPost>();

                // An empty list returns no posts, which also keeps the Count - 1 insert in the
                // completion handler from running.
                if (!this.FacebookPosts.Any())
                {
                    return newPosts;
                }

                var sortPostByCreatedTime = this._selectedSortType != PostSortType.MostRecent;
                var lastPost = this.FacebookPosts.Where(rec => !string.IsNullOrWhiteSpace(rec.PostId)).Last();

                newPosts = FacebookHelper.Create().GetMoreFacebookPost(this.SelectedChannel, this.SelectedPage, sortPostByCreatedTime ? lastPost.Created_Time : lastPost.Updated_Time, false, sortPostByCreatedTime);

                return newPosts;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A tick is skipped while a fetch is running or the control is not loaded; in that case
        /// the timer stays running and tries again on the next interval.
        /// </summary>
        private void waitTimer_Tick(object sender, EventArgs e)
        {
            if (this._facebookPostBackgroundWorker.IsBusy || !this.IsLoaded)
                return;

            this._facebookPostBackgroundWorker.RunWorkerAsync(PostUpdateType.FromTimer);
            // Stopping after starting the run means no further ticks arrive until the completion
            // handler restarts the timer.
            this._waitTimer.Stop();
        }

        // To stop timer when page part has been removed;
        private void thisPagePart_Unloaded(object sender, RoutedEventArgs e)
        {
            this._waitTimer.Stop();
        }

        private void FacebookPagePart_Loaded(object sender, RoutedEventArgs e)
        {
            // Uses the field directly, so re-adding the part restarts updates without raising
            // PropertyChanged.
            if (this._isUpdatedAutomatically)
                this._waitTimer.Start();
        }

        /// <summary>
        /// The hovered element's Tag must hold the post's PostId string. Single throws
        /// InvalidOperationException when no post or more than one post has that id. Extra info is
        /// refreshed only once ElapsedTimeSinceLastUpdate reaches 30, while initial comments are
        /// requested on every hover.
        /// </summary>
        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            var grid = (FrameworkElement)sender;
            var post = FacebookPosts.Where(rec => rec.PostId == (string) grid.Tag).Single();

            if (post.ElapsedTimeSinceLastUpdate >= 30)
                post.UpdateAdditionalInfoAsyc(this.SelectedChannel);

            post.LoadInitialCommentsAsync();
        }

        #region Load Post

        /// <summary>
        /// Ignored while a fetch is running or no channel is set.
        /// </summary>
        private void RefreshPagePart()
        {
            if (this._facebookPostBackgroundWorker.IsBusy || this.SelectedChannel == null)
                return;

            this.IsBusy = true;
            this._facebookPostBackgroundWorker.RunWorkerAsync(PostUpdateType.ForceRefresh);
            // The timer stays stopped until the ForceRefresh completes and the completion handler
            // starts it again.
            this._waitTimer.Stop();
        }

        /// <summary>
        /// Shows errors and clears IsBusy so the busy indicator does not stay on after a failed
        /// run.
        /// </summary>
        private void ShowAndLogError(Exception ex)
        {
            this.IsBusy = false;
            // Only an exception whose inner exception is a WebException gets a failure message on
            // the overlay and a stopped timer; every other exception goes only to the UI exception
            // handler.
            if (ex.InnerException is System.Net.WebException)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                var messagesArray = ex.Message.Split(' ');
                var messageStringBuilder = new StringBuilder(128);
                // Messages of five words or fewer are shown unchanged. Longer ones are wrapped
                // with a line break after the 8th word and then after every 7th word: the counter
                // runs from 1 to 8, is reset to 1 and immediately raised to 2. A 16-word message
                // therefore breaks after words 8 and 15.
                if (messagesArray.Length > 5)
                {

                    int counter = 1;
                    foreach (var message in messagesArray)
                    {
                        if (counter == 8)
                        {
                            messageStringBuilder.AppendLine(message + ' ');
                            counter = 1;
                        }
                        else
                            messageStringBuilder.Append(message + ' ');

                        counter += 1;
                    }
                }
                else
                    messageStringBuilder.Append(ex.Message);

                this.CampaignWaitOverlay.ShowFailureMessage(messageStringBuilder.ToString());
                this._waitTimer.Stop();
            }
            else
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Show posts one by one
        /// </summary>
        private void ShowPostsAsync(ObservableCollection<FacebookPost> posts)
        {
            {
                // While a previous chain is still adding posts, this call does nothing, so the
                // posts passed in are dropped and the current list stays.
                if (!this._facebookAddPostBackgroundWorker.IsBusy)
                {
                    // A fresh collection is bound before any post is added, so the view starts
                    // empty and fills in as the chain runs.
                    this.FacebookPosts = new ObservableCollection<FacebookPost>();

                    // Index starts at -1 because each DoWork raises it before the completion
                    // handler reads Posts[Index].
                    var arguments = new AddPostArgs() { Posts = posts, Index = -1 };
                    this._facebookAddPostBackgroundWorker.RunWorkerAsync(arguments);
                }

            }
        }
        #endregion

        #region Commands

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Every command bound to this handler is always enabled.
            e.CanExecute = true;
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Refresh is matched against ResonanceCommands.RefreshItems; all other commands are
            // matched against this class's static commands.
            if (e.Command == ResonanceCommands.RefreshItems)
                this.RefreshPagePart();
            else if (e.Command == FacebookPagePart.ShowHide)
            {
                // Toggles the post's Visibility, which is separate from the IsPostVisible flag
                // used for new-post counting; Single throws when the id matches no post or several
                // posts.
                var post = this.FacebookPosts.Where(rec => rec.PostId == (string) e.Parameter).Single();
                post.Visibility = post.Visibility == Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (e.Command == FacebookPagePart.OpenPost)
            {
                FacebookHelper.OpenUrl(e.Parameter.ToString());
            }
            else if (e.Command == FacebookPagePart.OpenShare)
            {
                // The parameter is split on '_' and the second part is used as the share id, so
                // "123_456" opens the share view for 456; a parameter without '_' throws
                // IndexOutOfRangeException.
                string[] pids = e.Parameter.ToString().Split('_');
                FacebookHelper.OpenUrl(@"https://www.facebook.com/shares/view?id=" + pids[1]);
            }
            else if (e.Command == FacebookPagePart.OpenQuestionVoters)
            {
                var optionId = e.Parameter.ToString();
                FacebookHelper.OpenUrl(@"https://www.facebook.com/browse/option_voters/?option_id=" + optionId);
            }
            else if (e.Command == FacebookPagePart.OpenLink)
            {
                FacebookHelper.OpenUrl(e.Parameter.ToString());
            }
            else if (e.Command == FacebookPagePart.AddItem)
            {
                if (this.FacebookPosts == null)
                    return;

                // Reveals every post held back as new and clears the banner.
                foreach (var post in this.FacebookPosts.Where(p => !p.IsPostVisible))
                {
                    post.IsPostVisible = true;
                }
                this.NewPostCount = 0;
                this.NewPostVisibility = Visibility.Collapsed;
            }
            else if (e.Command == FacebookPagePart.LoadMore)
            {
                if ( this._facebookPostBackgroundWorker.IsBusy || this.SelectedChannel == null )
                    return;

                this.IsBusy = true;
                // Cleared for the duration of the load; the completion handler sets it back to the
                // loading text.
                this.CampaignWaitOverlay.Text = string.Empty;
                this._facebookPostBackgroundWorker.RunWorkerAsync(PostUpdateType.LoadMore);
            }
            else if(e.Command == FacebookPagePart.ViewPreviousComments)
            {
               // Uses the same PostId lookup as ShowHide, with the same Single rules.
               var post = this.FacebookPosts.Where(rec => rec.PostId == (string) e.Parameter).Single();
                post.ViewPreviousComments();
            }
        }

        #endregion
    }
}
