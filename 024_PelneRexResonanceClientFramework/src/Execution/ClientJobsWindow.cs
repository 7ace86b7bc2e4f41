using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Storage;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// The My Jobs window: the current user's client jobs of the last week, newest first, or only
    /// those of one file once SetRelatedFile has been called. Closing it by the user hides it, so the
    /// command handler can show it again; Close from code closes it.
    /// </summary>
    public class ClientJobsWindow : Window
    {
        private readonly ClientSession _session;
        private readonly ListView _jobsListView = new ListView();
        private FileStorageItem? _relatedFile;
        private bool _closeRequested;

        public ClientJobsWindow(ClientSession session)
        {
            _session = session;
            this.Title = "My Jobs";
            this.Width = 760;
            this.Height = 420;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            var view = new GridView();
            foreach (var (header, path) in new[] { ("Name", "Name"), ("Type", "JobType"), ("Status", "Status"), ("Submitted", "Submitted"), ("Last event", "LastEvent"), ("Message", "LastStatusMessage") })
            {
                view.Columns.Add(new GridViewColumn() { Header = header, DisplayMemberBinding = new Binding(path) });
            }
            _jobsListView.View = view;

            var refreshButton = new Button() { Content = "Refresh", Margin = new Thickness(4), HorizontalAlignment = HorizontalAlignment.Right, MinWidth = 80 };
            refreshButton.Click += (_, _) => this.Refresh();
            var panel = new DockPanel();
            DockPanel.SetDock(refreshButton, Dock.Top);
            panel.Children.Add(refreshButton);
            panel.Children.Add(_jobsListView);
            this.Content = panel;
            this.Loaded += (_, _) => this.Refresh();
        }

        /// <summary>Shows only the jobs of the file and reloads them.</summary>
        public void SetRelatedFile(FileStorageItem file)
        {
            _relatedFile = file;
            this.Title = file == null ? "My Jobs" : $"My Jobs: {file.Name}";
            this.Refresh();
        }

        /// <summary>Reloads the jobs from the server.</summary>
        public void Refresh()
        {
            var parameters = new ClientJobSearchParameters()
            {
                StartDate = DateTime.Now.AddDays(-7),
                EndDate = DateTime.Now.AddMinutes(1),
                ObjectID = _relatedFile?.ID,
            };
            var results = ClientJobService.SearchCurrentUserClientJobs(parameters);
            _jobsListView.ItemsSource = results?.JobsResults;
            var sorted = CollectionViewSource.GetDefaultView(_jobsListView.ItemsSource);
            if (sorted != null)
            {
                sorted.SortDescriptions.Clear();
                sorted.SortDescriptions.Add(new SortDescription("Submitted", ListSortDirection.Descending));
            }
        }

        /// <summary>Closes the window for good (the handler then builds a new one).</summary>
        public new void Close()
        {
            _closeRequested = true;
            base.Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (!_closeRequested && this.Owner != null && this.Owner.IsVisible)
            {
                e.Cancel = true;
                this.Hide();
            }

            base.OnClosing(e);
        }
    }
}
