/*
 * Turns a list of decision attribute factory items into one root TreeViewItemViewModel for a tree
 * view. AddItem walks each item depth-first and nests a child view model under its parent. Any
 * value that is not such a list is passed through unchanged, and ConvertBack throws, so the
 * binding works one way only.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Decisions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    [ValueConversion(typeof(List<DecisionAttributeFactoryItem>), typeof(TreeViewItemViewModel))]
    public class DecisionAttributeViewModelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is List<DecisionAttributeFactoryItem> items)
            {
                string parentName;
                // The root takes its label from the first item's parent name. When the list is
                // empty, the parent is null or the name is empty, it falls back to the localized
                // DecisionCriteria text.
                if (items.Any() && items.First().Parent != null && !string.IsNullOrEmpty(items.First().Parent.Name))
                {
                    parentName = items.First().Parent.Name;
                }
                else
                {
                    parentName = PelneRex.Client.Globalization.Shared.DecisionCriteria;
                }

                // The root has no parent view model and only groups the top-level items.
                var parent = new TreeViewItemViewModel(null, false) { Name = parentName };

                foreach (var item in items)
                {
                    AddItem(item, parent);
                }
                return parent;
            }
            return value;
        }

        /// <summary>
        /// Recursion ends at items whose Children is null or empty, so the tree's depth matches the
        /// source data.
        /// </summary>
        private void AddItem(DecisionAttributeFactoryItem factoryItem, TreeViewItemViewModel parentViewModel)
        {
            TreeViewItemViewModel childItem = new TreeViewItemViewModel(parentViewModel, false)
            {
                Name = factoryItem.Name,
                Description = factoryItem.Description,
                Tag = factoryItem
            };
            parentViewModel.Children.Add(childItem);
            if (factoryItem.Children?.Any() == true)
            {
                foreach (var item in factoryItem.Children)
                {
                    AddItem(item, childItem);
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The tree is built only for display, so a conversion back to the list is refused.
            throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
