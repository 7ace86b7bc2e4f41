/*
 * Renders a DecisionTreeNode hierarchy as a read-only Telerik RadDiagram. Setting RootNode
 * rebuilds the diagram: it clears it, crops the tree, adds one shape per node and one arrow
 * connection per parent-child edge, then runs a tip-over tree layout rooted at the first shape.
 * Scrolling the root into view is queued through the dispatcher. If the control is hidden when it
 * is rebuilt, a flag holds that request until the control next becomes visible. Two value
 * converters turn a node's first cluster percentage into pie-chart items or a formatted percent
 * string for binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Diagrams.Core;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Shared;
using System.Globalization;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Client.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for DecisionTreeDiagram.xaml
    /// </summary>
    public partial class DecisionTreeDiagram : UserControl
    {
        /// <summary>
        /// Set when UpdateDiagram runs while the control is not visible; diagram_IsVisibleChanged
        /// consumes and clears it, so the root is brought into view once, when the control appears.
        /// </summary>
        private bool BringIntoViewOnVisible = false;

        public DecisionTreeDiagram()
        {
            this.InitializeComponent();
            // Both the regular and the free router are A* routers with wall optimization, so the
            // diagram computes the paths of the parent-to-child connections.
            this.diagram.RouteConnections = true;
            this.diagram.ConnectionRoundedCorners = true;
            this.diagram.RoutingService.Router = new AStarRouter(this.diagram) { WallOptimization = true };
            this.diagram.RoutingService.FreeRouter = new AStarRouter(this.diagram) { WallOptimization = true };
        }

        public static readonly DependencyProperty RootNodeProperty = DependencyProperty.Register(
            "RootNode",
            typeof(DecisionTreeNode),
            typeof(DecisionTreeDiagram),
            new PropertyMetadata(null, OnRootNodeChanged));
        public DecisionTreeNode RootNode
        {
            get { return (DecisionTreeNode)this.GetValue(DecisionTreeDiagram.RootNodeProperty); }
            set { this.SetValue(DecisionTreeDiagram.RootNodeProperty, value); }
        }

        /// <summary>
        /// Exceptions from the rebuild go to the UI handler here instead of escaping from the
        /// property change callback.
        /// </summary>
        private static void OnRootNodeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var tuc = sender as DecisionTreeDiagram;
                if (tuc != null)
                    tuc.UpdateDiagram();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public static readonly DependencyProperty ShowZoomOptionsProperty = DependencyProperty.Register(
            "ShowZoomOptions",
            typeof(bool),
            typeof(DecisionTreeDiagram),
            new PropertyMetadata(false));
        public bool ShowZoomOptions
        {
            get
            {
                return (bool)this.GetValue(DecisionTreeDiagram.ShowZoomOptionsProperty);
            }
            set
            {
                this.SetValue(DecisionTreeDiagram.ShowZoomOptionsProperty, value);
            }
        }

        /// <summary>
        /// Each call starts from an empty diagram, so shapes from an earlier RootNode never linger,
        /// and a null RootNode leaves the diagram blank. Any failure is rethrown wrapped in
        /// ControlPelneRexException.
        /// </summary>
        public void UpdateDiagram()
        {
            try
            {
                this.diagram.Clear();
                if (this.RootNode != null)
                {
                    // Only the result of CropTree(50) is walked to create shapes; RootNode itself
                    // is not passed to BuildDiagram.
                    var cropped = this.RootNode.CropTree(50);
                    this.BuildDiagram(cropped);
                    var treeLayoutSettings = new TreeLayoutSettings
                    {
                        TreeLayoutType = TreeLayoutType.TipOverTree,
                        VerticalDistance = 20,
                        HorizontalSeparation = 20,
                        TipOverTreeStartLevel = 3,
                        UnderneathHorizontalOffset = 40,
                        UnderneathVerticalTopOffset = 10,
                        UnderneathVerticalSeparation = 40
                    };
                    // The diagram was just cleared and BuildDiagram adds a parent's shape before
                    // recursing into its children, so Shapes[0] is the root's shape; both the
                    // layout root and BringRootNodeIntoView depend on that order.
                    treeLayoutSettings.Roots.Add(this.diagram.Shapes[0]);
                    this.diagram.Layout(LayoutType.Tree, treeLayoutSettings);
                    // When hidden, bringing the root into view is postponed until the
                    // IsVisibleChanged handler sees the control become visible.
                    if (this.IsVisible)
                    {
                        this.BringRootNodeIntoView();
                    }
                    else
                    {
                        this.BringIntoViewOnVisible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ControlPelneRexException("Failed to update the decision tree diagram with the current RootNode", ex);
            }
        }

        /// <summary>
        /// Depth-first and pre-order: it adds the node's shape, then builds each child subtree and
        /// connects to it, returning the shape so the caller can attach its own connection. For a
        /// root with children A and B, where A has child C, shapes are added as root, A, C, B and
        /// connections as A→C, root→A, root→B.
        /// </summary>
        private IShape BuildDiagram(DecisionTreeNode parentNode)
        {
            var parentNodeShape = new RadDiagramShape()
            {
                Width = 350,
                Height = 150,
                Geometry = ShapeFactory.GetShapeGeometry(CommonShapeType.RectangleShape),
                Content = parentNode,
                ContentTemplate = (DataTemplate)this.Resources["ShapeTemplate"],
                IsHitTestVisible = false,
            };
            this.diagram.AddShape(parentNodeShape);

            foreach (var child in parentNode.ChildNodes)
            {
                var childShape = this.BuildDiagram(child);
                // Runs from the parent's bottom connector to the child's top connector, with an
                // arrow cap only at the child end; every editing and manipulation option is off,
                // so users cannot change the tree from the diagram.
                var connectionShape = new RadDiagramConnection
                {
                    Source = parentNodeShape,
                    SourceConnectorPosition = "Bottom",
                    Target = childShape,
                    TargetConnectorPosition = "Top",
                    SourceCapType = CapType.None,
                    TargetCapType = CapType.Arrow3,
                    IsHitTestVisible = false,
                    IsDraggingEnabled = false,
                    IsEditable = false,
                    IsConnectorsManipulationEnabled = false,
                    IsResizingEnabled = false,
                    IsRotationEnabled = false,
                    IsManipulationEnabled = false,
                    IsEnabled = false,
                };
                this.diagram.AddConnection(connectionShape);
            }

            return parentNodeShape;
        }

        private void BringRootNodeIntoView()
        {
            try
            {
                // Queued at Loaded priority rather than run directly, so it waits behind
                // higher-priority work already queued, such as layout of the freshly added shapes.
                // The outer try only covers queuing, so the callback handles its own exceptions.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded, new Action(() =>
                {
                    try
                    {
                        // Guards the case where the diagram is empty, such as the bring-into-view
                        // button being clicked before any RootNode was set.
                        if (this.diagram?.Shapes != null && this.diagram.Shapes.Count > 0)
                        {
                            this.diagram.BringIntoView(this.diagram.Shapes[0], 1d, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                    }
                }));
            }
            catch (Exception ex)
            {
                throw new ControlPelneRexException("Failed to bring the root node into view", ex);
            }
        }

        #region Event Handlers

        private void autoFitButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fits all shapes into the viewport with a 20-unit margin on each side.
                this.diagram.AutoFit(new Thickness(20), true);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void bringIntoViewButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.BringRootNodeIntoView();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void diagram_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Acts only on a change to visible while a postponed request is pending. The flag
                // is cleared first, so later visibility changes do not scroll again.
                if (e.NewValue is bool newV && newV == true && this.BringIntoViewOnVisible == true)
                {
                    this.BringIntoViewOnVisible = false;
                    this.BringRootNodeIntoView();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
    }

    /// <summary>
    /// Reads only the first cluster and treats PercentOfCluster as a 0–100 value. For example, 30
    /// gives items of 30 "This Node" and 70 "Other Nodes". A null node or one with no clusters
    /// yields an empty list, not null.
    /// </summary>
    [ValueConversion(
        sourceType: typeof(DecisionTreeNode),
        targetType: typeof(List<ChartSeriesItem>))]
    public class ClusterPieChartConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var results = new List<ChartSeriesItem>();
            var node = value as DecisionTreeNode;
            if (node != null && node.Clusters != null && node.Clusters.Any())
            {
                var cluster = node.Clusters.First();
                results.Add(new ChartSeriesItem((decimal)cluster.PercentOfCluster, "This Node"));
                results.Add(new ChartSeriesItem((decimal)(100 - cluster.PercentOfCluster), "Other Nodes"));
            }

            return results;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    [ValueConversion(
        sourceType: typeof(DecisionTreeNode),
        targetType: typeof(string))]
    public class ClusterPieChartValueConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// The value is divided by 100 because the "p" format multiplies by 100, so 30 becomes 0.3
        /// and is shown as thirty percent. String.Format uses the current culture, not the culture
        /// argument. Returns null when there is no node or cluster.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var node = value as DecisionTreeNode;
            if (node != null && node.Clusters != null && node.Clusters.Any())
            {
                var cluster = node.Clusters.First();
                var percent = String.Format("{0:p}", cluster.PercentOfCluster / 100.0d);
                return percent;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
