using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Helpers;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    /// <summary>
    /// One post of a page's feed, as the feed page part shows it. Times are Unix seconds (UTC).
    /// Type is one of the PostType codes (46 for a plain status). Comments, Likes, Question,
    /// IsPostVisible, Visibility and ViewAllCommentVisibility raise change notifications, since the
    /// page part merges refreshed posts into the shown ones through them.
    /// </summary>
    [Serializable()]
    public class FacebookPost : INotifyPropertyChanged, ICloneable
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private Comment _comments;
        private long _likes;
        private ObservableCollection<QuestionOptionVotes> _question;
        private bool _isPostVisible;
        private Visibility _visibility = Visibility.Visible;
        private Visibility _viewAllCommentVisibility = Visibility.Collapsed;
        private long _updatedTime;

        [NonSerialized]
        private bool _loadingComments;
        [NonSerialized]
        private bool _updatingInfo;
        [NonSerialized]
        private DateTime _lastInfoUpdate = DateTime.UtcNow;

        public FacebookPost()
        {
            InitializeWorker();
        }

        [XmlElement("post_id")]
        public string PostId { get; set; }

        /// <summary>The page (source) whose feed holds the post.</summary>
        [XmlElement("source_id")]
        public string PageId { get; set; }

        [XmlElement("actor_id")]
        public long ActorId { get; set; }

        [XmlElement("type")]
        public int Type { get; set; }

        [XmlElement("message")]
        public string Message { get; set; }

        [XmlElement("story")]
        public string Story { get; set; }

        [XmlElement("permalink")]
        public string Permalink { get; set; }

        [XmlElement("created_time")]
        public long Created_Time { get; set; }

        [XmlElement("updated_time")]
        public long Updated_Time
        {
            get { return _updatedTime; }
            set
            {
                _updatedTime = value;
                RaisePropertyChanged(nameof(Updated_Time));
            }
        }

        [XmlElement("attachment")]
        public Attachment Attachments { get; set; }

        [XmlElement("place")]
        public Location Place { get; set; }

        [XmlElement("action_links")]
        public ObservableCollection<ActionLinks> ActionLinks { get; set; }

        [XmlElement("shares")]
        public long Shares { get; set; }

        [XmlElement("comments")]
        public Comment Comments
        {
            get { return _comments; }
            set
            {
                _comments = value;
                RaisePropertyChanged(nameof(Comments));
            }
        }

        [XmlElement("likes")]
        public long Likes
        {
            get { return _likes; }
            set
            {
                _likes = value;
                RaisePropertyChanged(nameof(Likes));
            }
        }

        /// <summary>The options of a question post (Type 900); null for other posts.</summary>
        [XmlElement("question")]
        public ObservableCollection<QuestionOptionVotes> Question
        {
            get { return _question; }
            set
            {
                _question = value;
                RaisePropertyChanged(nameof(Question));
            }
        }

        /// <summary>The author, from the profiles read with the feed; an unknown id gives an empty Profile.</summary>
        [XmlIgnore]
        public Profile ActorProfile
        {
            get { return FacebookHelper.GetProfile(ActorId) ?? new Profile(); }
        }

        [XmlIgnore]
        public DateTime Created
        {
            get { return DateTimeOffset.FromUnixTimeSeconds(Created_Time).LocalDateTime; }
        }

        /// <summary>False for a post fetched by the timer and not yet shown (counted as a new post).</summary>
        [XmlIgnore]
        public bool IsPostVisible
        {
            get { return _isPostVisible; }
            set
            {
                _isPostVisible = value;
                RaisePropertyChanged(nameof(IsPostVisible));
            }
        }

        /// <summary>Body shown or collapsed (the ShowHide command).</summary>
        [XmlIgnore]
        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                RaisePropertyChanged(nameof(Visibility));
            }
        }

        /// <summary>Visible while the post has more comments than the ones read with it.</summary>
        [XmlIgnore]
        public Visibility ViewAllCommentVisibility
        {
            get { return _viewAllCommentVisibility; }
            set
            {
                _viewAllCommentVisibility = value;
                RaisePropertyChanged(nameof(ViewAllCommentVisibility));
            }
        }

        /// <summary>True on copies kept by (and handed out of) the post cache.</summary>
        [XmlIgnore]
        public bool IsCached { get; set; }

        /// <summary>
        /// Reads comments of the post: the first n (n given) or every one (null); set by
        /// FacebookHelper when it reads the post.
        /// </summary>
        [XmlIgnore]
        public Func<FacebookPost, int?, Comment> CommentsLoader { get; set; }

        [XmlIgnore]
        public bool IsLoadingComments
        {
            get { return _loadingComments; }
            private set
            {
                _loadingComments = value;
                RaisePropertyChanged(nameof(IsLoadingComments));
            }
        }

        /// <summary>Seconds since the counts (likes, comment total) were last read.</summary>
        [XmlIgnore]
        public double ElapsedTimeSinceLastUpdate
        {
            get { return (DateTime.UtcNow - _lastInfoUpdate).TotalSeconds; }
        }

        /// <summary>
        /// Resets the runtime state a copy must not share with its original (loads in progress, the
        /// time of the last count update); the cache calls this on every copy it hands out.
        /// </summary>
        public void InitializeWorker()
        {
            _loadingComments = false;
            _updatingInfo = false;
            _lastInfoUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Refreshes likes and the comment total in the background (the page part does it when the
        /// pointer enters a post last updated 30 s or more ago); ignored while a refresh runs.
        /// </summary>
        public void UpdateAdditionalInfoAsyc(IChannel channel)
        {
            if (_updatingInfo || channel == null || string.IsNullOrWhiteSpace(PostId))
            {
                return;
            }

            _updatingInfo = true;
            _lastInfoUpdate = DateTime.UtcNow;
            RunInBackground(
                () => FacebookHelper.Create().GetPostCounts(channel, PostId),
                result =>
                {
                    var (comments, likes) = ((int, long))result;
                    Likes = likes;
                    if (Comments == null)
                    {
                        Comments = new Comment { CommentList = new ObservableCollection<CommentList>() };
                    }

                    Comments.Count = comments;
                    ViewAllCommentVisibility = comments > (Comments.CommentList?.Count ?? 0) ? Visibility.Visible : Visibility.Collapsed;
                },
                () => _updatingInfo = false);
        }

        /// <summary>Loads the first comments of the post once, unless they came with it.</summary>
        public void LoadInitialCommentsAsync()
        {
            if (Comments != null && Comments.IsInitialListLoaded)
            {
                return;
            }

            LoadComments(FacebookHelper.InitialCommentCount);
        }

        /// <summary>Loads every comment of the post (the "view previous comments" link).</summary>
        public void ViewPreviousComments()
        {
            LoadComments(null);
        }

        private void LoadComments(int? limit)
        {
            if (CommentsLoader == null || IsLoadingComments || string.IsNullOrWhiteSpace(PostId))
            {
                return;
            }

            IsLoadingComments = true;
            RunInBackground(
                () => CommentsLoader(this, limit),
                result =>
                {
                    if (result is Comment comments)
                    {
                        comments.IsInitialListLoaded = true;
                        Comments = comments;
                        ViewAllCommentVisibility = comments.Count > (comments.CommentList?.Count ?? 0) ? Visibility.Visible : Visibility.Collapsed;
                    }
                },
                () => IsLoadingComments = false);
        }

        /// <summary>Runs work on a worker thread; apply (on success) and done run on the calling (UI) thread.</summary>
        private static void RunInBackground(Func<object> work, Action<object> apply, Action done)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) => e.Result = work();
            worker.RunWorkerCompleted += (s, e) =>
            {
                try
                {
                    if (e.Error != null)
                    {
                        PelneRex.Shared.LoggerHelper.HandleException(e.Error, "Business Error");
                        return;
                    }

                    apply(e.Result);
                }
                finally
                {
                    done();
                }
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// A shallow copy with no subscribers (call InitializeWorker on it before use).
        /// </summary>
        public object Clone()
        {
            var copy = (FacebookPost)MemberwiseClone();
            copy.PropertyChanged = null;
            return copy;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
