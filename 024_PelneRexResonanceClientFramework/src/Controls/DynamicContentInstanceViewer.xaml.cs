/*
 * One Initialise overload chooses the content source. The channel-execution overload sets
 * _channelExecutionID and the search filters, and every call then uses the as-executed service
 * methods. The other overloads set file, template and content IDs for design-time content.
 * StartSearch fetches a page of combinations and selects the first, and that selection raises
 * SelectionChanged, which calls ShowInstance to fetch and render that combination. The paging
 * buttons call StartSearch with the adjacent page, and the page count held in _numberOfPages
 * bounds both buttons.
 */
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Lists, a page at a time, the combinations of dynamic content (one per set of attribute
    /// values) of either a channel execution as it ran or a piece of content being designed (an
    /// offer's content with its template, or a web page), and shows the content rendered for the
    /// selected combination: as HTML, or as text (in a phone mockup for mobile content).
    /// </summary>
    public partial class DynamicContentInstanceViewer : UserControl
    {
        /// <summary>
        /// Stored by every overload but not read by the code shown.
        /// </summary>
        private ClientSession _session;
        private bool _usePhoneMockup;
        /// <summary>
        /// Having a value is what switches every later call to the as-executed service methods.
        /// </summary>
        private int? _channelExecutionID;
        private Guid _fileID;
        private Guid? _templateID;
        private Guid _contentID;
        /// <summary>
        /// Null unless the channel-execution overload set it, and passed unchanged to every page
        /// request.
        /// </summary>
        private DynamicContentInstance _filterInstance;
        private int _pageNumber = 1;
        /// <summary>
        /// Written by StartSearch through its out parameter; zero until the first search.
        /// </summary>
        private int _numberOfPages;

        public DynamicContentInstanceViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every other overload calls this first; used alone, it leaves no content source.
        /// </summary>
        public void Initialise(ClientSession session, bool usePhoneMockup)
        {
            _session = session;
            _usePhoneMockup = usePhoneMockup;
        }

        /// <summary>The combinations a channel execution produced, filtered as the server says that execution needs.</summary>
        public void Initialise(ClientSession session, int channelExecutionID, bool usePhoneMockup)
        {
            Initialise(session, usePhoneMockup);
            _channelExecutionID = channelExecutionID;
            // Fetched once here and reused for every page.
            _filterInstance = DigitalContentService.GetDynamicContentSearchFilters_AsExecuted(channelExecutionID);
        }

        public void Initialise(ClientSession session, WebPage webPage)
        {
            Initialise(session, false);
            // The VersionControlID is used when set, else the page's own ID; there is no template,
            // and the phone mockup is off, so content renders as HTML.
            _fileID = webPage.VersionControlID ?? webPage.ID;
            _contentID = webPage.HTMLBody.ID;
        }

        public void Initialise(ClientSession session, Offer offer, Guid templateID, ITextContent content, bool usePhoneMockup)
        {
            Initialise(session, usePhoneMockup);
            // As with web pages, the VersionControlID is preferred over the offer's own ID.
            _fileID = offer.VersionControlID ?? offer.ID;
            _templateID = templateID;
            _contentID = content.ID;
        }

        /// <summary>Fetches one page (from 1) of combinations and shows the first.</summary>
        public void StartSearch(int pageNumber)
        {
            int numberOfPermutations;
            // The page count is written straight into the field that later limits the Next button.
            var instances = _channelExecutionID.HasValue
                ? DigitalContentService.GetDynamicContentCombinations_AsExecuted(_channelExecutionID.Value, _filterInstance, pageNumber, out numberOfPermutations, out _numberOfPages)
                : DigitalContentService.GetDynamicContentCombinations(_fileID, _templateID, _contentID, _filterInstance, pageNumber, out numberOfPermutations, out _numberOfPages);

            _pageNumber = pageNumber;
            // For example, page 2 of 5 with 93 combinations reads "Page 2 of 5 (93 combinations)";
            // with no pages the current page shows as 0.
            this.PageTextBlock.Text = String.Format("Page {0} of {1} ({2} combinations)", _numberOfPages == 0 ? 0 : pageNumber, _numberOfPages, numberOfPermutations);
            // On page 1 of 1 both buttons are disabled.
            this.PreviousPageButton.IsEnabled = pageNumber > 1;
            this.NextPageButton.IsEnabled = pageNumber < _numberOfPages;
            this.InstancesListBox.ItemsSource = instances;
            // A null or empty page leaves nothing selected, so ShowInstance is not called for it.
            if (instances != null && instances.Count > 0)
            {
                // Selecting the first item raises SelectionChanged, which renders it.
                this.InstancesListBox.SelectedIndex = 0;
            }
        }

        private void ShowInstance(DynamicContentInstance instance)
        {
            bool isHTML;
            string content;
            // When showing an execution, the server reports whether the content is HTML; for
            // design content it counts as HTML unless the phone mockup is on.
            if (_channelExecutionID.HasValue)
            {
                content = DigitalContentService.GetDynamicInstanceContent_AsExecuted(_channelExecutionID.Value, instance, out isHTML);
            }
            else
            {
                content = DigitalContentService.GetDynamicInstanceContent(_fileID, _templateID, _contentID, instance);
                isHTML = !_usePhoneMockup;
            }

            // Exactly one view is visible: HTML uses the browser, text with the mockup flag uses
            // the phone, and other text uses the text box.
            this.ContentBrowser.Visibility = isHTML ? Visibility.Visible : Visibility.Collapsed;
            this.ContentPhoneMockup.Visibility = !isHTML && _usePhoneMockup ? Visibility.Visible : Visibility.Collapsed;
            this.ContentTextBox.Visibility = !isHTML && !_usePhoneMockup ? Visibility.Visible : Visibility.Collapsed;
            if (isHTML)
            {
                // Null content is shown as an empty page.
                this.ContentBrowser.SetHTML(content ?? string.Empty, null);
            }
            else if (_usePhoneMockup)
            {
                this.ContentPhoneMockup.Text = content;
            }
            else
            {
                this.ContentTextBox.Text = content;
            }
        }

        private void InstancesListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.InstancesListBox.SelectedItem is DynamicContentInstance instance)
                {
                    ShowInstance(instance);
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void PreviousPageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Guarded here as well as by the button state.
                if (_pageNumber > 1)
                {
                    StartSearch(_pageNumber - 1);
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void NextPageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at the last page as counted by the latest search.
                if (_pageNumber < _numberOfPages)
                {
                    StartSearch(_pageNumber + 1);
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
    }
}
