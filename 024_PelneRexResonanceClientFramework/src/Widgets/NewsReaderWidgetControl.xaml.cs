/*
 * Shows a news reader widget. It loads the predefined feed list and refreshes on a thirty-minute
 * timer. When a NewsReaderWidget is assigned, it moves a few retired feed addresses to their
 * replacements, marks whether the address is predefined and shows the feed. Changes to FeedURL
 * trigger a new fetch, picking a feed from the combo box copies its title into the widget, and
 * double-clicking an article opens its link. NewsFeedDetail describes one entry in the feed list.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Interaction logic for NewsReaderWidgetControl.xaml
    /// </summary>
    [ResonancePlugin(
        "17319e2f-f6bb-45a5-93b9-36091a0dc967",
        TitleKey = "PelneRex.Client.Globalization.Shared.NewsReader",
        DescriptionKey = "PelneRex.Client.Globalization.Shared.ViewAnRSSFeedFromASelectedWebSite",
        IsAdministrationRequired = false,
        Icon = "/PelneRex.Client;component/images/widgets/news_reader.png",
        Type = "Widget",
        XAMLFileName = "/PelneRex.Client;component/Widgets/NewsReaderWidgetControl.xaml",
        IsDocumentDatabaseEnabled = true)]
    public partial class NewsReaderWidgetControl : WidgetControl
    {
        private List<NewsFeedDetail> _newsFeeds;

        public NewsReaderWidgetControl()
            : base()
        {
            InitializeComponent();

            // Uses SetCurrentValue so a binding or style on the interval is not replaced.
            this.SetCurrentValue(WidgetControl.AutoRefreshIntervalProperty, TimeSpan.FromMinutes(30));

            this.NewsFeeds = UserSettingsHelper.GetDefaultNewsFeeds();
        }

        private NewsReaderWidget ThisWidget
        {
            get
            {
                return (NewsReaderWidget)this.Widget;
            }
        }

        public override string DisplayName
        {
            get
            {
                return Client.Globalization.Shared.NewsReader;
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(NewsReaderWidget);
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            return new NewsReaderWidget();
        }

        /// <summary>
        /// Stamps the refresh time, rewrites one retired address to its replacement, then asks the
        /// reader to fetch and show the feed. Unlike the event handlers, this method rethrows
        /// failures as a WidgetUserException after resetting IsRefreshing, so the caller decides
        /// how to report them.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (this.ThisWidget != null)
                {
                    this.SetCurrentValue(WidgetControl.LastAutoRefreshTimeProperty, DateTime.Now);

                    if (this.ThisWidget.FeedURL == "https://blog.vendor-legacy.example/feed")
                    {
                        this.ThisWidget.FeedURL = "https://www.vendor-news.example/blog/feed";
                    }

                    this.rssReader.ShowFeed(this.ThisWidget.FeedURL);
                }
            }
            catch (Exception ex)
            {
                this.IsRefreshing = false;
                throw WidgetUserException.FailedToRefreshNewsReaderWidget(ex);
            }
        }

        public override bool CanCopyDataToClipboard
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Migrates old feed addresses, recomputes FeedTitle and IsUsingPredefinedFeedUrl from the
        /// feed list, then scrolls to the top, refreshes and asks the parent panel to update. Those
        /// last three steps run even when Widget is null.
        /// </summary>
        protected override void OnWidgetChanged()
        {
            try
            {
                if (this.ThisWidget != null)
                {
                    // Only these exact strings are migrated; this comparison is case-sensitive,
                    // unlike the lookup below.
                    if (this.ThisWidget.FeedURL == "http://blog.vendor-legacy.example/feed" || this.ThisWidget.FeedURL == "https://blog.vendor-legacy.example/feed")
                    {
                        this.ThisWidget.FeedURL = "https://www.vendor-news.example/blog/feed";
                    }
                    else if (this.ThisWidget.FeedURL == "https://feeds.feedburner.com/digitalmarketer/blog")
                    {
                        this.ThisWidget.FeedURL = "https://www.digitalmarketer.com/blog/feed/";
                    }
                    else if (this.ThisWidget.FeedURL == "https://feeds.feedburner.com/forrester")
                    {
                        this.ThisWidget.FeedURL = "https://go.forrester.com/blogs/feed";
                    }

                    // Finds the first non-custom feed whose address equals FeedURL ignoring case;
                    // a feed with a null address never matches. For example, a FeedURL differing
                    // from a predefined address only in letter case takes that feed's title and
                    // sets the flag to true. An address not in the list leaves FeedTitle as it was
                    // and sets the flag to false.
                    var feedDetail = this.NewsFeeds.Where(feedDetail => !feedDetail.IsCustomFeed && (feedDetail.FeedURL?.Equals(this.ThisWidget.FeedURL, StringComparison.InvariantCultureIgnoreCase) ?? false)).FirstOrDefault();
                    if (feedDetail != null)
                    {
                        this.ThisWidget.FeedTitle = feedDetail.Title;
                    }
                    this.ThisWidget.IsUsingPredefinedFeedUrl = feedDetail != null ? true : false;
                }
                this.rssReader.ScrollFeedToTop();
                this.Refresh();
                this.ForceParentPanelUpdate(true);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Calls the base handler first, then reacts only to changes raised by the current widget.
        /// </summary>
        protected override void OnWidgetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                if (sender == this.Widget)
                {
                    // A new address starts from the top of the list and is fetched at once instead
                    // of waiting for the timed refresh.
                    if (e.PropertyName == "FeedURL")
                    {
                        this.rssReader.ScrollFeedToTop();
                        this.Refresh();
                    }
                    this.HandleWidgetPropertyChanged(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Raises PropertyChanged only when replaced with a different list; adding to or removing
        /// from the same list does not.
        /// </summary>
        public List<NewsFeedDetail> NewsFeeds
        {
            get
            {
                return this._newsFeeds;
            }
            set
            {
                if (this._newsFeeds == value)
                {
                    return;
                }
                this._newsFeeds = value;
                this.RaisePropertyChanged("NewsFeeds");
            }
        }

        private void rssReader_ItemDoubleClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                var feedItem = e.OriginalSource as Controls.FeedItem;
                if (feedItem != null)
                {
                    if (!String.IsNullOrEmpty(feedItem.Link))
                    {
                        // Only links starting with http: or https:, matched case-sensitively, are
                        // opened; any other non-empty link is ignored without a message.
                        if (feedItem.Link.StartsWith("http:") || feedItem.Link.StartsWith("https:"))
                        {
                            // UseShellExecute must be true to open a URL with the system's default
                            // handler on .NET Core and later, where it defaults to false.
                            var ps = new ProcessStartInfo(feedItem.Link)
                            {
                                UseShellExecute = true
                            };
                            System.Diagnostics.Process.Start(ps);
                        }
                    }
                    else
                    {
                        throw WidgetUserException.SelectedArticleDoesntHaveLinkToNavigateTo();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void newsFeedComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Acts only when exactly one feed was selected; copying the title through the
                // FeedTitle setter also updates the default title.
                if (this.ThisWidget != null && e.AddedItems != null && e.AddedItems.Count == 1)
                {
                    var selectedNewsDetail = e.AddedItems[0] as NewsFeedDetail;
                    if (selectedNewsDetail != null)
                    {
                        this.ThisWidget.FeedTitle = selectedNewsDetail.Title;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }


    /// <summary>
    /// Describes one entry in the feed list. The constructor always sets IsCustomFeed to false, and
    /// OnWidgetChanged skips entries where it is true, so an entry counts as custom only if the
    /// property is set afterwards.
    /// </summary>
    public class NewsFeedDetail
    {
        public string Title
        {
            get;
            set;
        }

        public string FeedURL
        {
            get;
            set;
        }

        public bool SupportsImages
        {
            get;
            set;
        }

        public bool IsCustomFeed
        {
            get;
            set;
        }

        public NewsFeedDetail(string title, string feedURL, bool supportsImages)
        {
            this.Title = title;
            this.FeedURL = feedURL;
            this.SupportsImages = supportsImages;
            this.IsCustomFeed = false;
        }
    }
}
