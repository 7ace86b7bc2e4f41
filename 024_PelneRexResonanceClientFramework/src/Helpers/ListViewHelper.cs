/*
 * Builds the columns of a ListView's GridView at runtime and then points ItemsSource at the rows.
 * For a DataTable, each column that is not excluded becomes an ExtendedGridViewColumn. It shows an
 * image cell for BitmapImage columns and a trimmed text cell for the rest, with integer and
 * floating-point values formatted and right-aligned. For a customer search result, columns bind by
 * position into each row's Values through two converters. Clearing is queued on a dispatcher.
 * Failures are wrapped in framework exceptions, except failures inside the queued work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.Process.SingleView;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    using TextBlock = System.Windows.Controls.TextBlock;
    using Shared = global::PelneRex.Client.Globalization.Shared;
    public class ListViewHelper
    {
        /// <summary>
        /// Binds every column, with nothing excluded.
        /// </summary>
        public static void BindDatatableToResults(DataTable results, ListView destinationListView)
        {
            BindDatatableToResults(results, null, destinationListView);
        }

        /// <summary>
        /// The list view's View must be a GridView, or the cast fails and the error is wrapped.
        /// Existing columns are cleared first, so calling this again replaces the layout instead of
        /// adding to it.
        /// </summary>
        public static void BindDatatableToResults(DataTable results, List<string>? excludeColumns, ListView destinationListView)
        {
            try
            {
                var gridView = (GridView)destinationListView.View;
                gridView.Columns.Clear();

                foreach (DataColumn column in results.Columns)
                {
                    // Exclusion is an exact match on ColumnName through List.Contains. A null list
                    // excludes nothing.
                    if (excludeColumns is not null && excludeColumns.Contains(column.ColumnName))
                        continue;

                    var gridViewColumn = new ExtendedGridViewColumn();
                    var gridViewCellTemplate = new DataTemplate();

                    // DataColumn.Caption falls back to ColumnName when no caption was set.
                    gridViewColumn.Header = column.Caption;
                    gridViewColumn.Width = 150;
                    // Header shows the caption, which can differ from the column name, so the real
                    // column name is kept on the column itself.
                    gridViewColumn.BoundColumnName = column.ColumnName;
                    // DataRowView exposes each column as a bindable property, so a path equal to
                    // the column name resolves against the rows of DefaultView.
                    var binding = new Binding(column.ColumnName);

                    FrameworkElementFactory cellTemplateFactory;
                    // Matches only columns whose declared DataType is exactly BitmapImage. Their
                    // cells become 20 by 20 images with a hint tooltip instead of text.
                    if (column.DataType == typeof(BitmapImage))
                    {
                        cellTemplateFactory = new FrameworkElementFactory(typeof(Image));
                        cellTemplateFactory.SetBinding(Image.SourceProperty, binding);
                        cellTemplateFactory.SetValue(Image.HeightProperty, 20.0);
                        cellTemplateFactory.SetValue(Image.WidthProperty, 20.0);
                        cellTemplateFactory.SetValue(Image.ToolTipProperty, Shared.SelectThisRowToViewExtraDetails);
                    }
                    else
                    {
                        cellTemplateFactory = new FrameworkElementFactory(typeof(TextBlock));
                        cellTemplateFactory.SetBinding(TextBlock.TextProperty, binding);
                        cellTemplateFactory.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                        cellTemplateFactory.SetValue(TextBlock.MarginProperty, new Thickness(0, 0, 4, 0));
                        // The #,#0 pattern groups thousands and shows no decimals, so under a
                        // comma-separated culture 1234567 becomes 1,234,567.
                        if (column.DataType == typeof(int) || column.DataType == typeof(long))
                        {
                            // make it format with separator
                            binding.Converter = new FormattingConverter();
                            binding.ConverterParameter = "{0:#,#0}";
                            cellTemplateFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
                            // FindResource throws if the key cannot be found from this list view,
                            // and that failure is wrapped by the outer catch.
                            gridViewColumn.HeaderTemplate = (DataTemplate)destinationListView.FindResource("ListViewRightAlignedHeaderTemplate");
                        }
                        else if (column.DataType == typeof(decimal) || column.DataType == typeof(double))
                        {
                            // make it format with separator
                            binding.Converter = new FormattingConverter();
                            // The #,#0.0000 pattern always shows four decimals, so 1234.5 becomes
                            // 1,234.5000. Types other than the numeric ones handled here keep the
                            // plain, left-aligned binding.
                            binding.ConverterParameter = "{0:#,#0.0000}";
                            cellTemplateFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
                            gridViewColumn.HeaderTemplate = (DataTemplate)destinationListView.FindResource("ListViewRightAlignedHeaderTemplate");
                        }
                    }
                    gridViewCellTemplate.VisualTree = cellTemplateFactory;
                    gridViewColumn.CellTemplate = gridViewCellTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }

                // DefaultView supplies DataRowView items whose column properties match the binding
                // paths built above.
                destinationListView.ItemsSource = results.DefaultView;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToBindTheDatatableToTheResultsGridview(ex);
            }
        }

        /// <summary>
        /// A null result clears both the columns and the items. If the view is not a GridView,
        /// nothing is changed at all, and the old ItemsSource stays.
        /// </summary>
        public static void BindResultsToGridView(CustomerViewSearchResult? searchResult, ListView listView)
        {
            try
            {
                if (listView.View is GridView gridView)
                {
                    gridView.Columns.Clear();

                    if (searchResult is not null)
                    {
                        // Build the columns to show the result set.
                        var columnIndex = 0;
                        var valueConverter = new ValueToDisplayValueMultiConverter();
                        var converter = new ViewAttributeNameConverter { ViewAttributes = searchResult.AttributeGroup.ViewAttributes.ToList() };

                        foreach (var attribute in searchResult.AttributeGroup.ViewAttributes!)
                        {
                            var gridViewColumn = new GridViewColumn();

                            // The header falls back from the view attribute's name, to the
                            // underlying attribute's name, to a localized "unnamed" label.
                            if (!string.IsNullOrEmpty(attribute.Name))
                            {
                                gridViewColumn.Header = attribute.Name;
                            }
                            else if (!string.IsNullOrEmpty(attribute.Attribute?.Name))
                            {
                                gridViewColumn.Header = attribute.Attribute.Name;
                            }
                            else
                            {
                                gridViewColumn.Header = Shared.Unnamed;
                            }

                            var multiBinding = new MultiBinding { Converter = valueConverter };
                            // Cells bind by position, so each row's Values must be in the same
                            // order as ViewAttributes. For example, the third attribute binds
                            // Values[2].Value.
                            multiBinding.Bindings.Add(new Binding($"Values[{columnIndex}].Value"));
                            // The multi-converter receives the raw value together with whatever
                            // the attribute-name converter returns for that value's
                            // ViewAttributeID when given the "datatype" parameter.
                            var binding = new Binding($"Values[{columnIndex}].ViewAttributeID") { Converter = converter, ConverterParameter = "datatype" };
                            multiBinding.Bindings.Add(binding);

                            var cellTemplateFactory = new FrameworkElementFactory(typeof(TextBlock));
                            cellTemplateFactory.SetBinding(TextBlock.TextProperty, multiBinding);
                            cellTemplateFactory.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                            if (attribute.Attribute != null)
                            {
                                // Integer, big-integer, bool and decimal attributes are
                                // right-aligned. Attributes with no underlying Attribute stay
                                // left-aligned.
                                if (attribute.Attribute.DataType == Resonance.DatabaseObjects.ColumnDataType.Integer ||
                                    attribute.Attribute.DataType == Resonance.DatabaseObjects.ColumnDataType.BigInteger ||
                                    attribute.Attribute.DataType == Resonance.DatabaseObjects.ColumnDataType.Bool ||
                                    attribute.Attribute.DataType == Resonance.DatabaseObjects.ColumnDataType.Decimal)
                                {
                                    cellTemplateFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
                                }
                            }

                            var gridViewCellTemplate = new DataTemplate { VisualTree = cellTemplateFactory };
                            gridViewColumn.CellTemplate = gridViewCellTemplate;
                            gridViewColumn.Width = 150;
                            gridView.Columns.Add(gridViewColumn);
                            // The index advances once per attribute, named or not, so it stays in
                            // step with the positions in Values.
                            columnIndex += 1;
                        }
                        listView.ItemsSource = searchResult.AttributeGroup.ResultRows;
                    }
                    else
                    {
                        listView.ItemsSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToBindTheSearchResultsToResultsGridview(ex);
            }
        }

        /// <summary>
        /// The clearing is queued with BeginInvoke, so the method returns before anything is
        /// cleared and can be called from a non-UI thread. Errors inside the queued work are
        /// swallowed. The outer catch covers only failures to queue, and wraps them in a page
        /// exception rather than a helper exception.
        /// </summary>
        public static void ClearGridView(Dispatcher dispatcher, ListView listView)
        {
            try
            {
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new System.Action(() =>
                {
                    try
                    {
                        if (listView.View is GridView gridView)
                        {
                            gridView.Columns.Clear();
                            listView.ItemsSource = null;
                        }
                    }
                    catch
                    {
                    }
                }));
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToClearGridview(ex);
            }
        }
    }
}
