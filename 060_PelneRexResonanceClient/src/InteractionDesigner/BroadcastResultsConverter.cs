/*
 * Turns a list of broadcast activity results into category view models for a WPF binding, one per
 * activity, with child items for its metrics. Each category's icon comes from the channel in
 * Channels whose ID matches the activity's ChannelID, rendered by a shared image converter. A
 * default image path is used when no channel matches or Channels is unset. Only metrics with a
 * feed become children, sorted by state name, and each receives the activity's channel execution
 * ID so it can load its own response feed. The first category is marked selected.
 */
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows.Media;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    [ValueConversion(typeof(List<BroadcastActivityResults>), typeof(List<CategoryViewModel>))]
    public class BroadcastResultsConverter : IValueConverter
    {
        /// <summary>
        /// A single static converter instance is shared by every BroadcastResultsConverter.
        /// </summary>
        public static ChannelToImageSourceConverter ChannelConverter = new ChannelToImageSourceConverter();

        public Channels Channels { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var viewModels = new List<CategoryViewModel>();
            var activityResults = value as List<BroadcastActivityResults>;

            if (activityResults != null)
            {
                foreach (var activityResult in activityResults)
                {
                    // Declared as object so it can hold either this pack URI string or the
                    // ImageSource produced below.
                    object imageSourceToUse = "pack://application:,,,/PelneRex.Client;component/images/node_64.png";

                    if (this.Channels != null)
                    {
                        // Only the first channel with a matching ID is used; any later duplicates
                        // are ignored.
                        var channel = this.Channels.Where(channel => channel.ID == activityResult.ChannelID).FirstOrDefault();
                        if (channel != null)
                        {
                            imageSourceToUse = (ImageSource)ChannelConverter.Convert(channel, typeof(ImageSource), null, null);
                        }
                    }

                    var viewModel = new CategoryViewModel
                    {
                        ImageSource = imageSourceToUse,
                        Tag = activityResult
                    };

                    viewModel.Name = activityResult.Name;

                    // Metrics without a feed are left out entirely, so an activity whose metrics
                    // all lack feeds shows as a category with no children.
                    foreach (var metricResult in activityResult.MetricResults.Where(result => result.HasFeed).OrderBy(result => result.StateName))
                    {
                        viewModel.Items.Add(new BroadcastMetricResultViewModel(metricResult, activityResult.ChannelExecutionID)
                        {
                            ParentViewModel = viewModel,
                            Label = metricResult.StateName,
                            Tag = metricResult
                        });
                    }

                    viewModels.Add(viewModel);
                }
            }

            // A null or non-list value leaves the list empty, and then nothing is selected.
            if (viewModels.Any())
            {
                viewModels.First().IsSelected = true;
            }

            return viewModels;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
