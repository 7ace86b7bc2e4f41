/*
 * Stops a tree view from jumping sideways when one of its items is brought into view. On a
 * bring-into-view request from a TreeViewItem, the handler finds the enclosing TreeView, gets the
 * scroll viewer named "_tv_scrollviewer_" from its template, and records the horizontal offset. It
 * then arms a one-shot ScrollChanged handler, which puts that offset back once and unsubscribes. A
 * background-priority dispatcher callback disarms the handler if no scroll change follows. The
 * three fields are shared by these handlers and only ever describe the latest request.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Resources
{
    public partial class RPResources : ResourceDictionary
    {
        /// <summary>
        /// Horizontal offset recorded before the item is scrolled into view; the ScrollChanged
        /// handler scrolls back to it.
        /// </summary>
        double _treeViewHorizScrollPos;
        /// <summary>
        /// True from arming until the first scroll change or the background disarm; the
        /// ScrollChanged handler restores the offset only while this is set.
        /// </summary>
        bool _treeViewResetHorizScroll = false;
        /// <summary>
        /// Scroll viewer of the latest request; the disarm callback compares against it so an older
        /// callback cannot clear a newer arm.
        /// </summary>
        ScrollViewer _treeViewScrollViewer;

        public RPResources()
        {
            InitializeComponent();
        }

        private void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            try
            {
                // A sender that is not a TreeViewItem throws here and ends up in the catch below.
                TreeViewItem treeViewItem = (TreeViewItem)sender;

                //we capture the value before the view changes
                TreeView treeView = this.GetParentTree(treeViewItem) as TreeView;
                if (treeView != null)
                {
                    //capture the scrollviewer so we can swap back later and avoid left scrolling
                    _treeViewScrollViewer = treeView.Template.FindName("_tv_scrollviewer_", treeView) as ScrollViewer;
                    if (_treeViewScrollViewer != null)
                    {
                        // Removing before adding keeps at most one subscription, so repeated
                        // requests do not stack handlers.
                        _treeViewScrollViewer.ScrollChanged -= new ScrollChangedEventHandler(TreeViewScrollViewerScrollChanged);
                        _treeViewScrollViewer.ScrollChanged += new ScrollChangedEventHandler(TreeViewScrollViewerScrollChanged);
                        _treeViewResetHorizScroll = true;
                        // Local copy for the lambda, since the field may point at another viewer
                        // by the time the callback runs.
                        ScrollViewer armedScrollViewer = _treeViewScrollViewer;
                        //disarm after layout in case no scroll change follows
                        armedScrollViewer.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                        {
                            armedScrollViewer.ScrollChanged -= new ScrollChangedEventHandler(TreeViewScrollViewerScrollChanged);
                            // The flag is cleared only if no newer request has replaced the viewer
                            // in the meantime.
                            if (_treeViewScrollViewer == armedScrollViewer)
                            {
                                _treeViewResetHorizScroll = false;
                            }
                        }));
                        //cature the current scroll position
                        _treeViewHorizScrollPos = _treeViewScrollViewer.HorizontalOffset;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        void TreeViewScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            try
            {
                if (_treeViewResetHorizScroll && _treeViewScrollViewer != null)
                {
                    //make sure we dont scroll left
                    _treeViewScrollViewer.ScrollToHorizontalOffset(_treeViewHorizScrollPos);
                    _treeViewResetHorizScroll = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                if (_treeViewScrollViewer != null)
                {
                    // Runs after any scroll change, armed or not and even if the restore threw,
                    // which keeps the handler one-shot.
                    _treeViewScrollViewer.ScrollChanged -= new ScrollChangedEventHandler(TreeViewScrollViewerScrollChanged);
                }
            }
        }

        /// <summary>
        /// Climbs visual parents recursively until a TreeView; at the visual root GetParent yields
        /// null, the next call gets null and returns null.
        /// </summary>
        private DependencyObject GetParentTree(DependencyObject item)
        {
            if (item != null)
            {
                var parent = System.Windows.Media.VisualTreeHelper.GetParent(item);
                if (parent is TreeView == false)
                {
                    return GetParentTree(parent);
                }
                else 
                    return parent;
            }
            return null;
        }
    }
}
