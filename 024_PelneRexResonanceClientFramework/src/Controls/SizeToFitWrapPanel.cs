/*
 * Lays out visible children in rows of equal-width columns, with the column count derived from the
 * panel width divided by a minimum column width. Widgets hosted as the Content of a RadListBoxItem
 * can span one column, two columns or the whole row, depending on their size and edit mode.
 * MeasureOverride and ArrangeOverride repeat the same column arithmetic and the same walk over
 * children, so a change to one must be mirrored in the other or the measured sizes and the
 * arranged rectangles will disagree. When a wide item has no room left in its row it moves to the
 * next row, and the item before it is stretched to fill the gap. Measure also writes
 * WidgetSizeOverride back to each widget, which is state held outside the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using PelneRex.Shared.Personalization;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A WrapPanel which expands the last item in each row to fill the remaining space in the row.
    /// </summary>
    public class SizeToFitWrapPanel : WrapPanel
    {
        /// <summary>
        /// Minimum width of one column; the column count is floor(width / this). Defaults to 10,
        /// and changing it re-runs measure.
        /// </summary>
        public static readonly DependencyProperty MinPanelWidthProperty = DependencyProperty.Register(
            "MinPanelWidth",
            typeof(double), 
            typeof(SizeToFitWrapPanel),
            new FrameworkPropertyMetadata((Double)10, FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Cap on the width of a one-column child; NaN, the default, means no cap, and the cap is
        /// ignored whenever ExpandWidgetSizeToFill is false.
        /// </summary>
        public static readonly DependencyProperty MaxPanelWidthProperty = DependencyProperty.Register(
            "MaxPanelWidth",
            typeof(double),
            typeof(SizeToFitWrapPanel),
            new FrameworkPropertyMetadata(Double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public double MinPanelWidth
        {
            get { return (double)GetValue(MinPanelWidthProperty); }
            set { SetValue(MinPanelWidthProperty, value); }
        }

        public double MaxPanelWidth
        {
            get { return (double)GetValue(MaxPanelWidthProperty); }
            set { SetValue(MaxPanelWidthProperty, value); }
        }

        /// <summary>
        /// When true and the width is under 1500, 100 is subtracted from MinPanelWidth before
        /// columns are counted, so narrow layouts fit more columns.
        /// </summary>
        public static readonly DependencyProperty ReduceMinWidthWhenLowResolutionProperty = DependencyProperty.Register(
            "ReduceMinWidthWhenLowResolution",
            typeof(bool),
            typeof(SizeToFitWrapPanel),
            new FrameworkPropertyMetadata(false));

        public bool ReduceMinWidthWhenLowResolution
        {
            get { return (bool)GetValue(ReduceMinWidthWhenLowResolutionProperty); }
            set { SetValue(ReduceMinWidthWhenLowResolutionProperty, value); }
        }

        /// <summary>
        /// When true, every widget is laid out as Wide, which takes precedence over both edit mode
        /// and the widget's own size.
        /// </summary>
        public static readonly DependencyProperty UseWideModeForWidgetEditModeProperty = DependencyProperty.Register(
            "UseWideModeForWidgetEditMode",
            typeof(bool),
            typeof(SizeToFitWrapPanel),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public bool UseWideModeForWidgetEditMode
        {
            get { return (bool)GetValue(UseWideModeForWidgetEditModeProperty); }
            set { SetValue(UseWideModeForWidgetEditModeProperty, value); }
        }

        /// <summary>
        /// When false, an odd column count above 2 is reduced by one, MaxPanelWidth is ignored, and
        /// the item before a wrapped wide item is not stretched. Defaults to true.
        /// </summary>
        public static readonly DependencyProperty ExpandWidgetSizeToFillProperty = DependencyProperty.Register(
            "ExpandWidgetSizeToFill",
            typeof(bool),
            typeof(SizeToFitWrapPanel),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public bool ExpandWidgetSizeToFill
        {
            get { return (bool)GetValue(ExpandWidgetSizeToFillProperty); }
            set { SetValue(ExpandWidgetSizeToFillProperty, value); }
        }

        /// <summary>
        /// Measures the children of a <see cref="SizeToFitWrapPanel"/> to prepare for arranging them during the <see cref="ArrangeOverride"/> pass.
        /// </summary>
        /// <param name="availableSize">The size that is available to the element after it's parent is
        ///             accounted for. Accounting for the Margin is handled in the Layout system.</param>
        /// <returns>
        /// The desired size of this element in layout.
        /// </returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            // Stays 0 by 0 when Children is null.
            Size desiredSize = new Size(0, 0);
            double childMinWidth = this.MinPanelWidth;
            // Example: MinPanelWidth 400 with the reduction on and a width of 1300 gives 300, and
            // floor(1300 / 300) = 4 columns.
            if (ReduceMinWidthWhenLowResolution && availableSize.Width < 1500)
            {
                childMinWidth -= 100;
            }
            if (base.Children != null)
            {
                var children = base.Children.Cast<UIElement>().Where(child => child.IsVisible).ToList();
                int columns = 1;
                // With unbounded width, every visible child gets its own column; with no visible
                // children the count stays 1.
                if (!Double.IsPositiveInfinity(availableSize.Width))
                {
                    columns = (int)System.Math.Floor(availableSize.Width / childMinWidth);
                    if (columns < 1)
                        columns = 1;
                }
                else if (children.Any())
                {
                    columns = children.Count;
                }
                // Keeps the count even so that two wide items fill a row exactly: 5 becomes 4 and
                // 3 becomes 2, while 1 and 2 are unchanged.
                if (!ExpandWidgetSizeToFill && columns > 2 && columns % 2 == 1)
                {
                    columns--;
                }
                // Set childWidth.
                bool moreThanDouble = false;
                var childSize = availableSize;
                // childSize keeps the available height, and its width is one column; with
                // unbounded width this is infinity divided by the count, which is still infinite.
                childSize.Width = availableSize.Width / columns;
                double? maxWidth = !double.IsNaN(this.MaxPanelWidth) && this.ExpandWidgetSizeToFill
                    ? this.MaxPanelWidth
                    : null;
                if (maxWidth != null)
                {
                    childSize.Width = Math.Min(childSize.Width, maxWidth.Value);
                }
                // A single column wider than 1.9 times the minimum has nearly two columns of room.
                // Example: minimum 400 and width 790 give floor(1.97) = 1 column, and 790 > 760,
                // so Normal widgets are recorded for the Wide override.
                if (columns == 1 && childSize.Width > childMinWidth * 1.9)
                {
                    moreThanDouble = true;
                }

                int columnsFilled = 0;
                double rowHeight = 0;
                double totalHeight = 0;
                UIElement lastChild = null;
                // Columns the previous child took in the current row (1 for one-column, 2 for
                // wide, 0 for full-row); the wrap branch uses it to decide how far to stretch that
                // child.
                int lastChildMeasureOverride = 0;
                List<IWidget> doubledWidgets = new List<IWidget>();
                foreach (var child in children)
                {
                    // Only a widget that is the Content of a RadListBoxItem gets size handling;
                    // every other child takes the else branch and counts as one column.
                    Widget widget = child is RadListBoxItem ? (child as RadListBoxItem).Content as Widget : null;
                    if (widget != null)
                    {
                        var size = widget.WidgetSize;
                        // Precedence is UseWideModeForWidgetEditMode, then edit mode, then the
                        // widget's own WidgetSize.
                        if (UseWideModeForWidgetEditMode)
                            size = WidgetSize.Wide;
                        else if (widget.IsInEditMode)
                            size = WidgetSize.FitToWidth;

                        switch (size)
                        {
                            case WidgetSize.Normal:
                                child.Measure(childSize);
                                columnsFilled++;
                                lastChildMeasureOverride = 1;
                                if (moreThanDouble && !doubledWidgets.Contains(widget))
                                    doubledWidgets.Add(widget);
                                break;
                            case WidgetSize.Wide:
                                // With a single column, a wide widget takes that one column at
                                // normal width.
                                if (columns == 1)
                                {
                                    child.Measure(childSize);
                                    columnsFilled++;
                                    lastChildMeasureOverride = 1;
                                }
                                else if (columnsFilled < columns - 1)
                                {
                                    // At least two columns are still free in this row, so the
                                    // child is measured at double width.
                                    child.Measure(new Size(childSize.Width * 2, childSize.Height));
                                    columnsFilled += 2;
                                    lastChildMeasureOverride = 2;
                                }
                                else
                                {
                                    // Exactly one column is left here, because a full row would
                                    // already have been closed. Example with 3 columns: two normal
                                    // items fill 2, and a wide item then fails 2 < 2, so it wraps
                                    // to a new row.
                                    child.Measure(new Size(childSize.Width * 2, childSize.Height));

                                    // The previous child takes the freed column: one-column
                                    // becomes two widths, two-column becomes three. Example with 3
                                    // columns: wide then wide re-measures the first at 3 widths.
                                    // Stretched widgets are recorded so they receive the Wide
                                    // override.
                                    if (lastChild != null && lastChildMeasureOverride > 0 && this.ExpandWidgetSizeToFill)
                                    {
                                        // Re-measure the last child in the row so it expands to fill the remaining space.
                                        if (lastChildMeasureOverride == 1)
                                        {
                                            lastChild.Measure(new Size(childSize.Width * 2, childSize.Height));
                                        }
                                        else
                                        {
                                            lastChild.Measure(new Size(childSize.Width * 3, childSize.Height));
                                        }
                                        if (lastChild is RadListBoxItem)
                                        {
                                            IWidget lastWidget = (lastChild as RadListBoxItem).Content as IWidget;
                                            if (lastWidget != null)
                                            {
                                                if (!doubledWidgets.Contains(lastWidget))
                                                {
                                                    doubledWidgets.Add(lastWidget);
                                                }
                                            }
                                        }
                                    }

                                    // Closes the current row; the new row starts with two columns
                                    // taken, and its height restarts so that only this child
                                    // counts toward it.
                                    totalHeight += rowHeight;
                                    rowHeight = 0;
                                    columnsFilled = 2;
                                    lastChildMeasureOverride = 2;
                                }
                                break;
                            case WidgetSize.FitToWidth:
                                // A full-width child gets the whole available width rather than
                                // the capped column width.
                                child.Measure(new Size(availableSize.Width, childSize.Height));
                                // If the row already holds items, that row is closed first so this
                                // child starts its own row; setting columnsFilled to columns makes
                                // the check below close the row right after it.
                                if (columnsFilled == 0)
                                {
                                    columnsFilled = columns;
                                }
                                else
                                {
                                    totalHeight += rowHeight;
                                    columnsFilled = columns;
                                    rowHeight = 0;
                                }
                                // 0 means no later wrap will try to stretch this full-row child.
                                lastChildMeasureOverride = 0;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Non-widget children take one column at the column width and are never
                        // recorded as doubled.
                        child.Measure(childSize);
                        columnsFilled++;
                        lastChildMeasureOverride = 1;
                    }

                    // A row is as tall as its tallest child.
                    rowHeight = System.Math.Max(rowHeight, child.DesiredSize.Height);
                    if (columnsFilled >= columns)
                    {
                        totalHeight += rowHeight;
                        rowHeight = 0;
                        columnsFilled = 0;
                    }

                    lastChild = child;
                }

                // Writes the result to each widget: Wide for recorded widgets, and null for the
                // rest, which clears any override left by an earlier measure at another width.
                foreach (var child in children)
                {
                    if (child is RadListBoxItem)
                    {
                        Widget widget = (child as RadListBoxItem).Content as Widget;
                        if (widget != null)
                        {
                            if (doubledWidgets.Contains(widget))
                            {
                                widget.WidgetSizeOverride = WidgetSize.Wide;
                            }
                            else
                            {
                                widget.WidgetSizeOverride = null;
                            }
                        }
                    }
                }

                // A trailing partial row still adds its height.
                if (columnsFilled < columns)
                {
                    totalHeight += rowHeight;
                }
                desiredSize.Height = Math.Max(desiredSize.Height, totalHeight);
                // Desired width is the available width when finite, otherwise 0; desired height is
                // the available height when finite, and the summed row heights only when the
                // height is unbounded.
                desiredSize.Width = Double.IsPositiveInfinity(availableSize.Width) ? desiredSize.Width : availableSize.Width;
                desiredSize.Height = Double.IsPositiveInfinity(availableSize.Height) ? desiredSize.Height : availableSize.Height;
            }
            return desiredSize;
        }

        /// <summary>
        /// Arranges children of a <see cref="SizeToFitWrapPanel"/> during the arrange pass, so that the last child expands to fit extra space in the row.
        /// </summary>
        /// <param name="finalSize">The final size.</param>
        /// <returns>
        /// The actual size that is used after the element is arranged in layout.
        /// </returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            // Repeats the column arithmetic of MeasureOverride using finalSize and places children
            // by walking the same rules; it reads sizes only from DesiredSize and does not
            // recompute doubled widgets.
            if (base.Children != null)
            {
                //Get MinPanelWidth
                double childMinWidth = this.MinPanelWidth;
                if (ReduceMinWidthWhenLowResolution && finalSize.Width < 1500)
                {
                    childMinWidth -= 100;
                }
                var children = base.Children.Cast<UIElement>().Where(child => child.IsVisible).ToList();
                if (children.Any())
                {
                    double actualX = 0;
                    double actualY = 0;
                    int columns = 1;
                    if (!Double.IsPositiveInfinity(finalSize.Width))
                    {
                        columns = (int)System.Math.Floor(finalSize.Width / childMinWidth);
                        if (columns < 1)
                            columns = 1;
                    }
                    else if (children.Any())
                    {
                        columns = children.Count;
                    }
                    if (!ExpandWidgetSizeToFill && columns > 2 && columns % 2 == 1)
                    {
                        columns--;
                    }
                    // childWidth is the uncapped column width and drives the x advance, while
                    // normalChildWidth is capped and sets child widths. Example: width 1200, 3
                    // columns and a max of 350 give 350-wide children at x 0, 400 and 800.
                    double childWidth = finalSize.Width/columns;
                    double? maxWidth = !double.IsNaN(this.MaxPanelWidth) && this.ExpandWidgetSizeToFill
                        ? this.MaxPanelWidth
                        : null;
                    var normalChildWidth = childWidth;
                    if (maxWidth != null)
                    {
                        normalChildWidth = Math.Min(normalChildWidth, maxWidth.Value);
                    }

                    int columnsFilled = 0;
                    double rowHeight = 0;
                    UIElement lastChild = null;
                    int lastChildMeasureOverride = 0;
                    foreach (var child in children)
                    {
                        // Reset for each child; a wide child sets it to two column widths so
                        // actualX moves past both columns.
                        var columnWidth = childWidth;
                        Widget widget = child is RadListBoxItem ? (child as RadListBoxItem).Content as Widget : null;
                        if (widget != null)
                        {
                            var size = widget.WidgetSize;
                            if (UseWideModeForWidgetEditMode)
                                size = WidgetSize.Wide;
                            else if (widget.IsInEditMode)
                                size = WidgetSize.FitToWidth;

                            switch (size)
                            {
                                case WidgetSize.Normal:
                                    // Height comes from the measured DesiredSize, so shorter
                                    // children in a row are not stretched to the row height.
                                    child.Arrange(new Rect(actualX, actualY, normalChildWidth, child.DesiredSize.Height));
                                    columnsFilled++;
                                    lastChildMeasureOverride = 1;
                                    break;
                                case WidgetSize.Wide:
                                    if (columns == 1)
                                    {
                                        child.Arrange(new Rect(actualX, actualY, normalChildWidth, child.DesiredSize.Height));
                                        columnsFilled++;
                                        lastChildMeasureOverride = 1;
                                    }
                                    else if (columnsFilled < columns - 1)
                                    {
                                        child.Arrange(new Rect(actualX, actualY, normalChildWidth * 2, child.DesiredSize.Height));
                                        columnsFilled += 2;
                                        columnWidth = childWidth * 2;
                                        lastChildMeasureOverride = 2;
                                    }
                                    else
                                    {
                                        // The previous child's x is found by stepping back from
                                        // actualX by the columns it used. Example: column width
                                        // 300 and a previous one-column child give 900 - 300 =
                                        // 600. It is re-arranged on the same row at 2 or 3 normal
                                        // widths, matching measure.
                                        if (lastChild != null && lastChildMeasureOverride > 0 && this.ExpandWidgetSizeToFill)
                                        {
                                            // Re-arrange the last child in the row so it expands to fill the remaining space.
                                            var lastChildActualX = actualX - columnWidth * lastChildMeasureOverride;
                                            if (lastChildMeasureOverride == 1)
                                            {
                                                lastChild.Arrange(new Rect(lastChildActualX, actualY, normalChildWidth * 2, lastChild.DesiredSize.Height));
                                            }
                                            else
                                            {
                                                lastChild.Arrange(new Rect(lastChildActualX, actualY, normalChildWidth * 3, lastChild.DesiredSize.Height));
                                            }
                                        }

                                        // The wide child then starts the next row at x 0, below
                                        // the current row.
                                        actualX = 0;
                                        actualY += rowHeight;
                                        rowHeight = 0;
                                        child.Arrange(new Rect(actualX, actualY, normalChildWidth * 2, child.DesiredSize.Height));
                                        columnsFilled = 2;
                                        columnWidth = childWidth * 2;
                                        lastChildMeasureOverride = 2;
                                    }
                                    break;
                                case WidgetSize.FitToWidth:
                                    if (columnsFilled == 0)
                                    {
                                        // The row is empty, so the full-width child starts it at
                                        // the full final width.
                                        child.Arrange(new Rect(actualX, actualY, finalSize.Width, child.DesiredSize.Height));
                                        columnsFilled = columns;
                                    }
                                    else
                                    {
                                        // The current row is closed first so the full-width child
                                        // sits alone on its own row.
                                        actualX = 0;
                                        actualY += rowHeight;
                                        child.Arrange(new Rect(actualX, actualY, finalSize.Width, child.DesiredSize.Height));
                                        rowHeight = 0;
                                        columnsFilled = columns;
                                    }
                                    lastChildMeasureOverride = 0;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            child.Arrange(new Rect(actualX, actualY, normalChildWidth, child.DesiredSize.Height));
                            columnsFilled++;
                            lastChildMeasureOverride = 1;
                        }
                        rowHeight = System.Math.Max(rowHeight, child.DesiredSize.Height);
                        // A full row moves placement to x 0 on the next row; otherwise x advances
                        // by this child's column span.
                        if (columnsFilled >= columns)
                        {
                            actualX = 0;
                            actualY += rowHeight;
                            rowHeight = 0;
                            columnsFilled = 0;
                        }
                        else
                        {
                            actualX += columnWidth;
                        }
                        lastChild = child;
                    }
                }
            }
            // Always reports finalSize as the used size.
            return finalSize;
        }
    }
}
