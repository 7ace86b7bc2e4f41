/*
 * Designer panel for the Rebrandly web adaptor that fills the adaptor's workspace and domain lists
 * through one background worker. The refresh button sends a "load_workspaces" request. Changing
 * the selected workspace sends a "load_domains" request carrying that workspace's id. DoWork runs
 * the request through ClientJobHelper.PerformOfflineConfiguration and deserializes the JSON body
 * into a DTO list. RunWorkerCompleted copies that list onto the current RebrandlyAdaptor's
 * Workspaces or Domains. Because the worker is shared, a new request is dropped while one is
 * running.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.ClientFramework.AdaptorDesigner;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.WebAdapters.Rebrandly;
using PelneRex.Resonance.WebAdapters.Rebrandly.Models;
using PelneRex.Resonance.WebAdapters.Rebrandly.Models.Configuration;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.WebAdapters.RebrandlyClient
{
    [ResonancePlugin("2DC9E352-7E21-4761-B1B0-3E92A2D9EB2F",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.RebrandlyAdapterAdmin",
        Type = "WebAdaptorDesigner",
        IsAdministrationRequired = false,
        XAMLFileName = "/PelneRex.Client;component/RebrandlyAdaptorAdmin.xaml")]
    public partial class RebrandlyAdaptorAdmin : WebAdaptorDesignerBase, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Serves both request kinds: the Request string decides what DoWork fetches, and the
        /// runtime type of the result decides which list RunWorkerCompleted replaces.
        /// </summary>
        private readonly System.ComponentModel.BackgroundWorker _loadWorkspacesBackgroundWorker;
        /// <summary>
        /// Armed whenever the current adaptor changes, so the next workspace selection change is
        /// ignored instead of loading domains; the selection handler clears it.
        /// </summary>
        private bool _workspaceSelectionTracker;

        public RebrandlyAdaptorAdmin()
        {
            InitializeComponent();

            // Handlers are wired once here. DoWork runs off the UI thread, while
            // RunWorkerCompleted returns to the WPF thread that called RunWorkerAsync.
            this._loadWorkspacesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this._loadWorkspacesBackgroundWorker.DoWork += this.LoadWorkspacesBackgroundWorker_DoWork;
            this._loadWorkspacesBackgroundWorker.RunWorkerCompleted += this.LoadWorkspacesBackgroundWorker_RunWorkerCompleted;
        }

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        public override string DisplayName => "Rebrandly";

        public override string Icon => "/PelneRex.Client;component/images/webstats_64.png";

        public override ISerializor CreateNewObjectInstance()
        {
            return new RebrandlyAdaptor();
        }

        public override Type ObjectType => typeof(RebrandlyAdaptor);

        public override bool CleanAuthWebBrowserCache => true;

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentAdaptor is not RebrandlyAdaptor rebrandlyAdaptor)
                {
                    return;
                }

                // A busy worker would make RunWorkerAsync throw InvalidOperationException, so a
                // click during any running load is silently ignored rather than queued.
                if (this._loadWorkspacesBackgroundWorker.IsBusy)
                {
                    return;
                }

                // Value stays null here; DoWork passes string.Empty for this request instead.
                LoadItemsArgs loadItemsArgs = new()
                {
                    Id = rebrandlyAdaptor.ID,
                    Request = "load_workspaces",
                    Context = this.DisplayName,
                    PageHost = this.PageHost,
                };

                this._loadWorkspacesBackgroundWorker.RunWorkerAsync(loadItemsArgs);
            }
            catch (Exception exception)
            {
                // Refresh failures go to LoggerHelper, unlike the selection and completion
                // handlers, which use the UI exception handler.
                _ = LoggerHelper.HandleException(exception, "Business Error");
            }
        }

        protected override void OnCurrentAdaptorChanged()
        {
            this._workspaceSelectionTracker = true;
        }

        private void WorkspacesComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Each case returns and clears the tracker. With no Rebrandly adaptor, or nothing
                // deselected, as on a first selection, it returns. It also returns when the
                // tracker is armed. Example: after an adaptor switch, the first selection change
                // only clears the flag, and the following user change loads domains.
                if (this.CurrentAdaptor is not RebrandlyAdaptor rebrandlyAdaptor ||
                    e.RemovedItems.Count == 0 ||
                    this._workspaceSelectionTracker)
                {
                    this._workspaceSelectionTracker = false;
                    return;
                }

                if (rebrandlyAdaptor.Workspace is null)
                {
                    // A cleared workspace selection reaches the user as a UserException through
                    // the catch below.
                    throw new UserException("Please select workspace");
                }

                // As with refresh, a domain load requested while a workspace load is still running
                // is dropped.
                if (this._loadWorkspacesBackgroundWorker.IsBusy)
                {
                    return;
                }

                LoadItemsArgs loadItemsArgs = new()
                {
                    Id = rebrandlyAdaptor.ID,
                    Request = "load_domains",
                    Value = rebrandlyAdaptor.Workspace.WorkspaceId,
                    Context = this.DisplayName,
                    PageHost = this.PageHost,
                };

                this._loadWorkspacesBackgroundWorker.RunWorkerAsync(loadItemsArgs);
            }
            catch (Exception exception)
            {
                _ = AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        private void LoadWorkspacesBackgroundWorker_DoWork(object? sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Both callers pass a LoadItemsArgs, so the cast holds. An unknown Request matches no
            // case and leaves Result null, which the completion handler ignores.
            LoadItemsArgs loadItemsArgs = (LoadItemsArgs)e.Argument!;
            switch (loadItemsArgs.Request)
            {
                case "load_workspaces":
                    {
                        OfflineConfigurationResults results = ClientJobHelper.PerformOfflineConfiguration(loadItemsArgs.PageHost.CurrentSession, loadItemsArgs.Id, loadItemsArgs.Request, string.Empty, loadItemsArgs.Context!);

                        // A server-reported error becomes an exception, which BackgroundWorker
                        // captures into e.Error for RunWorkerCompleted.
                        if (!string.IsNullOrWhiteSpace(results.ErrorMessage))
                        {
                            throw PelneRexException.WithMessage(results.ErrorMessage);
                        }

                        // An empty body leaves Result null, so the existing workspace list is kept
                        // unchanged.
                        if (string.IsNullOrWhiteSpace(results.ResultBody))
                        {
                            return;
                        }

                        e.Result = JsonConvert.DeserializeObject<List<WorkspaceDto>>(results.ResultBody!);
                        break;
                    }
                case "load_domains":
                    {
                        OfflineConfigurationResults results = ClientJobHelper.PerformOfflineConfiguration(loadItemsArgs.PageHost.CurrentSession, loadItemsArgs.Id, loadItemsArgs.Request, loadItemsArgs.Value, loadItemsArgs.Context!);

                        if (!string.IsNullOrWhiteSpace(results.ErrorMessage))
                        {
                            throw PelneRexException.WithMessage(results.ErrorMessage);
                        }

                        // As with workspaces, an empty body keeps the current domain list.
                        if (string.IsNullOrWhiteSpace(results.ResultBody))
                        {
                            return;
                        }

                        e.Result = JsonConvert.DeserializeObject<List<DomainDto>>(results.ResultBody!);
                        break;
                    }
            }
        }

        private void LoadWorkspacesBackgroundWorker_RunWorkerCompleted(object? sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error is not null)
                {
                    // Only the message of the worker's exception is kept, wrapped as a
                    // UserException for display.
                    throw UserException.WithMessage(e.Error.Message);
                }

                // The adaptor is read again at completion, since the request carried only its Id.
                if (this.CurrentAdaptor is not RebrandlyAdaptor rebrandlyAdaptor)
                {
                    return;
                }

                if (e.Result is List<WorkspaceDto> workspaces)
                {
                    // Each DTO's Id and Name become a new configuration Workspace, and the whole
                    // list replaces the previous one.
                    rebrandlyAdaptor.Workspaces = [.. workspaces.Select(x => new PelneRex.Resonance.WebAdapters.Rebrandly.Models.Configuration.Workspace { WorkspaceId = x.Id, WorkspaceName = x.Name })];
                    return;
                }

                if (e.Result is List<DomainDto> domains)
                {
                    // Domains are rebuilt the same way from DomainDto Id and Name, replacing the
                    // earlier list.
                    rebrandlyAdaptor.Domains = [.. domains.Select(x => new PelneRex.Resonance.WebAdapters.Rebrandly.Models.Configuration.Domain { DomainId = x.Id, DomainName = x.Name })];
                    return;
                }
            }
            catch (Exception exception)
            {
                _ = AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
    }
}
