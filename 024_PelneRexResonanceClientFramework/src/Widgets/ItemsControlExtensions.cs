/*
 * Scrolls an ItemsControl either back to its top or so that a given item's container sits at the
 * top-left of the viewport. Each public method first calls its Try counterpart, which finds the
 * ScrollContentPresenter and the IScrollInfo that holds the offsets. If that attempt fails,
 * usually because a container or template part has not been generated yet, a ListBox is asked to
 * scroll the item into view. The Try method is then queued once more on the dispatcher, and the
 * result of that retry is not checked.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public static class ItemsControlExtensions
    {
        public static void ScrollToTopLeft(
            this ItemsControl itemsControl,
            object item)
        {
            bool success = TryScrollToTopLeft(itemsControl, item);
            if (!success)
            {
                // ScrollIntoView makes a virtualizing ListBox generate the item's container, which
                // the deferred retry needs; other ItemsControl types rely on the retry alone.
                if (itemsControl is ListBox)
                {
                    (itemsControl as ListBox).ScrollIntoView(item);
                }

                // The retry runs asynchronously after this call returns, at Render priority, which
                // gives layout a chance to create the missing containers first.
                itemsControl.Dispatcher.BeginInvoke(
                    DispatcherPriority.Render,
                    new Action(() =>
                    {
                        TryScrollToTopLeft(itemsControl, item);
                    }));
            }
        }

        /// <summary>
        /// Returns false only when no ScrollContentPresenter is found; once one is found it reports
        /// true even if vertical scrolling is disabled.
        /// </summary>
        private static bool TryScrollToTop(
            this ItemsControl itemsControl)
        {
            var scrollContentPresenter = itemsControl.GetDescendantByType(typeof(ScrollContentPresenter));
            if (scrollContentPresenter == null)
            {
                return false;
            }

            if (scrollContentPresenter is ScrollContentPresenter presenter)
            {
                // With CanContentScroll the offsets belong to the scrolled content, or to the
                // items panel that is the first visual child of an ItemsPresenter, falling back to
                // the presenter; without it the presenter scrolls by itself.
                var scrollInfo = presenter.CanContentScroll
                    ? presenter.Content as IScrollInfo ?? FirstVisualChild(presenter.Content as ItemsPresenter) as IScrollInfo ?? presenter
                    : presenter as IScrollInfo;

                if (scrollInfo.CanVerticallyScroll)
                {
                    scrollInfo.SetVerticalOffset(0);
                }

                return true;
            }

            return false;
        }

        public static void ScrollToTop(
            this ItemsControl itemsControl)
        {
            bool success = TryScrollToTop(itemsControl);
            if (!success)
            {
                // An empty ListBox has no first item, so only the deferred retry is queued.
                if (itemsControl is ListBox && itemsControl.Items.Count > 0)
                {
                    (itemsControl as ListBox).ScrollIntoView(itemsControl.Items[0]);
                }

                itemsControl.Dispatcher.BeginInvoke(
                    DispatcherPriority.Render,
                    new Action(() =>
                    {
                        TryScrollToTop(itemsControl);
                    }));
            }
        }

        private static bool TryScrollToTopLeft(
            this ItemsControl itemsControl,
            object item)
        {
            // ContainerFromItem gives null when the item has no generated container, for example
            // when it is virtualized away, which sends the caller into its fallback.
            var container = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as UIElement;
            
            if (container == null)
            {
                return false;
            }
            
            ScrollContentPresenter presenter = null;
            // Walks up from the container and stops at the ItemsControl, so a scroller outside the
            // control is never picked up.
            for (Visual vis = container; vis != null && vis != itemsControl; vis = VisualTreeHelper.GetParent(vis) as Visual)
            {
                if ((presenter = vis as ScrollContentPresenter) != null)
                {
                    break;
                }
            }

            if (presenter == null)
            {
                return false;
            }

            var scrollInfo = presenter.CanContentScroll
                ? presenter.Content as IScrollInfo ?? FirstVisualChild(presenter.Content as ItemsPresenter) as IScrollInfo ?? presenter
                : presenter as IScrollInfo;

            var containerSize = container.RenderSize;

            // Find center of ListBoxItem container and translate to absolute position
            var transform = container.TransformToAncestor(scrollInfo as Visual);
            var containerCenter = transform.Transform(new Point(containerSize.Width / 2, containerSize.Height / 2));

            containerCenter.Y += scrollInfo.VerticalOffset;
            containerCenter.X += scrollInfo.HorizontalOffset;

            // The container's top-left corner is mapped into the scroll owner's coordinates and
            // shifted by the current offsets, turning a viewport position into a content position:
            // a container 40 units below the viewport top with a vertical offset of 100 gives a
            // new offset of 140.
            var containerLeftCorner = transform.Transform(new Point(0, 0));
            containerLeftCorner.Y += scrollInfo.VerticalOffset;
            containerLeftCorner.X += scrollInfo.HorizontalOffset;

            // An axis that cannot scroll keeps its current offset.
            if (scrollInfo.CanVerticallyScroll)
            {
                scrollInfo.SetVerticalOffset(containerLeftCorner.Y);
            }
            if (scrollInfo.CanHorizontallyScroll)
            {
                scrollInfo.SetHorizontalOffset(containerLeftCorner.X);
            }

            return true;
        }

        private static double CenteringOffset(double center, double viewport, double extent)
        {
            return Math.Min(extent - viewport, Math.Max(0, center - viewport / 2));
        }

        /// <summary>
        /// Returns null for a null or childless element; used to reach the items panel inside an
        /// ItemsPresenter.
        /// </summary>
        private static DependencyObject FirstVisualChild(Visual visual)
        {
            if (visual == null)
            {
                return null;
            }
            if (VisualTreeHelper.GetChildrenCount(visual) == 0)
            {
                return null;
            }

            return VisualTreeHelper.GetChild(visual, 0);
        }
    }
}
