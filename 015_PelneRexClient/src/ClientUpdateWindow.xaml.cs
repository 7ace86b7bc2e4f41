/*
 * Downloads a client upgrade in a background worker and, once every download has finished, lets
 * the user close the dialog with OK. The constructor builds a fixed two-entry list from the
 * upgrade check result, subscribes to each entry's change notifications and sizes the progress bar
 * to the entry count. The first OK click starts the worker, which passes the list to
 * ClientPluginHelper.DownloadPluginUpdates. Download-state changes are marshalled through the
 * Dispatcher to select the active entry and advance the progress bar. On completion the window
 * reports a cancellation or an error and closes with false, or turns OK into the button that
 * closes with true.
 */
#nullable enable
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace PelneRex.Client
{
    public partial class ClientUpdateWindow : Window
    {
        /// <summary>
        /// Created once in the constructor; its IsBusy flag decides whether Cancel requests
        /// cancellation or closes at once, and whether OK may start a run.
        /// </summary>
        private readonly BackgroundWorker _updateWorker;
        /// <summary>
        /// Set only when the worker finishes without error or cancellation; okButton_Click reads it
        /// to choose between closing with true and starting the download.
        /// </summary>
        private bool _haveUpdatesDownloaded;
        /// <summary>
        /// Loaded can be raised more than once for a window, so this flag keeps the what's-new
        /// content from being loaded twice.
        /// </summary>
        private bool _hasCheckedWhatsNew;

        public ClientUpdateWindow(ClientSession currentSession, ClientUpgradeCheckResult clientUpdates)
        {
            InitializeComponent();

            this.CurrentSession = currentSession;
            this.ClientUpdates = new ClientUpdates()
            {
                Updates = new List<PlugInAssembly>()
                {
                    new PlugInAssembly()
                    {
                        // Both entries get the same VersionAfterUpgrade; only this one is flagged
                        // IsInstaller.
                        Title = "Client Installer",
                        Version = clientUpdates.VersionAfterUpgrade,
                        DownloadState = AssemblyDownloadState.NotDownloaded,
                        IsInstaller = true
                    },
                    new PlugInAssembly()
                    {
                        Title = "Client Download",
                        Version = clientUpdates.VersionAfterUpgrade,
                        DownloadState = AssemblyDownloadState.NotDownloaded
                    }
                }
            };

            // Always two here, because the list above is fixed; the progress bar counts finished
            // entries against this total.
            int updates = 0;

            if (ClientUpdates.Updates?.Any() == true)
            {
                foreach (var x in ClientUpdates.Updates)
                {
                    // A subscription is removed in update_PropertyChanged only when its entry
                    // reaches Downloaded.
                    x.PropertyChanged += this.update_PropertyChanged;
                }

                updates += ClientUpdates.Updates.Count;
            }

            // Set the progress bar.
            this.progressBar.Minimum = 0;
            // With two entries the bar runs from 0 to 2, so one finished entry shows it half full.
            this.progressBar.Maximum = updates;
            this.progressBar.Value = 0;

            // Setup the background worker.
            this._updateWorker = new BackgroundWorker();
            this._updateWorker.WorkerReportsProgress = true;
            this._updateWorker.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread and must not touch UI elements;
            // RunWorkerCompleted is raised on the thread that called RunWorkerAsync, here the UI
            // thread.
            this._updateWorker.DoWork += this.UpdateWorker_DoWork;
            this._updateWorker.RunWorkerCompleted += this.UpdateWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// The session passed to the download helper and the storage loader; it is fixed for the
        /// window's lifetime.
        /// </summary>
        private ClientSession CurrentSession { get; }

        /// <summary>
        /// Holds the update list as a dependency property with a null default; the constructor sets
        /// it once.
        /// </summary>
        public static readonly DependencyProperty ClientUpdatesProperty =
            DependencyProperty.Register("ClientUpdates", typeof(ClientUpdates), typeof(ClientUpdateWindow), new PropertyMetadata(null));

        public ClientUpdates ClientUpdates
        {
            get { return (ClientUpdates)GetValue(ClientUpdatesProperty); }
            set { SetValue(ClientUpdatesProperty, value); }
        }

        /// <summary>
        /// Checks the error first, then cancellation, then success. Rethrowing e.Error sends a
        /// worker failure into the same catch, which shows the error dialog and closes with false.
        /// </summary>
        private void UpdateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }

                if (e.Cancelled)
                {
                    HandleCancelled();
                }
                else
                {
                    statusMessageTextBlock.Text = Globalization.Shared.AllUpdatesHaveBeenDownloaded;
                    this._haveUpdatesDownloaded = true;

                    // Moves OK into grid column 1 and hides Cancel, so closing with DialogResult
                    // true is the only remaining action.
                    Grid.SetColumn(okButton, 1);
                    okButton.Visibility = Visibility.Visible;
                    cancelButton.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                HandleException(Globalization.Shared.AnErrorOccurredWhileDownloadingUpdates, ex);
            }
        }

        /// <summary>
        /// Reads the list from e.Argument rather than the dependency property, because a
        /// DependencyObject may not be read from a worker thread. The download call blocks, so
        /// cancellation is noticed only after it returns.
        /// </summary>
        private void UpdateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var updates = e.Argument as ClientUpdates;
            if (updates != null)
            {
                if (updates.Updates?.Any() == true)
                {
                    ClientPluginHelper.DownloadPluginUpdates(CurrentSession, updates.Updates);
                }
                // A Cancel clicked while downloading ends the worker on the cancelled path.
                e.Cancel = this._updateWorker.CancellationPending;
            }
            else
            {
                // An exception thrown here reaches RunWorkerCompleted as e.Error and is shown
                // through HandleException.
                throw ClientPelneRexException.TheUpdateWorkerRequiresAListOfPluginAssemblyObjectsToStartDownloading();
            }
        }

        /// <summary>
        /// Loads the stored WhatIsNew object and shows its entries for the running assembly's file
        /// version, newest first. If the loaded object is not a WhatIsNew, the grid's visibility is
        /// left as it is. If there are no entries, the grid is collapsed.
        /// </summary>
        private void UpdateWhatsNew()
        {
            try
            {
                // The finally block clears this override even when loading fails.
                Mouse.OverrideCursor = Cursors.Wait;

                var serializor = StorageItemHelper.LoadSerializorObject(CurrentSession, WhatIsNew.FileVersionControlID, true, false, false, true, true);
                if (serializor is WhatIsNew)
                {
                    var ver = AssemblyMetadataHelper.GetAssemblyFileVersion(Assembly.GetExecutingAssembly());
                    var wn = (serializor as WhatIsNew).GetContentForVersion(ver);
                    if (wn != null && wn.Any())
                    {
                        // Orders by ContentVersion descending, so a higher content version is
                        // listed above a lower one.
                        var ordered = wn.OrderByDescending(con => con.ContentVersion);

                        FlowDocument document = new FlowDocument();
                        document.PagePadding = new Thickness(8, 4, 10, 4);
                        // If the MainFont resource is missing, FindResource throws. The catch
                        // below then shows the error and closes the whole update window through
                        // HandleException.
                        document.FontFamily = (FontFamily)FindResource("MainFont");

                        foreach (var c in ordered)
                        {
                            // Each version gets a bold heading paragraph, followed by an indented
                            // paragraph with its content.
                            Paragraph verPara = new Paragraph(new Run(string.Format(Globalization.Shared.Version0WithFormat, c.ContentVersion)));
                            verPara.FontSize = 13;
                            verPara.FontWeight = FontWeights.DemiBold;
                            document.Blocks.Add(verPara);

                            Paragraph para = new Paragraph(new Run(c.Content));
                            para.FontSize = 12;
                            para.FontWeight = FontWeights.Normal;
                            para.Margin = new Thickness(10, 4, 0, 10);
                            document.Blocks.Add(para);
                        }

                        whatsNewDocumentViewer.Document = document;
                        whatsNewDocumentGrid.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        whatsNewDocumentGrid.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(Globalization.Shared.AnErrorOccurredWhileUpdatingTheListOfWhatSNewItems, ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Shows the cancellation notice, then closes. Setting DialogResult closes a window opened
        /// with ShowDialog and throws otherwise; that exception is routed to HandleException.
        /// </summary>
        private void HandleCancelled()
        {
            try
            {
                RPDialog.Show(this,
                            Globalization.Shared.ClientUpdateCancelled,
                            Globalization.Shared.UpdateHasBeenCancelledPleaseRestartClientToPerformUpdate);

                DialogResult = false;
            }
            catch (Exception ex)
            {
                HandleException(Globalization.Shared.AnErrorOccurredWhileHandlingCancellationOfUpdates, ex);
            }
        }

        /// <summary>
        /// Joins the message and the exception text with a blank line and closes with false. If
        /// showing the dialog or closing fails, the app-wide UI handler takes the second exception,
        /// so none escapes the caller's event handler.
        /// </summary>
        private void HandleException(string message, Exception ex)
        {
            try
            {
                RPDialog.Show(this,
                            Globalization.Shared.ClientUpdateError,
                            message + Environment.NewLine + Environment.NewLine + ex.Message);

                DialogResult = false;
            }
            catch (Exception ex2)
            {
                AppMessageExceptionHandler.HandleUIException(ex2);
            }
        }

        private void Control_StartDownload()
        {
            // Kick off the background worker to start the downloads.
            try
            {
                // RunWorkerAsync throws when the worker is already running, so a repeated start is
                // skipped here.
                if (this._updateWorker.IsBusy == false)
                {
                    this._updateWorker.RunWorkerAsync(ClientUpdates);
                    statusMessageTextBlock.Text = Globalization.Shared.DownloadingClientUpdatesWithEllipsis;
                    progressBar.Visibility = Visibility.Visible;
                    okButton.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // Restores OK and hides the bar so the user can try again, then rethrows wrapped
                // for okButton_Click's handler.
                okButton.Visibility = Visibility.Visible;
                progressBar.Visibility = Visibility.Hidden;
                statusMessageTextBlock.Text = Globalization.Shared.FailedToStartDownloadingClientUpdates;
                throw ClientUserException.FailedToStartDownloadingClientUpdates(ex);
            }
        }

        /// <summary>
        /// Acts only on DownloadState changes and pushes all UI work through
        /// Dispatcher.BeginInvoke. The empty catch keeps a failure in this handler from propagating
        /// back to the code that changed the state.
        /// </summary>
        private void update_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                var assembly = sender as PlugInAssembly;
                if (assembly != null && e.PropertyName == nameof(PlugInAssembly.DownloadState))
                {
                    if (assembly.DownloadState == AssemblyDownloadState.Downloading)
                    {
                        Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Highlights the entry that is downloading now in the bound update
                            // list.
                            CollectionViewHelper.SelectItem(this.ClientUpdates.Updates, assembly);
                        }));
                    }
                    else if (assembly.DownloadState == AssemblyDownloadState.Downloaded)
                    {
                        // Remove the event handler for the completed assembly to prevent memory leaks.
                        assembly.PropertyChanged -= update_PropertyChanged;

                        Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Update the progress bar
                            int completeUpdates = ClientUpdates.Updates.Where(update =>
                                update.DownloadState == AssemblyDownloadState.Downloaded ||
                                update.DownloadState == AssemblyDownloadState.FailedToDownload
                            ).Count();

                            this.progressBar.Value = completeUpdates;
                        }));
                    }
                    else if (assembly.DownloadState == AssemblyDownloadState.FailedToDownload)
                    {
                        Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Reveals the update list so the user can see which entry failed.
                            this.updatesListBox.Visibility = Visibility.Visible;
                        }));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// While the worker runs, this only requests cancellation and leaves the window open. When
        /// idle, it closes at once with false.
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this._updateWorker.IsBusy)
                {
                    // Cancellation is only requested; HandleCancelled closes the window once the
                    // worker has stopped.
                    this._updateWorker.CancelAsync();
                }
                else
                {
                    DialogResult = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The same button starts the download before it has run and closes with true after
                // success.
                if (this._haveUpdatesDownloaded)
                {
                    DialogResult = true;
                }
                else
                {
                    Control_StartDownload();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void progressBar_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only a left double-click reveals the list; otherwise it appears only when a
                // download fails.
                if (e.ChangedButton == MouseButton.Left)
                {
                    this.updatesListBox.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this._hasCheckedWhatsNew)
                {
                    this._hasCheckedWhatsNew = true;
                    UpdateWhatsNew();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
