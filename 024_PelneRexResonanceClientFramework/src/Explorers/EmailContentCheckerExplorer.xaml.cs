/*
 * Shows the saved email content checker results for one template in a window. On first activation
 * a background worker fetches the stored attachment, deserializes it as a list of results, sorts
 * it, and selects either the requested job or the first entry. Selecting an inbox preview starts a
 * second worker that downloads up to four thumbnail images and puts them on the image controls. A
 * selection made while that worker runs is parked and loaded once the running download finishes. A
 * routed command opens a full image in a popup, and the selected spam result can be copied as
 * text.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using Clipboard = System.Windows.Clipboard;

namespace PelneRex.Resonance.ClientFramework.Explorers
{
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Interaction logic for EmailContentCheckerExplorer.xaml
    /// </summary>
    public partial class EmailContentCheckerExplorer : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared command object for every window; the command handlers below recognise it by
        /// comparing e.Command with this instance.
        /// </summary>
        public static readonly RoutedCommand ViewFullImage = new RoutedCommand();

        /// <summary>
        /// Fetches and deserializes the results list; it is started only from Window_Activated,
        /// with the template ID as argument.
        /// </summary>
        private readonly BackgroundWorker _loadWorker;
        /// <summary>
        /// Downloads thumbnails for one inbox preview at a time; while it is busy, new selections
        /// are parked in _pendingPreviewSelection.
        /// </summary>
        private readonly BackgroundWorker _loadPreviewsThumbNails;
        private Guid _currentTemplateID;
        private int? _selectedJobID;
        private List<EmailContentCheckerResult> _checkerResults;
        private bool _isLoadingPreviewThumbnails;
        /// <summary>
        /// Latest inbox preview selected while a thumbnail download was running; each new selection
        /// overwrites it, so only the most recent one is loaded next.
        /// </summary>
        private InboxPreviewResult? _pendingPreviewSelection;

        #region Constructors
        /// <summary>
        /// The base constructor wires both workers' handlers once; Width and Height set to NaN mean
        /// automatic sizing in WPF.
        /// </summary>
        public EmailContentCheckerExplorer(ClientSession currentSession, Guid emailTemplateID)
        {
            InitializeComponent();

            // Workaround to stop the height and width animation, which for some reason isnt working within the xaml
            this.infoPanel.Width = double.NaN;
            this.infoPanel.Height = double.NaN;

            // HasInitialised false lets the first activation start the load; with no job ID the
            // first result gets selected and the instance timeline stays visible.
            this.CurrentSession = currentSession;
            this.CurrentTemplateID = emailTemplateID;
            this.HasInitialised = false;
            this.SelectedJobID = null;
            this.instanceTimeline.Visibility = Visibility.Visible;

            _loadWorker = new BackgroundWorker();
            _loadWorker.DoWork += LoadWorker_DoWork;
            _loadWorker.RunWorkerCompleted += LoadWorker_RunWorkerCompleted;

            _loadPreviewsThumbNails = new BackgroundWorker();
            _loadPreviewsThumbNails.DoWork += LoadPreviewsThumbNails_DoWork;
            _loadPreviewsThumbNails.RunWorkerCompleted += LoadPreviewsThumbNails_RunWorkerCompleted;
        }

        /// <summary>
        /// Opens the window on one job: after the base setup, the load selects the result whose
        /// WorkflowAssociationInstanceID matches jobID, and the instance timeline is collapsed.
        /// </summary>
        public EmailContentCheckerExplorer(ClientSession currentSession, Guid emailTemplateID, int jobID)
            : this(currentSession, emailTemplateID)
        {
            this.SelectedJobID = jobID;
            this.instanceTimeline.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region DoWork/RunWorkerCompleted

        private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only a Guid argument is handled; anything else leaves e.Result null, which the
            // completion handler turns into a no-results exception.
            if (e.Argument is Guid)
            {
                Guid emailTemplateId = (Guid)e.Argument;
                byte[]? resultsBytes = FileStreamAPIService.GetFileAttachment(emailTemplateId, true);

                if (resultsBytes != null)
                {
                    // The attachment bytes are read as UTF-8 XML holding a DataContractSerializer
                    // list of results; a deserialization failure surfaces as e.Error.
                    DataContractSerializer serializer = new DataContractSerializer(typeof(List<EmailContentCheckerResult>));
                    string checkerResultsFromFile = Encoding.UTF8.GetString(resultsBytes.ToArray());

                    StringReader stringReader = new StringReader(checkerResultsFromFile);

                    e.Result = (List<EmailContentCheckerResult>)serializer.ReadObject(XmlReader.Create(stringReader));
                }
                else
                {
                    // The results have not been saved on the server.
                    e.Result = new List<EmailContentCheckerResult>();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread: it rethrows worker failures, stores the results, then picks the
        /// current item in the default collection view.
        /// </summary>
        private void LoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Rethrowing routes worker exceptions into the catch blocks below so the
                    // overlay shows a failure message.
                    throw e.Error;
                }

                if (e.Result is List<EmailContentCheckerResult> results)
                {
                    this.waitOverlay.IsWaiting = false;
                    this.CheckerResults = results;

                    // Selection is made by moving the current item of the list's default view;
                    // with an empty list MoveCurrentToFirst finds no item and nothing becomes
                    // current.
                    var view = CollectionViewSource.GetDefaultView(CheckerResults);

                    if (view != null)
                    {
                        // jump to the job ID if specified.
                        if (this.SelectedJobID.HasValue)
                        {
                            // Takes the first result for the job; if several share the ID, only
                            // the earliest in list order is chosen.
                            var foundResult = CheckerResults.Where(results => results.WorkflowAssociationInstanceID == SelectedJobID.Value)
                              .FirstOrDefault();
                            if (foundResult != null)
                            {
                                view.MoveCurrentTo(foundResult);
                            }
                            else
                            {
                                // The job ID was specified, but couldnt be found in the results. Something changed since this was called ?
                                throw ExplorerUserException.ResultsRequestedCouldNotBeFound();
                            }
                        }
                        else
                        {
                            // select the first item.
                            view.MoveCurrentToFirst();
                        }
                    }
                }
                else
                {
                    // Reached when the worker produced no list, for example when its argument was
                    // not a Guid.
                    throw ExplorerPelneRexException.TheWorkerCompletedButNoResultsWereReturned();
                }
            }
            catch (UserException ex)
            {
                // User exceptions have their own message shown in the overlay; any other exception
                // gets the generic failure text below.
                this.waitOverlay.ShowFailureMessage(ex.Message);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            catch (Exception ex)
            {
                this.waitOverlay.ShowFailureMessage(Shared.FailedToRetrieveResultsFromServer);

                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region Fields and Properties
        /// <summary>
        /// Set on first activation so later activations do not reload the results.
        /// </summary>
        private bool HasInitialised
        {
            get;
            set;
        }

        private ClientSession CurrentSession
        {
            get;
        }

        public Guid CurrentTemplateID
        {
            get { return _currentTemplateID; }
            set
            {
                // Equal values return early, so no PropertyChanged is raised; the same guard
                // appears in the other setters.
                if (_currentTemplateID == value)
                {
                    return;
                }

                _currentTemplateID = value;
                this.RaisePropertyChanged(nameof(CurrentTemplateID));
            }
        }

        public int? SelectedJobID
        {
            get { return _selectedJobID; }
            set
            {
                if (_selectedJobID == value)
                {
                    return;
                }

                _selectedJobID = value;
                this.RaisePropertyChanged(nameof(SelectedJobID));
            }
        }

        public List<EmailContentCheckerResult> CheckerResults
        {
            get
            {
                return _checkerResults;
            }
            set
            {
                // Assigning the same list instance again does nothing; a new instance is passed to
                // the sorting helper before the change is raised.
                if (_checkerResults == value)
                {
                    return;
                }

                _checkerResults = value;

                if (_checkerResults != null)
                {
                    // The outer list is sorted by ResultTimestamp newest first, then each result's
                    // inbox and spam lists by Name ascending; a null list skips all sorting but
                    // still raises the notification.
                    CollectionViewHelper.ApplySorting(_checkerResults, nameof(EmailContentCheckerResult.ResultTimestamp), ListSortDirection.Descending);
                    foreach (var checkerResult in _checkerResults)
                    {
                        CollectionViewHelper.ApplySorting(checkerResult.InboxPreviewResults, nameof(InboxPreviewResult.Name), ListSortDirection.Ascending);
                        CollectionViewHelper.ApplySorting(checkerResult.SpamCheckResults, nameof(SpamCheckResult.Name), ListSortDirection.Ascending);
                    }
                }

                this.RaisePropertyChanged(nameof(CheckerResults));
            }
        }

        /// <summary>
        /// Set just before the thumbnail worker starts and cleared in its completion handler.
        /// </summary>
        public bool IsLoadingPreviewThumbnails
        {
            get
            {
                return _isLoadingPreviewThumbnails;
            }

            set
            {
                if (_isLoadingPreviewThumbnails == value)
                {
                    return;
                }

                _isLoadingPreviewThumbnails = value;
                this.RaisePropertyChanged(nameof(IsLoadingPreviewThumbnails));
            }
        }

        /// <summary>
        /// imageSource must be an absolute URI; a null source does nothing, while a relative or
        /// malformed one throws in the Uri constructor and is wrapped in a user exception for
        /// CommandBinding_Executed to report.
        /// </summary>
        private void Control_ViewImage(InboxPreviewResult sourceResult, string imageSource)
        {
            try
            {
                if (imageSource != null)
                {
                    imageViewerTitleTextBlock.Content = sourceResult.Name;
                    imageViewerImage.Source = new BitmapImage(new Uri(imageSource, UriKind.Absolute));
                    imageViewerPopup.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                throw ExplorerUserException.FailedToViewPreviewSelected(ex);
            }
        }
        #endregion

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Events
        private void Window_Activated(object sender, EventArgs e)
        {
            try
            {
                // Activated fires each time the window gains focus; the flag is set before the
                // worker starts, so a failed start is not retried on later activations.
                if (!HasInitialised)
                {
                    HasInitialised = true;

                    // IsBusy is checked because RunWorkerAsync on a busy BackgroundWorker throws.
                    if (_loadWorker.IsBusy == false)
                    {
                        this.waitOverlay.IsWaiting = true;
                        _loadWorker.RunWorkerAsync(this.CurrentTemplateID);
                    }
                }
            }
            catch (Exception ex)
            {
                this.waitOverlay.ShowFailureMessage(Shared.FailedToInitialize);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting DialogResult closes a window opened with ShowDialog; on a window not
                // shown as a dialog WPF throws, which the catch reports.
                DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void copyToClipboard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var converter = new EnumToStringConverter();
                // Expects a SpamCheckResult to be selected; the text has one "label: value" line
                // per field, with the state rendered through EnumToStringConverter, then each
                // detail on its own line.
                SpamCheckResult result = (SpamCheckResult)spamResultsListBox.SelectedItem;

                var clipboardValue = new StringBuilder(128);
                clipboardValue.AppendFormat("{0}: {1}", Shared.Name, result.Name).AppendLine();
                clipboardValue.AppendFormat("{0}: {1}", Shared.Status, converter.Convert(result.State, typeof(string), null, CultureInfo.CurrentUICulture)).AppendLine();
                clipboardValue.AppendFormat("{0}: {1}", Shared.SpamScore, result.SpamScore).AppendLine();
                clipboardValue.AppendFormat("{0}: {1}", Shared.IsFoundInSpam, result.IsFoundInSpam).AppendLine();
                clipboardValue.AppendFormat("{0}:", Shared.Details).AppendLine();

                foreach (var detail in result.Details)
                {
                    clipboardValue.AppendLine(detail);
                }

                Clipboard.SetText(clipboardValue.ToString());
                UIHelper.SetStatusBarText(Shared.SpamCheckResultsHaveBeenCopiedToClipboard);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closeImageViewerButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.imageViewerPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region Command Events
        /// <summary>
        /// Enables ViewFullImage only when the parameter is a string and the source element's
        /// DataContext is an InboxPreviewResult, which are the casts CommandBinding_Executed relies
        /// on; other commands are left not executable by this handler.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ViewFullImage)
                {
                    if (e.Parameter is string && e.OriginalSource is FrameworkElement source && source.DataContext is InboxPreviewResult)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ViewFullImage)
                {
                    Control_ViewImage((InboxPreviewResult)(e.OriginalSource as FrameworkElement)!.DataContext, (string)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        /// <summary>
        /// Re-sorts the inbox and spam lists of the newly selected result by Name; the guard skips
        /// when no result is selected.
        /// </summary>
        private void instancesListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.instancesListBox != null && this.instancesListBox.SelectedItem is EmailContentCheckerResult selected)
                {
                    CollectionViewHelper.ApplySorting(selected.InboxPreviewResults, nameof(InboxPreviewResult.Name), ListSortDirection.Ascending);
                    CollectionViewHelper.ApplySorting(selected.SpamCheckResults, nameof(SpamCheckResult.Name), ListSortDirection.Ascending);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void InboxResultsListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selected = this.inboxResultsListBox.SelectedItem as InboxPreviewResult;
                if (selected == null)
                {
                    return;
                }

                // A BackgroundWorker cannot start again while busy, so the selection is parked and
                // picked up by LoadPreviewsThumbNails_RunWorkerCompleted.
                if (_loadPreviewsThumbNails.IsBusy)
                {
                    _pendingPreviewSelection = selected;
                    return;
                }

                // The loading flag stays true until the completion handler clears it, including
                // across a chained pending download.
                this.IsLoadingPreviewThumbnails = true;

                // Reset the image to null to not show any old image, a  mail client could fail to load a page properly
                this.WindowImageThumbnailImage.Source = null;
                this.FullPageImageThumbnailImage.Source = null;
                this.WindowImageContentBlockedThumbnailImage.Source = null;
                this.FullPageImageContentBlockedThumbnailImage.Source = null;

                _loadPreviewsThumbNails.RunWorkerAsync(selected);

            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls: each of the four thumbnail paths that
        /// parses as an absolute URI is downloaded and stored under that path's property name.
        /// Example: if only FullPageImageThumbnailPath is absolute, the dictionary holds one entry
        /// and the other three images stay cleared.
        /// </summary>
        private static void LoadPreviewsThumbNails_DoWork(object sender, DoWorkEventArgs e)
        {
            // A non-preview argument returns with e.Result null, which the completion handler
            // ignores.
            var query = e.Argument as InboxPreviewResult;
            if(query == null)
            {
                return;
            }

            var result = new Dictionary<string, BitmapImage>();
            // Each path is checked separately with TryCreate, so one unparsable path does not stop
            // the others, but a download failure in GetImage aborts the whole job.
            if (Uri.TryCreate(query.WindowImageThumbnailPath, UriKind.Absolute, out Uri? uri))
            {
                var windowViewBitmapImage = GetImage(uri);
                result.Add(nameof(InboxPreviewResult.WindowImageThumbnailPath), windowViewBitmapImage);
            }

            if (Uri.TryCreate(query.FullPageImageThumbnailPath, UriKind.Absolute, out Uri? fullPageUri))
            {
                var fullPageBitmapImage = GetImage(fullPageUri);
                result.Add(nameof(InboxPreviewResult.FullPageImageThumbnailPath), fullPageBitmapImage);
            }

            if (Uri.TryCreate(query.WindowImageContentBlockedThumbnailPath, UriKind.Absolute, out Uri? windowViewBlockedImage))
            {
                var windowViewBitmapImageBlocked = GetImage(windowViewBlockedImage);
                result.Add(nameof(InboxPreviewResult.WindowImageContentBlockedThumbnailPath), windowViewBitmapImageBlocked);
            }

            if (Uri.TryCreate(query.FullPageImageContentBlockedThumbnailPath, UriKind.Absolute, out Uri? fullPageImageContentBlockedUri))
            {
                var fullPageImageContentBlockedBitmapImage = GetImage(fullPageImageContentBlockedUri);
                result.Add(nameof(InboxPreviewResult.FullPageImageContentBlockedThumbnailPath), fullPageImageContentBlockedBitmapImage);
            }

            e.Result = result;
        }

        /// <summary>
        /// Clears the loading flag, then starts any parked selection first; in that case this
        /// result, and any error from it, is discarded because it belongs to the older selection.
        /// </summary>
        [Localizable(false)]
        private void LoadPreviewsThumbNails_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.IsLoadingPreviewThumbnails = false;
                if (_pendingPreviewSelection != null)
                {
                    var pending = _pendingPreviewSelection;
                    _pendingPreviewSelection = null;
                    this.IsLoadingPreviewThumbnails = true;
                    _loadPreviewsThumbNails.RunWorkerAsync(pending);
                    return;
                }

                if (e.Error != null)
                {
                    throw e.Error;
                }

                // A null result from a missing argument ends here with the images left cleared.
                if (e.Result is not Dictionary<string, BitmapImage> result)
                {
                    return;
                }

                // Only keys that are present get assigned, so a path that failed to parse leaves
                // its image null from the earlier reset.
                if (result.ContainsKey(nameof(InboxPreviewResult.WindowImageThumbnailPath)))
                {
                    this.WindowImageThumbnailImage.Source = result[nameof(InboxPreviewResult.WindowImageThumbnailPath)];
                }

                if (result.ContainsKey(nameof(InboxPreviewResult.FullPageImageThumbnailPath)))
                {
                    this.FullPageImageThumbnailImage.Source = result[nameof(InboxPreviewResult.FullPageImageThumbnailPath)];
                }

                if (result.ContainsKey(nameof(InboxPreviewResult.WindowImageContentBlockedThumbnailPath)))
                {
                    this.WindowImageContentBlockedThumbnailImage.Source = result[nameof(InboxPreviewResult.WindowImageContentBlockedThumbnailPath)];
                }

                if (result.ContainsKey(nameof(InboxPreviewResult.FullPageImageContentBlockedThumbnailPath)))
                {
                    this.FullPageImageContentBlockedThumbnailImage.Source = result[nameof(InboxPreviewResult.FullPageImageContentBlockedThumbnailPath)];
                }


            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Downloads synchronously on the calling worker thread with its own HttpClient; a
        /// non-success status or network failure throws and reaches the completion handler as
        /// e.Error.
        /// </summary>
        private static BitmapImage GetImage(Uri link)
        {
            var image = new BitmapImage();
            using (var client = new HttpClient())
            {
                var data = client.GetByteArrayAsync(link).ConfigureAwait(false).GetAwaiter().GetResult();
                using (var stream = new MemoryStream(data))
                {
                    stream.Position = 0;

                    image.BeginInit();
                    image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                    // OnLoad decodes the whole image during EndInit, so the stream can be disposed
                    // right after.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                }

                // Freezing lets the image, built on the worker thread, be used by controls on the
                // UI thread.
                image.Freeze();
            }

            return image;
        }
    }
}
