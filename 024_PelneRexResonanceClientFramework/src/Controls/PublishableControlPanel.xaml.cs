/*
 * Shows and manages the publishing state of one bound item in a WPF panel. Setting
 * PublishableObject starts a refresh of the latest published status. Routed commands for publish,
 * refresh status, refresh instances and unpublish are enabled by CommandBinding_CanExecute and
 * dispatched by CommandBinding_Executed. Publishing first saves pending changes, then validates,
 * then submits a job through the current session's job service and records an audit item. Results
 * are exposed as plain properties that raise PropertyChanged, while the IsRefreshingLatestStatus
 * and IsLoadingInstances flags gate the refresh commands. After each refresh,
 * CommandManager.InvalidateRequerySuggested makes WPF query those commands again.
 */
using PelneRex.Client;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for PublishableControlPanel.xaml
    /// </summary>
    public partial class PublishableControlPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Defaults to true; when false, CanExecute never enables PublishItem, because CanExecute
        /// starts out false and only the branches below set it to true.
        /// </summary>
        public static readonly DependencyProperty IsPublishAllowedProperty = DependencyProperty.Register(
            nameof(IsPublishAllowed),
            typeof(bool),
            typeof(PublishableControlPanel),
            new UIPropertyMetadata(true));

        /// <summary>
        /// Every change goes through OnPublishableObjectChanged, so binding a new item refreshes
        /// only the latest status; the instance list is reloaded only by RefreshItems or
        /// RefreshAsync.
        /// </summary>
        public static readonly DependencyProperty PublishableObjectProperty = DependencyProperty.Register(
            nameof(PublishableObject),
            typeof(IPublishable),
            typeof(PublishableControlPanel),
            new UIPropertyMetadata(null, OnPublishableObjectChanged));

        public PublishableControlPanel()
        {
            InitializeComponent();
        }

        public bool IsPublishAllowed
        {
            get
            {
                return (bool)this.GetValue(PublishableControlPanel.IsPublishAllowedProperty);
            }
            set
            {
                this.SetValue(PublishableControlPanel.IsPublishAllowedProperty, value);
            }
        }

        public IPublishable? PublishableObject
        {
            get
            {
                return (IPublishable?)this.GetValue(PublishableControlPanel.PublishableObjectProperty);
            }
            set
            {
                this.SetValue(PublishableControlPanel.PublishableObjectProperty, value);
            }
        }

        /// <summary>
        /// A property-changed callback must return void, so this is async void; an exception
        /// escaping it would be rethrown on the dispatcher, which is why it is caught here and
        /// passed to the UI handler.
        /// </summary>
        private static async void OnPublishableObjectChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is PublishableControlPanel control && control is not null)
                {
                    await control.RefreshLatestPublishedStatusAsync()!;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private PublishedStatusInfo? _latestPublishedStatus = null;
        public PublishedStatusInfo? LatestPublishedStatus
        {
            get
            {
                return this._latestPublishedStatus;
            }

            set
            {
                // Equal values return early so bindings are not notified for a non-change; the
                // properties below follow the same pattern.
                if (this._latestPublishedStatus == value)
                {
                    return;
                }

                this._latestPublishedStatus = value;
                this.RaisePropertyChanged(nameof(this.LatestPublishedStatus));
            }
        }

        private PublishedInstance? _latestPublishedInstance = null;
        public PublishedInstance? LatestPublishedInstance
        {
            get
            {
                return this._latestPublishedInstance;
            }

            set
            {
                if (this._latestPublishedInstance == value)
                {
                    return;
                }

                this._latestPublishedInstance = value;
                this.RaisePropertyChanged(nameof(this.LatestPublishedInstance));
            }
        }

        /// <summary>
        /// Holds every instance except the one chosen as LatestPublishedInstance, which
        /// RefreshPublishedInstancesAsync keeps separately.
        /// </summary>
        private List<PublishedInstance>? _publishedInstances = null;
        public List<PublishedInstance>? PublishedInstances
        {
            get
            {
                return this._publishedInstances;
            }

            set
            {
                if (this._publishedInstances == value)
                {
                    return;
                }

                this._publishedInstances = value;
                this.RaisePropertyChanged(nameof(this.PublishedInstances));
            }
        }

        /// <summary>
        /// True while the status refresh loop runs; it blocks re-entry into that loop and disables
        /// RefreshItem.
        /// </summary>
        private bool _isRefreshingLatestStatus;
        public bool IsRefreshingLatestStatus
        {
            get
            {
                return this._isRefreshingLatestStatus;
            }

            set
            {
                if (this._isRefreshingLatestStatus == value)
                {
                    return;
                }

                this._isRefreshingLatestStatus = value;
                this.RaisePropertyChanged(nameof(this.IsRefreshingLatestStatus));
            }
        }

        /// <summary>
        /// True while instances load; it is the only guard against overlapping instance loads,
        /// checked in both CanExecute and Executed.
        /// </summary>
        private bool _isLoadingInstances;
        public bool IsLoadingInstances
        {
            get
            {
                return this._isLoadingInstances;
            }

            set
            {
                if (this._isLoadingInstances == value)
                {
                    return;
                }

                this._isLoadingInstances = value;
                this.RaisePropertyChanged(nameof(this.IsLoadingInstances));
            }
        }

        /// <summary>
        /// The kind of publish request the item is submitted under, from its type: the kinds the
        /// publish job handles (web page, realtime content, rule, inbound message list, engagement
        /// group); anything else goes as a web page request, whose validation (file name, site)
        /// or the job itself reports what is missing.
        /// </summary>
        private static PublishObjectType GetPublishObjectType(IPublishable? publishable)
        {
            // A switch takes the first arm that matches, so an item implementing more than one of
            // these types is classified by the earliest arm; for example, one that is both
            // IWebDynamicContent and IRule becomes RealtimeContent.
            return publishable switch
            {
                PelneRex.Resonance.Process.Messages.MessageListInbound => PublishObjectType.MessageList,
                IWebDynamicContent => PublishObjectType.RealtimeContent,
                PelneRex.Resonance.Decisions.IRule => PublishObjectType.Rule,
                PelneRex.Resonance.Process.CustomerEngagement.EngagementGroup => PublishObjectType.EngagementGroup,
                _ => PublishObjectType.WebPage,
            };
        }

        /// <summary>
        /// Saves if needed, then stops with a warning if changes remain, then validates. On success
        /// it submits a publish job tied to the item's VersionControlID, audits it and starts a
        /// status refresh; on failure it lists the issues in a dialog. A UserException passes
        /// through unchanged; any other exception is wrapped as a publish-job failure for the
        /// caller's handler.
        /// </summary>
        void Control_SaveAndPublishItem()
        {
            try
            {
                var session = ClientSessionHelper.CurrentSession;

                // When saving before we publish, we don't want any Wait cursors to be removed (since we are going to be showing one
                // for our own purposes).
                if (this.PublishableObject!.PersistanceState != ePersistanceState.Unchanged)
                {
                    // The save runs only if its command allows it; if it refuses or leaves changes
                    // behind, the check that follows cancels the publish.
                    if (ResonanceCommands.SaveItem.CanExecute(null, this))
                    {
                        ResonanceCommands.SaveItem.Execute(null, this);
                    }
                }

                // If somehow we still have pending changes, don't publish.
                if (this.PublishableObject!.PersistanceState != ePersistanceState.Unchanged)
                {
                    UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.PublishCanceled);
                    return;
                }

                Mouse.OverrideCursor = Cursors.Wait;

                var request = new PublishRequestDefinition
                {
                    ObjectToPublishType = GetPublishObjectType(this.PublishableObject),
                    PublishableObject = this.PublishableObject,
                };

                var validationResults = new List<string>();
                // The item's own metadata issues are collected apart from the request's validation
                // so both can be reported in one dialog.
                validationResults.AddRange(this.PublishableObject!.CustomMetadataValidationIssues);

                if (request.IsValid && !validationResults.Any())
                {
                    request.Name = $"Publish {this.PublishableObject!.TypeName} '{this.PublishableObject.Name}'";
                    request.Description = $"Publishes {this.PublishableObject!.TypeName}";

                    // VersionControlID must have a value here; if it does not, .Value throws and
                    // the general catch below wraps that exception.
                    session.ClientJobService.SubmitJob(
                        this.PublishableObject.VersionControlID!.Value,
                        request,
                        groupJobsWithTheSameName: true);

                    session.AddAuditItem(new AuditItemObjectExecution(this.PublishableObject, "Publish"));

                    // Not awaited, so this method returns while the status fetch is still under
                    // way.
                    this.RefreshLatestPublishedStatusAsync();
                }
                else
                {
                    // Both issue lists are joined into one text. If that text is empty, no dialog
                    // appears and the publish simply does not happen.
                    var issues = request.ValidationIssues.GetAsLines(2);
                    issues += validationResults.GetAsLines(2);
                    if (issues.Length > 0)
                    {
                        // The wait cursor is cleared before the modal dialog so the user is not
                        // shown a busy cursor while reading it.
                        Mouse.OverrideCursor = null;
                        RPDialog.Show(
                            "Publish Validation",
                            "Please correct the following issues before publishing this file:\n\n" + issues,
                            MessageBoxButton.OK,
                            false,
                            null,
                            MessageBoxImage.Information,
                            null);
                        return;
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw DigitalAssetManagementUserException.FailedToCreateJobToPublishDynamicAsset(ex);
            }
            finally
            {
                // Runs on every exit, including the early returns and exceptions, so the wait
                // cursor set above never stays on.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Chooses the confirmation text by whether the instance was published to the cache, then
        /// on OK submits an unpublish job for that instance and audits it. Errors go to the UI
        /// handler instead of propagating, and no status refresh follows here.
        /// </summary>
        void Control_UnpublishItem(PublishedStatusInfo publishedStatusInfo)
        {
            try
            {
                string message;
                if (publishedStatusInfo.PublishedMethod == WebPublishMethod.Cache)
                {
                    message = PelneRex.Client.Globalization.Shared.AreYouSureYouWantToUnpublishSelectedInstanceFromCache;
                }
                else
                {
                    message = PelneRex.Client.Globalization.Shared.AreYouSureYouWantToUnpublishSelectedInstance;
                }

                if (RPDialog.Show(
                    "Unpublish File",
                    message,
                    MessageBoxButton.OKCancel,
                    false,
                    null,
                    MessageBoxImage.Information,
                    null) == MessageBoxResult.OK)
                {
                    // HistoryInstanceID selects which published instance of the item is removed.
                    var request = new UnPublishRequestDefinition()
                    {
                        PublishedInstanceID = publishedStatusInfo.HistoryInstanceID,
                    };

                    request.Name = "Unpublish instance for '" + this.PublishableObject!.Name + "'";
                    request.Description = "Unpublishes instance";

                    var session = ClientSessionHelper.CurrentSession;
                    session.ClientJobService.SubmitJob(
                        this.PublishableObject.VersionControlID!.Value,
                        request,
                        groupJobsWithTheSameName: true);

                    session.AddAuditItem(new AuditItemObjectExecution(this.PublishableObject, "Unpublish"));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Set by a call that arrives while a refresh is already running; the running loop sees it
        /// and fetches again.
        /// </summary>
        private bool _isRefreshPending = false;

        /// <summary>
        /// Example: call A sets the busy flag and awaits a fetch; call B arrives, finds the flag
        /// set, marks a refresh pending and returns at once. A then discards its result because a
        /// refresh is pending, loops, fetches again with the flag clear, assigns that result and
        /// exits. Overlapping calls thus cost at most one extra fetch and produce one assignment.
        /// </summary>
        async Task RefreshLatestPublishedStatusAsync()
        {
            try
            {
                if (this.IsRefreshingLatestStatus == false &&
                    this.PublishableObject != null)
                {
                    this.IsRefreshingLatestStatus = true;

                    do
                    {
                        this._isRefreshPending = false;
                        var latestStatus = await DigitalContentService.GetLatestPublishedStatusAsync(this.PublishableObject.PublishID!);

                        // Protect against multiple concurrent refreshes (which result in some corruption of the grid data)
                        // by ignoring any refresh results if we know a new one is coming (almost instantly).
                        if (!this._isRefreshPending)
                        {
                            // A null result clears the previous status.
                            this.LatestPublishedStatus = latestStatus;
                        }
                    } while (this._isRefreshPending && this.PublishableObject != null);

                    this.IsRefreshingLatestStatus = false;
                }
                else
                {
                    // Also reached when there is no item; the flag is then reset at the start of
                    // the next refresh loop.
                    this._isRefreshPending = true;
                }
            }
            catch (Exception ex)
            {
                // The busy flag is cleared before rethrowing so RefreshItem becomes usable again
                // after a failure.
                this.IsRefreshingLatestStatus = false;
                throw new PelneRexException("Failed to refresh the latest published status for the PublishedObject", ex);
            }
            finally
            {
                // Makes WPF ask CanExecute again now that IsRefreshingLatestStatus may have
                // changed.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Picks the newest instance that is not unpublished as the latest, and lists the rest.
        /// Example: instances dated on days 1, 2 and 3, with day 3 unpublished, give day 2 as the
        /// latest and list days 1 and 3. This method has no re-entry guard of its own.
        /// </summary>
        async Task RefreshPublishedInstancesAsync()
        {
            try
            {
                if (this.PublishableObject != null)
                {
                    this.IsLoadingInstances = true;

                    PublishedObject? historyDetails = await DigitalContentService.GetPublishedHistoryDetailsAsync(this.PublishableObject.PublishID!, false);

                    // With no history, the list becomes empty but LatestPublishedInstance keeps
                    // its previous value.
                    if (historyDetails != null)
                    {
                        var latestPublished = historyDetails.PublishedInstances
                            .Where(instance => !instance.IsUnpublished)
                            .OrderByDescending(instance => instance.PublishedDate)
                            .FirstOrDefault();
                        this.LatestPublishedInstance = latestPublished;

                        // When no instance qualifies, latestPublished is null and every instance
                        // is listed.
                        this.PublishedInstances = historyDetails.PublishedInstances.Where(instance => latestPublished == null || instance.InstanceID != latestPublished.InstanceID).ToList();
                    }
                    else
                    {
                        this.PublishedInstances = new List<PublishedInstance>();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new UserException("Failed to refresh the list of published instances", ex);
            }
            finally
            {
                // Cleared in finally, so a failure or a missing item never leaves RefreshItems
                // disabled.
                this.IsLoadingInstances = false;

                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Status is refreshed first, then instances, one after the other; a failure in the first
        /// skips the second. If a status refresh is already running, the first call only marks a
        /// pending refresh and returns.
        /// </summary>
        public async Task RefreshAsync()
        {
            try
            {
                await this.RefreshLatestPublishedStatusAsync();
                await this.RefreshPublishedInstancesAsync();
            }
            catch (Exception ex)
            {
                throw new ControlUserException("Failed to refresh the published status", ex);
            }
        }

        /// <summary>
        /// CanExecute stays false unless a branch sets it. Publish needs permission, an item,
        /// validity and no unsaved changes. The refresh commands need their busy flags clear.
        /// Unpublish needs a PublishedStatusInfo parameter whose status is Published.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PublishItem)
                {
                    if (this.IsPublishAllowed &&
                        this.PublishableObject != null &&
                        this.PublishableObject.IsValid &&
                        this.PublishableObject.PersistanceState == ePersistanceState.Unchanged)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (
                    e.Command == ResonanceCommands.RefreshItem &&
                    this.IsRefreshingLatestStatus == false)
                {
                    e.CanExecute = true;
                }
                else if (
                    e.Command == ResonanceCommands.RefreshItems &&
                    this.IsLoadingInstances == false)
                {
                    e.CanExecute = true;
                }
                else if (
                    e.Command == ResonanceCommands.UnpublishItem &&
                    e.Parameter is PublishedStatusInfo parameter &&
                    parameter.Status == PublishedStatus.Published)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The busy flags are checked again because Execute can be invoked without CanExecute being
        /// consulted. The refresh tasks are started without being awaited.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PublishItem)
                {
                    this.Control_SaveAndPublishItem();
                }
                else if (
                    e.Command == ResonanceCommands.RefreshItem &&
                    this.IsRefreshingLatestStatus == false)
                {
                    this.RefreshLatestPublishedStatusAsync();
                }
                else if (
                    e.Command == ResonanceCommands.RefreshItems &&
                    this.IsLoadingInstances == false)
                {
                    this.RefreshPublishedInstancesAsync();
                }
                else if (e.Command == ResonanceCommands.UnpublishItem)
                {
                    // The cast relies on CanExecute having enabled UnpublishItem only for a
                    // PublishedStatusInfo parameter.
                    this.Control_UnpublishItem((PublishedStatusInfo)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Used by the plain CLR properties above; the dependency properties notify through WPF's
        /// own property system instead.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
