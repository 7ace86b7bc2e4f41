/*
 * Settings object for a news reader widget. It holds the feed address, the feed's display title,
 * whether the address is one of the predefined feeds, and whether article images are shown, each
 * serialized under a short key. FeedTitle and IsUsingPredefinedFeedUrl both feed into the default
 * title, so their setters ask the base class to update it. NewsReaderWidgetControl sets both after
 * matching FeedURL against its list of predefined feeds.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Personalization;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    public sealed class NewsReaderWidget : Widget
    {
        private string _feedTitle;
        private string _feedURL;
        private bool _isUsingPredefinedFeedUrl;
        private bool _areImagesVisible;

        public NewsReaderWidget()
        {
            // The image headers look really bad in small widgets so default the size to be wide.
            this.WidgetSize = WidgetSize.Wide;
            this.FeedURL = "https://www.vendor-news.example/blog/feed";
			// FeedTitle is set before UseDefaultTitle and Title, and its setter already triggers a
			// default-title update at this point.
			this.FeedTitle = Client.Globalization.Shared.PelneRexGlobalBlog;
            this.UseDefaultTitle = true;
            this.Title = Client.Globalization.Shared.NewsReader;
            this.AreImagesVisible = false;
            this.IsEditModeSupported = true;
            this.IsNameHeaderVisible = false;
        }

        public override string SubTypeName
        {
            get
            {
                return "News Reader";
            }
        }

        [Shared.Serialization.SerializorProperty("fT")]
        public string FeedTitle
        {
            get
            {
                return this._feedTitle;
            }
            set
            {
                if (this._feedTitle == value)
                {
                    return;
                }
                this._feedTitle = value;
                this.RaisePropertyChanged("FeedTitle");
                this.UpdateDefaultTitle();
            }
        }

        [Shared.Serialization.SerializorProperty("fU")]
        public string FeedURL
        {
            get
            {
                return this._feedURL;
            }
            set
            {
                if (this._feedURL == value)
                {
                    return;
                }
                // Changing the address does not update the default title here; the control
                // refetches the feed when it sees this change.
                this._feedURL = value;
                this.RaisePropertyChanged("FeedURL");
            }
        }

        [Shared.Serialization.SerializorProperty("iUPFU")]
        public bool IsUsingPredefinedFeedUrl
        {
            get
            {
                return this._isUsingPredefinedFeedUrl;
            }
            set
            {
                if (this._isUsingPredefinedFeedUrl == value)
                {
                    return;
                }
                this._isUsingPredefinedFeedUrl = value;
                this.RaisePropertyChanged("IsUsingPredefinedFeedUrl");
                this.UpdateDefaultTitle();
            }
        }

        [Shared.Serialization.SerializorProperty("aIV")]
        public bool AreImagesVisible
        {
            get
            {
                return this._areImagesVisible;
            }
            set
            {
                if (this._areImagesVisible == value)
                {
                    return;
                }
                this._areImagesVisible = value;
                this.RaisePropertyChanged("AreImagesVisible");
            }
        }

        /// <summary>
        /// The feed's title becomes the default only when default titles are on, the address is a
        /// predefined feed and a title is known. For example, a custom address always yields the
        /// localized News Reader name, even if FeedTitle is set.
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            if (this.UseDefaultTitle && this.IsUsingPredefinedFeedUrl
                && !string.IsNullOrEmpty(this.FeedTitle))
            {
                return this.FeedTitle;
            }

            return Client.Globalization.Shared.NewsReader;
        }

        /// <summary>
        /// Copies every setting from another NewsReaderWidget and ignores a widget of any other
        /// type. IsUsingPredefinedFeedUrl is copied before FeedTitle, so the default-title update
        /// run by the FeedTitle setter sees the new flag.
        /// </summary>
        public override void ApplyConfiguration(IWidget widget)
        {
            NewsReaderWidget newsWidget = widget as NewsReaderWidget;
            if (newsWidget != null)
            {
                this.Title = newsWidget.Title;
                this.UseDefaultTitle = newsWidget.UseDefaultTitle;
                this.WidgetSize = newsWidget.WidgetSize;
                this.IsTitleVisible = newsWidget.IsTitleVisible;
                this.IsUsingPredefinedFeedUrl = newsWidget.IsUsingPredefinedFeedUrl;
                this.FeedURL = newsWidget.FeedURL;
                this.FeedTitle = newsWidget.FeedTitle;
                this.AreImagesVisible = newsWidget.AreImagesVisible;
            }
        }
    }
}
