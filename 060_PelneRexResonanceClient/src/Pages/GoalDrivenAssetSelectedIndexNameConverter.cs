/*
 * Takes a GoalDrivenAsset and an Int32 index from a multi-binding, and returns the content item at
 * that position in the asset's content list, or null when the inputs don't match.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Exceptions;
using System.Linq;

namespace PelneRex.Resonance.Client.Pages
{
	public class GoalDrivenAssetSelectedIndexNameConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// We are looking for a GoalDrivenAsset by the SelectedIndex.
			if (values != null && values.Length == 2 && values[0] is GoalDrivenAsset && values[1] is Int32)
			{
				var goalDrivenAsset = (GoalDrivenAsset)values[0];
				var goalDrivenAssetIndex = (Int32)values[1];


				if (goalDrivenAsset.ContentList != null && goalDrivenAssetIndex <= goalDrivenAsset.ContentList.Count)
				{
					var targetGoalDrivenAssetItem = goalDrivenAsset.ContentList.GetItemOnOrder(goalDrivenAssetIndex);

					if (targetGoalDrivenAssetItem != null)
					{
						return targetGoalDrivenAssetItem;
					}
				}

			}

			// Null covers every other case: the wrong number or types of values, no content list,
			// an index above the list's count, or no item found.
			return null;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// Only one-way binding is supported.
			throw PelneRexException.NotSupportedException("ConvertBack");
		}
	}
}
