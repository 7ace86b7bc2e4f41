using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.Pages
{
	/// <summary>
	/// Builds one key-metric view model per summary row, setting this version against the sum of
	/// all other versions; any mismatch in the bound values gives an empty list, never null.
	/// </summary>
	public class PublishResultKeyMetricMultiConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			var result = new List<PublishResultKeyMetricViewModel>();

			// Only the exact string "OnlyShowValidCharts" turns on dropping metrics whose total is
			// zero or negative.
			var ignoreZerosForSendouts = parameter is string && (string)parameter == "OnlyShowValidCharts";

			var publishSerializorTypeName = string.Empty;

			if (values != null && values[0] is IPublishable)
			{
				publishSerializorTypeName = ((IPublishable)values[0]).TypeName;
			}
			else if (values != null && (values[0] is IPublishable || values[0] is Interaction))
			{
				// No need to CoC this; this is simple enough!
				publishSerializorTypeName = "Interaction";
			}

			// Needs exactly three bound values, with both summary collections typed exactly as
			// List, or nothing is produced.
			if (!String.IsNullOrEmpty(publishSerializorTypeName) && values.Length == 3 && values[1] is List<PublishedResultSummary> && values[2] is List<PublishedResultSummary>)
			{
				// Different publishable types have different equivalent key metrics (this feels a bit sucky!)
				// Sendout: Send (Sendout), Click,
				// Asset: Send (Sendout), Click
				// Webform: Show, Submit
				// Landing Page: Show, Submit, Goal
				IEnumerable<PublishedResultSummary> keyResultList;
				
				if (publishSerializorTypeName == "Landing Page")
				{
					keyResultList = (values[1] as List<PublishedResultSummary>).Where(prs => prs.PublishObjectType == PublishedObjectType.LandingPage || prs.PublishObjectType == PublishedObjectType.WebForm);
				}
				else if (publishSerializorTypeName == "Interaction")
				{
					keyResultList = (values[1] as List<PublishedResultSummary>).Where(prs => prs.PublishObjectType == PublishedObjectType.Interaction);
				}
				else
				{
					// Any type name other than "Landing Page" or "Interaction" falls here, and
					// goal rows are left out.
					keyResultList = (values[1] as List<PublishedResultSummary>).Where(prs => (prs.PublishObjectType == PublishedObjectType.OutboundMessage || prs.PublishObjectType == PublishedObjectType.GoalDrivenContent || prs.PublishObjectType == PublishedObjectType.RealtimeDecision) && !prs.IsGoal);
				}

				var instanceResultList = (List<PublishedResultSummary>)values[2];

				using (var totalResultEnumerator = keyResultList.GetEnumerator())
				{
					// For the key metrics, we only want to see the true "Total", not visible filtered totals, as these
					// key metrics are intended to actually reflect the complete scope of "all results" for a given publishing item.
					while (totalResultEnumerator.MoveNext())
					{
						var totalResult = totalResultEnumerator.Current;

						// Referral results never get a key metric, whatever the parameter says.
						if (totalResult.ResultTypeID == WebPublishingHelper.ReferralMetricID)
						{
							continue;
						}

						if (ignoreZerosForSendouts && totalResult.TotalValue <= decimal.Zero)
							continue;

						var viewModel = new PublishResultKeyMetricViewModel()
						{
							Label = totalResult.Name,
							TotalValue = totalResult.TotalValue,
						};

						if (
							publishSerializorTypeName == "Asset" ||
							publishSerializorTypeName == "Smart Asset" ||
                            publishSerializorTypeName == "Realtime Decision")
						{
							// The "Send" stat for Assets should really be the number "Impressions".
							viewModel.Label = "Impression";
						}

						// Main values.
						var instanceResult = instanceResultList
							.Where(instanceResult => instanceResult.ResultTypeID == totalResult.ResultTypeID)
							.FirstOrDefault();

						if (instanceResult != null)
						{
							viewModel.InstanceValue = instanceResult.TotalValue;
							viewModel.ChartSeries.Add(new ChartSeriesItem(instanceResult.TotalValue, "This version"));
							// The other-versions slice is total minus instance, so a total of 100
							// with 30 for this version charts 30 and 70.
							viewModel.ChartSeries.Add(new ChartSeriesItem((totalResult.TotalValue - instanceResult.TotalValue), "All other versions"));
						}
						else
						{
							// No matching results for this instance.
							viewModel.InstanceValue = decimal.Zero;
							// With no instance row this version counts as zero and the whole total
							// goes to the other versions.
							viewModel.ChartSeries.Add(new ChartSeriesItem(decimal.Zero, "This version"));
							viewModel.ChartSeries.Add(new ChartSeriesItem((totalResult.TotalValue), "All other versions"));
						}

						result.Add(viewModel);
					}
				}
			}

			return result;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw PelneRexException.NotSupportedException("ConvertBack");
		}
	}
}
