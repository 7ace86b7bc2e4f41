using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// Contract between the dashboard and a widget for display, configuration and refresh.
    /// </summary>
    public interface IWidgetControl : IUserInterfacePlugin, INotifyPropertyChanged
    {
        IWidget CreateNewWidgetInstance();

        string DesignerResourceDictionarySource { get; }

        ISerializor AttachedObject { get; set; }

        string EditModeNameSubTitleText { get; set; }

        /// <summary>
        /// Allow the dashboard ui to determine if this widget can copy its data to the clipboard.
        /// </summary>
        bool CanCopyDataToClipboard { get; }

        /// <summary>
        /// Whether this widget can be refreshed on a schedule.
        /// </summary>
        bool IsAutoRefreshEnabled { get; set; }

        /// <summary>
        /// If <see cref="IsAutoRefreshEnabled"/> is true, the interval at which the widget will automatically refresh.
        /// </summary>
        TimeSpan AutoRefreshInterval { get; set; }

        /// <summary>
        /// When the last auto refresh happened for this widget.
        /// </summary>
        DateTime LastAutoRefreshTime { get; set; }

        bool IsShareSupported { get; set; }

        IWidget Widget { get; set; }

        /// <summary>
        /// Whether the widget supports manual configuration.
        /// </summary>
        bool IsConfigurationSupported { get; set; }

        /// <summary>
        /// Whether refreshing is supported. The UI will show a refresh button.
        /// </summary>
        bool IsRefreshSupported { get; set; }

        bool IsRefreshButtonVisible { get; set; }

        bool IsRefreshing { get; set; }

        /// <summary>
        /// If the <see cref="Refresh"/> should be run synchronously (false) or asynchronously (true).
        /// </summary>
        bool IsRefreshAsync { get; set; }

        /// <summary>
        /// Whether this item should be processed as specifically being added (true).
        /// </summary>
        bool IsAddNewWidget { get; set; }

        /// <summary>
        /// The optional parameter selects which part of the widget the call targets; null means the
        /// whole widget.
        /// </summary>
        bool CanRefresh(string parameter = null);

        bool GetIsRefreshing(string parameter = null);

        /// <summary>
        /// Kept per parameter so separate parts can show their own refreshing state.
        /// </summary>
        void SetIsRefreshing(bool value, string parameter = null);

        void Refresh();

        /// <summary>
        /// Used when IsRefreshAsync is true, so the refresh runs as a background client job instead
        /// of Refresh.
        /// </summary>
        IClientJobDefinition GetAysncRefreshJobDefinition(string parameter = null);

        /// <summary>
        /// Object handed to the background job and later applied by ApplyAsyncResults.
        /// </summary>
        ISerializor GetAsyncRefreshObject();

        /// <summary>
        /// Apply the async refresh object after it has been modified by the background job.
        /// </summary>
        /// <param name="jobSummary"></param>
        /// <param name="results"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        bool ApplyAsyncResults(ClientJobSummary jobSummary, IClientJobResults results, string parameter = null);

        void ClearResults(string parameter = null);

        /// <summary>
        /// Called when the dashboard context changes so the widget can update for the new context.
        /// </summary>
        void OnDashboardContextChanged(DashboardContext context);
    }
}
