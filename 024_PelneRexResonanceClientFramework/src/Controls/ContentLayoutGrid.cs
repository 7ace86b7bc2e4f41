/*
 * A WPF Grid that rebuilds its rows and columns from a bound ContentLayout and paints dashed
 * separator lines between the cells. The layout's sizes are scaled to fit the control's own Width
 * and Height, less its margins. The static constructor registers the ContentLayout property and
 * hooks Width and Height changes. Assigning a layout swaps in a property observer that watches its
 * rows, columns, width and height. Each of these triggers funnels into UpdateLayoutGrid, and
 * OnRender then draws separators from the resulting actual sizes, while callback exceptions go to
 * the shared UI handler instead of propagating.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class ContentLayoutGrid : Grid
    {
        /// <summary>
        /// Shared by every instance: half-opaque black with dashes of 4 on and 4 off, measured in
        /// multiples of the pen thickness.
        /// </summary>
        private static readonly Pen GridLine;

        /// <summary>
        /// Kept so the handlers can be unregistered when the layout is replaced; null while no
        /// layout is set.
        /// </summary>
        private PropertyObserver<ContentLayout>? _contentLayoutPropertyObserver;

        static ContentLayoutGrid()
        {
            GridLine = new Pen
            {
                Brush = new SolidColorBrush(Colors.Black) { Opacity = 0.5 },
                DashStyle = new DashStyle(new double[] { 4, 4 }, 0)
            };

            // AffectsRender makes a layout swap also re-run OnRender, so the separator lines are
            // redrawn.
            ContentLayoutProperty = DependencyProperty.Register(
                                        "ContentLayout",
                                        typeof(ContentLayout),
                                        typeof(ContentLayoutGrid),
                                        new FrameworkPropertyMetadata(
                                            null,
                                            FrameworkPropertyMetadataOptions.AffectsRender,
                                            propertyChangedCallback: OnContentLayoutChanged));
            // Width and Height are hooked rather than actual sizes because the scale in
            // UpdateLayoutGrid is computed from these explicit values.
            FrameworkElement.WidthProperty.OverrideMetadata(
                                        typeof(ContentLayoutGrid),
                                        new FrameworkPropertyMetadata(
                                            propertyChangedCallback: OnSizeChanged));
            FrameworkElement.HeightProperty.OverrideMetadata(
                                        typeof(ContentLayoutGrid),
                                        new FrameworkPropertyMetadata(
                                            propertyChangedCallback: OnSizeChanged));
        }

        public ContentLayout? ContentLayout
        {
            get => (ContentLayout?)GetValue(ContentLayoutProperty);
            set => SetValue(ContentLayoutProperty, value);
        }

        public static readonly DependencyProperty ContentLayoutProperty;

        private static void OnSizeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var thisControl = (ContentLayoutGrid)sender;
                thisControl.UpdateLayoutGrid();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private static void OnContentLayoutChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var thisControl = (ContentLayoutGrid)sender;
                // The old observer is unhooked first, so later edits to the previous layout stop
                // rebuilding this grid; the null-forgiving operator relies on an observer existing
                // whenever the old value was a layout.
                if (e.OldValue is ContentLayout)
                {
                    thisControl._contentLayoutPropertyObserver!.UnregisterHandler(cL => cL.RowDefinitions)
                                                            .UnregisterHandler(cL => cL.ColumnDefinitions)
                                                            .UnregisterHandler(cL => cL.Width)
                                                            .UnregisterHandler(cL => cL.Height);
                    thisControl._contentLayoutPropertyObserver = null;
                }
                if (e.NewValue is ContentLayout contentLayout)
                {
                    thisControl._contentLayoutPropertyObserver = new PropertyObserver<ContentLayout>(contentLayout)
                        .RegisterHandler(cL => cL.RowDefinitions, cL => thisControl.OnContentLayoutPropertyChanged())
                        .RegisterHandler(cL => cL.ColumnDefinitions, cL => thisControl.OnContentLayoutPropertyChanged())
                        .RegisterHandler(cL => cL.Width, cL => thisControl.OnContentLayoutPropertyChanged())
                        .RegisterHandler(cL => cL.Height, cL => thisControl.OnContentLayoutPropertyChanged());
                }
                // This also runs when the new value is null, which leaves the grid with no
                // definitions and therefore a single cell.
                thisControl.UpdateLayoutGrid();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void OnContentLayoutPropertyChanged()
        {
            try
            {
                UpdateLayoutGrid();
                // Edits inside the layout do not pass through the AffectsRender property, so the
                // redraw of the separator lines has to be requested here.
                InvalidateVisual();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public void UpdateLayoutGrid()
        {
            try
            {
                ColumnDefinitions.Clear();
                RowDefinitions.Clear();
                if (ContentLayout is ContentLayout layout)
                {
                    double scale = 1.0;

                    // Width and Height are NaN when unset, so the checks below fail and scale
                    // stays 1.0.
                    var actualHeight = this.Height - this.Margin.Bottom - this.Margin.Top;
                    var actualWidth = this.Width - this.Margin.Left - this.Margin.Right;
                    var definedMinHeight = layout.MinHeight;
                    // The reference size is the larger of MinHeight and Height; for example,
                    // MinHeight 300 and Height 400 give 400.
                    if (layout.Height != null && layout.Height > definedMinHeight)
                    {
                        definedMinHeight = layout.Height ?? 0;
                    }
                    var definedMinWidth = layout.MinWidth;
                    if (layout.Width != null && layout.Width > definedMinWidth)
                    {
                        definedMinWidth = layout.Width ?? 0;
                    }

                    // The smaller of the two ratios is kept so the whole layout fits. For example,
                    // a 500 by 600 control with a 500 by 400 layout gives a height ratio of 1.5
                    // and a width ratio of 1.0, so scale becomes 1.0. If the height ratio cannot
                    // be computed, the width ratio can only lower the scale below 1.0.
                    if (actualHeight > 0.0 && definedMinHeight > 0.0)
                    {
                        scale = actualHeight / definedMinHeight;
                    }
                    if (actualWidth > 0.0 && definedMinWidth > 0.0)
                    {
                        var scaleByWidth = actualWidth / definedMinWidth;
                        if (scaleByWidth < scale)
                        {
                            scale = scaleByWidth;
                        }
                    }

                    if (layout.RowDefinitions != null)
                    {
                        foreach (var row in layout.RowDefinitions)
                        {
                            var actualRow = new RowDefinition();
                            // A null or non-positive HTMLHeight fails this lifted comparison, so
                            // the row keeps its default star height and shares the leftover space.
                            if (row.HTMLHeight > 0)
                            {
                                // For example, an HTMLHeight of 100 at scale 1.5 gives a fixed row
                                // of 150 pixels.
                                actualRow.Height = new GridLength(scale * row.HTMLHeight.Value);
                            }
                            RowDefinitions.Add(actualRow);
                        }
                    }

                    if (layout.ColumnDefinitions != null)
                    {
                        foreach (var col in layout.ColumnDefinitions)
                        {
                            var actualCol = new ColumnDefinition();
                            // As with rows, columns without a positive HTMLWidth stay star-sized.
                            if (col.HTMLWidth > 0)
                            {
                                actualCol.Width = new GridLength(scale * col.HTMLWidth.Value);
                            }
                            ColumnDefinitions.Add(actualCol);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            try
            {
                base.OnRender(dc);

                double actualHeight = 0;
                foreach (RowDefinition row in RowDefinitions)
                {
                    // The last row is skipped, so lines appear only between rows and never on the
                    // bottom edge. The running sum gives each boundary: rows of 100, 50 and 80
                    // draw lines at y=100 and y=150.
                    if (row != RowDefinitions.Last())
                    {
                        actualHeight += row.ActualHeight;
                        dc.DrawLine(GridLine, new System.Windows.Point(0, actualHeight), new System.Windows.Point(ActualWidth, actualHeight));
                    }
                }

                double partialWidth = 0;
                foreach (ColumnDefinition col in ColumnDefinitions)
                {
                    // Vertical counterpart of the row loop, skipping the last column so that no
                    // line sits on the right edge.
                    if (col != ColumnDefinitions.Last())
                    {
                        partialWidth += col.ActualWidth;
                        dc.DrawLine(GridLine, new System.Windows.Point(partialWidth, 0), new System.Windows.Point(partialWidth, ActualHeight));
                    }
                }
            }
            catch { }
        }
    }
}
