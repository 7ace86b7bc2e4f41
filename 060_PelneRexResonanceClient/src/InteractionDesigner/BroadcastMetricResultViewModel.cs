/*
 * Wraps one broadcast metric result and its channel execution ID as a category item, and loads the
 * response items for that metric's state on demand. Each property raises change notification only
 * when its stored value differs from the new one, so bound views are not refreshed for no change.
 * LoadResponseFeed sets the loading and failure flags around one asynchronous fetch keyed by
 * ChannelExecutionID and the metric's StateName, and stores what it gets in ResponseItems.
 */
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    public class BroadcastMetricResultViewModel : CategoryItemViewModel
    {
        private int _channelExecutionID;
        private BroadcastMetricResult _innerMetricResult;
        private bool _responseFeedLoadFailed;
        private bool _isLoadingResponseFeed;
        private List<BroadcastResponseItem> _responseItems;

        public BroadcastMetricResultViewModel(BroadcastMetricResult metricResult, int channelExecutionID)
        {
            this.InnerMetricResult = metricResult;
            this.ChannelExecutionID = channelExecutionID;
        }

        public int ChannelExecutionID
        {
            get => _channelExecutionID;
            set
            {
                if (_channelExecutionID != value)
                {
                    _channelExecutionID = value;
                    this.RaisePropertyChanged(nameof(ChannelExecutionID));
                }
            }
        }

        public BroadcastMetricResult InnerMetricResult
        {
            get
            {
                return _innerMetricResult;
            }
            set
            {
                if (_innerMetricResult != value)
                {
                    _innerMetricResult = value;
                    this.RaisePropertyChanged(nameof(InnerMetricResult));
                }
            }
        }

        /// <summary>
        /// Returns at once while a load is running or once items are present, so after a successful
        /// load later calls fetch nothing. A null result or a failure leaves ResponseItems null, so
        /// a later call tries again.
        /// </summary>
        public async Task LoadResponseFeed()
        {
            if (this.IsLoadingResponseFeed || this.ResponseItems != null)
            {
                return;
            }

            try
            {
                // Both flags are set before the await so a bound view can show progress and drop
                // an earlier failure state while the fetch runs.
                this.IsLoadingResponseFeed = true;
                this.ResponseFeedLoadFailed = false;

                // If InnerMetricResult is null, reading StateName throws and the catch below
                // handles it like a failed fetch.
                var result = await ClientJobHelper.GetBroadcastResponseFeedAsync(this.ChannelExecutionID, this.InnerMetricResult.StateName);
                if (result != null)
                {
                    this.ResponseItems = result.ResponseItems;
                }
                else
                {
                    this.ResponseItems = null;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the UI exception handler instead of being rethrown from
                // here; ResponseFeedLoadFailed is how a bound view learns the load failed.
                this.ResponseFeedLoadFailed = true;
                this.ResponseItems = null;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // The loading flag is cleared on every path, otherwise the guard at the top would
                // block every later retry.
                this.IsLoadingResponseFeed = false;
            }
        }

        public bool ResponseFeedLoadFailed
        {
            get => _responseFeedLoadFailed;
            set
            {
                if (_responseFeedLoadFailed != value)
                {
                    _responseFeedLoadFailed = value;
                    this.RaisePropertyChanged(nameof(ResponseFeedLoadFailed));
                }
            }
        }

        public bool IsLoadingResponseFeed
        {
            get => _isLoadingResponseFeed;
            set
            {
                if (_isLoadingResponseFeed != value)
                {
                    _isLoadingResponseFeed = value;
                    this.RaisePropertyChanged(nameof(IsLoadingResponseFeed));
                }
            }
        }

        public List<BroadcastResponseItem> ResponseItems
        {
            get => _responseItems;
            set
            {
                // This is a reference comparison, so assigning a different list with the same
                // contents still raises notification.
                if (_responseItems != value)
                {
                    _responseItems = value;
                    this.RaisePropertyChanged(nameof(ResponseItems));
                }
            }
        }
    }
}
