/*
 * Keeps a scroll viewer's content at least MinContentWidth by MinContentHeight. Whenever the
 * viewer loads, becomes visible or changes size, it compares each viewport dimension with its
 * minimum. When the viewport is smaller, the content is pinned to the minimum and that axis's
 * scroll bar is shown. Otherwise the content's explicit size is cleared and that scroll bar is
 * disabled. The two axes are handled independently, and any exception goes to the shared UI
 * exception handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls;
using Shared = global::PelneRex.Shared;

public class DynamicScrollViewer : ScrollViewer
{
    /// <summary>
    /// The NaN default makes every "viewport &lt; minimum" comparison false, so an unset minimum
    /// leaves the content auto-sized and that scroll bar disabled.
    /// </summary>
    public static readonly DependencyProperty MinContentWidthProperty = DependencyProperty.Register("MinContentWidth", typeof(double), typeof(DynamicScrollViewer), new UIPropertyMetadata(double.NaN));

    public static readonly DependencyProperty MinContentHeightProperty = DependencyProperty.Register("MinContentHeight", typeof(double), typeof(DynamicScrollViewer), new UIPropertyMetadata(double.NaN));

    public double MinContentWidth
    {
        get { return (double)GetValue(MinContentWidthProperty); }
        set { SetValue(MinContentWidthProperty, value); }
    }

    public double MinContentHeight
    {
        get { return (double)GetValue(MinContentHeightProperty); }
        set { SetValue(MinContentHeightProperty, value); }
    }

    public DynamicScrollViewer()
    {
        // All three events feed the same update, so the layout is re-evaluated on first load, on
        // every resize and on each return to visibility.
        Loaded += ScrollViewer_Loaded;
        IsVisibleChanged += ScrollViewer_IsVisibleChanged;
        SizeChanged += ScrollViewer_SizeChanged;
    }

    private void ScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        UpdateScrollViewer((ScrollViewer)sender);
    }

    private void ScrollViewer_Loaded(object sender, RoutedEventArgs e)
    {
        UpdateScrollViewer((ScrollViewer)sender);
    }

    private void ScrollViewer_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Only the transition to visible triggers an update; hiding the viewer leaves the last
        // settings in place.
        if ((bool)e.NewValue)
        {
            UpdateScrollViewer((ScrollViewer)sender);
        }
    }

    /// <summary>
    /// Sets both the content size and the scroll bar visibility in one pass, so the two always
    /// match after each event.
    /// </summary>
    private void UpdateScrollViewer(ScrollViewer scrollViewer)
    {
        try
        {

            FrameworkElement? scrollableContent = null;
            // Content that is not a FrameworkElement has no Width/Height to pin, so only the
            // scroll bar visibility is changed for it.
            if (scrollViewer.Content is FrameworkElement fe)
            {
                scrollableContent = fe;
            }

            // A zero viewport, as before the first layout pass, skips this axis entirely and keeps
            // whatever size and visibility were set before.
            if (scrollViewer.ViewportWidth > 0)
            {
                // Example: viewport 300 with minimum 500 pins the content to 500 wide and shows
                // the horizontal bar; a 600 viewport clears the width and disables the bar.
                if (scrollViewer.ViewportWidth < MinContentWidth)
                {
                    if (scrollableContent != null)
                    {
                        scrollableContent.Width = MinContentWidth;
                    }
                    scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                }
                else
                {
                    if (scrollableContent != null)
                    {
                        // NaN removes the pinned width so the content returns to automatic sizing
                        // within the viewport.
                        scrollableContent.Width = double.NaN;
                    }
                    // A disabled scroll bar makes the viewer measure its content at the viewport
                    // width instead of letting it extend horizontally.
                    scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                }
            }

            if (scrollViewer.ViewportHeight > 0)
            {
                if (scrollViewer.ViewportHeight < MinContentHeight)
                {
                    if (scrollableContent != null)
                    {
                        scrollableContent.Height = MinContentHeight;
                    }
                    scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                }
                else
                {
                    if (scrollableContent != null)
                    {
                        scrollableContent.Height = double.NaN;
                    }
                    scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
                }
            }
        }
        catch (Exception e)
        {
            // UI is not critical, may fail out if the window HWND is torn down before we process a
            // status update. Drop the exception.
            Shared.AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
        }
    }
}
