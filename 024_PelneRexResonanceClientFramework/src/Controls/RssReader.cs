namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Xml.Linq;
    using PelneRex.Client.Exceptions;
    using PelneRex.Shared;

    /// <summary>
    /// The news reader widget's feed list: ShowFeed downloads the feed, reads it with the parser
    /// that ParserFactory picks for it (RSS, RDF or Atom) and lists its items; double-clicking an
    /// item raises ItemDoubleClicked with the FeedItem as its original source.
    /// </summary>
    public class RssReader : ListBox
    {
        private static readonly HttpClient FeedClient = new HttpClient();

        public static readonly RoutedEvent ItemDoubleClickedEvent = EventManager.RegisterRoutedEvent("ItemDoubleClicked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RssReader));

        private string? _shownFeedURL;

        public RssReader()
        {
            this.DisplayMemberPath = nameof(FeedItem.Title);
            this.MouseDoubleClick += this.RssReader_MouseDoubleClick;
        }

        public event RoutedEventHandler ItemDoubleClicked
        {
            add { this.AddHandler(ItemDoubleClickedEvent, value); }
            remove { this.RemoveHandler(ItemDoubleClickedEvent, value); }
        }

        /// <summary>Loads the feed at the URL and lists its items (an empty list when it cannot be read).</summary>
        public async void ShowFeed(string feedURL)
        {
            _shownFeedURL = feedURL;
            try
            {
                List<FeedItem>? items = null;
                if (!string.IsNullOrWhiteSpace(feedURL))
                {
                    var text = await FeedClient.GetStringAsync(feedURL);
                    var document = await Task.Run(() => XDocument.Parse(text));
                    items = ParserFactory.GetParser(document)?.Parse(document);
                }

                // A later ShowFeed wins over this one.
                if (_shownFeedURL == feedURL)
                {
                    this.ItemsSource = items ?? new List<FeedItem>();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ControlUserException.FailedToShowFeedForUrl(ex, feedURL), "UI Policy");
            }
        }

        /// <summary>Scrolls back to the first item.</summary>
        public void ScrollFeedToTop()
        {
            if (this.Items.Count > 0)
            {
                this.ScrollIntoView(this.Items[0]);
            }
        }

        private void RssReader_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.SelectedItem is FeedItem item)
            {
                this.RaiseEvent(new RoutedEventArgs(ItemDoubleClickedEvent, item));
            }
        }
    }
}
