/*
 * Lays out a three-column grid holding a toolbox, a splitter and a main content element, each
 * found through the ChildName attached property rather than by position. Changes to
 * IsToolboxOnLeft or IsToolboxHidden recompute the column sizes and move the toolbox and content
 * between columns 0 and 2. If the grid is not yet loaded, that work is deferred to the Loaded
 * event. Separately, outside design mode, Loaded restores and Unloaded stores the split between
 * the toolbox's upper and lower rows. The split is kept as a percentage in the client session's
 * user settings, keyed by ToolboxUserSettingKey.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A grid with a toolbox column and a primary content column.
    /// IsToolboxOnLeft = true => toolbox on left; false => toolbox on right.
    /// </summary>
    public class DesignerPageGrid : Grid
    {
        /// <summary>
        /// The default false raises no change. If neither this nor IsToolboxHidden is ever changed,
        /// UpdateColumnLayout never runs and the columns stay as declared in markup.
        /// </summary>
        public static readonly DependencyProperty IsToolboxOnLeftProperty =
            DependencyProperty.Register(
                nameof(IsToolboxOnLeft),
                typeof(bool),
                typeof(DesignerPageGrid),
                new PropertyMetadata(false, OnIsToolboxOnLeftChanged));

        // Configurable toolbox sizing
        public static readonly DependencyProperty ToolboxMinWidthProperty =
            DependencyProperty.Register(
                nameof(ToolboxMinWidth),
                typeof(double),
                typeof(DesignerPageGrid),
                new PropertyMetadata(50.0));

        public static readonly DependencyProperty ToolboxMaxWidthProperty =
            DependencyProperty.Register(
                nameof(ToolboxMaxWidth),
                typeof(double),
                typeof(DesignerPageGrid),
                new PropertyMetadata(400.0));

        /// <summary>
        /// None of the three width properties has a change callback. New values are used only on
        /// the next layout update, which is triggered by IsToolboxOnLeft or IsToolboxHidden.
        /// </summary>
        public static readonly DependencyProperty ToolboxWidthProperty =
            DependencyProperty.Register(
                nameof(ToolboxWidth),
                typeof(double),
                typeof(DesignerPageGrid),
                new PropertyMetadata(275.0));

        // Attached property to identify children
        public static readonly DependencyProperty ChildNameProperty =
            DependencyProperty.RegisterAttached(
                "ChildName",
                typeof(string),
                typeof(DesignerPageGrid),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Shares OnIsToolboxOnLeftChanged, so hiding or showing the toolbox goes through the same
        /// deferred-or-immediate layout path.
        /// </summary>
        public static readonly DependencyProperty IsToolboxHiddenProperty =
            DependencyProperty.Register(
                nameof(IsToolboxHidden),
                typeof(bool),
                typeof(DesignerPageGrid),
                new PropertyMetadata(false, OnIsToolboxOnLeftChanged));

        /// <summary>
        /// A null or empty key disables both saving and restoring the toolbox row split. The stored
        /// setting name is this key plus "_ToolboxStarHeight".
        /// </summary>
        public static readonly DependencyProperty ToolboxUserSettingKeyProperty =
            DependencyProperty.Register(
                nameof(ToolboxUserSettingKey),
                typeof(string),
                typeof(DesignerPageGrid),
                new PropertyMetadata(null));

        /// <summary>
        /// When true, Toolbox should be placed in the left column (column 0) and designer canvas in column 2.
        /// </summary>
        public bool IsToolboxOnLeft
        {
            get { return (bool)GetValue(IsToolboxOnLeftProperty); }
            set { SetValue(IsToolboxOnLeftProperty, value); }
        }

        /// <summary>
        /// Minimum width for the toolbox column.
        /// </summary>
        public double ToolboxMinWidth
        {
            get { return (double)GetValue(ToolboxMinWidthProperty); }
            set { SetValue(ToolboxMinWidthProperty, value); }
        }

        /// <summary>
        /// Default width for the toolbox column.
        /// </summary>
        public double ToolboxWidth
        {
            get { return (double)GetValue(ToolboxWidthProperty); }
            set { SetValue(ToolboxWidthProperty, value); }
        }

        /// <summary>
        /// Maximum width for the toolbox column.
        /// </summary>
        public double ToolboxMaxWidth
        {
            get { return (double)GetValue(ToolboxMaxWidthProperty); }
            set { SetValue(ToolboxMaxWidthProperty, value); }
        }

        public bool IsToolboxHidden
        {
            get { return (bool)GetValue(IsToolboxHiddenProperty); }
            set { SetValue(IsToolboxHiddenProperty, value); }
        }

        public string ToolboxUserSettingKey
        {
            get { return (string)GetValue(ToolboxUserSettingKeyProperty); }
            set { SetValue(ToolboxUserSettingKeyProperty, value); }
        }

        // Helpers for the attached property
        public static void SetChildName(UIElement element, string value)
        {
            element.SetValue(ChildNameProperty, value);
        }

        public static string GetChildName(UIElement element)
        {
            return (string)element.GetValue(ChildNameProperty);
        }

        /// <summary>
        /// Runs for both IsToolboxOnLeft and IsToolboxHidden. Once the grid is loaded, the layout
        /// is applied immediately on each change.
        /// </summary>
        private static void OnIsToolboxOnLeftChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is DesignerPageGrid grid)
                {
                    // Defer the update until the grid is loaded (children exist).
                    if (!grid.IsLoaded)
                    {
                        grid.Loaded += grid.OnGridLoaded;
                    }
                    else
                    {
                        grid.UpdateColumnLayout();
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void OnGridLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unhook so we don't repeat.
                this.Loaded -= OnGridLoaded;
                UpdateColumnLayout();
            }
            catch (System.Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// In design mode no Loaded or Unloaded handlers are attached, so the designer preview
        /// neither reads nor writes session settings.
        /// </summary>
        public DesignerPageGrid()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.Loaded += DesignerPageGrid_Loaded;
                this.Unloaded += DesignerPageGrid_Unloaded;
            }
        }

        /// <summary>
        /// Runs on every Loaded, so a grid that is unloaded and loaded again restores the saved
        /// split each time.
        /// </summary>
        private void DesignerPageGrid_Loaded(object? sender, RoutedEventArgs e)
        {
            try
            {
                ApplyToolboxSetting();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on each Unloaded, so the split is saved whenever the grid leaves the tree.
        /// </summary>
        private void DesignerPageGrid_Unloaded(object? sender, RoutedEventArgs e)
        {
            try
            {
                SaveToolboxSetting();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Saves only when the toolbox is a Grid with three rows and three children, whose second
        /// child in the Children collection is a GridSplitter, and whose top row is star-sized. The
        /// top row's share of the two outer rows becomes a percentage: top 2* and bottom 1* store 2
        /// / 3 * 100 ≈ 66.67.
        /// </summary>
        private void SaveToolboxSetting()
        {
            if (!string.IsNullOrEmpty(this.ToolboxUserSettingKey))
            {
                if (this.Children.Count >= 0)
                {
                    UIElement? toolboxElement = GetChildBasedOnName("Toolbox", this.Children);
                    if (toolboxElement is Grid &&
                        (toolboxElement as Grid)!.RowDefinitions?.Count == 3 &&
                        (toolboxElement as Grid)!.Children.Count == 3 &&
                        (toolboxElement as Grid)!.Children[1] is GridSplitter)
                    {
                        // A pixel or Auto top row is not saved, because its Value is not a weight
                        // comparable with the bottom row's star value.
                        if ((toolboxElement as Grid)!.RowDefinitions[0].Height.IsStar)
                        {
                            var topHeight = (toolboxElement as Grid)!.RowDefinitions[0].Height.Value;
                            var bottomHeight = (toolboxElement as Grid)!.RowDefinitions[2].Height.Value;
                            var percent = topHeight / (topHeight + bottomHeight) * 100;
                            ClientSessionHelper.CurrentSession.SetLocalUserSetting(this.ToolboxUserSettingKey + "_ToolboxStarHeight", percent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same shape check as SaveToolboxSetting and acts only when a value has been
        /// saved under the key.
        /// </summary>
        private void ApplyToolboxSetting()
        {
            if (!string.IsNullOrEmpty(ToolboxUserSettingKey) && Children != null && Children.Count >= 0)
            {
                UIElement? toolboxElement = GetChildBasedOnName("Toolbox", Children);
                if (toolboxElement is Grid && (toolboxElement as Grid)!.RowDefinitions?.Count == 3 && (toolboxElement as Grid)!.Children.Count == 3 && (toolboxElement as Grid)!.Children[1] is GridSplitter &&
                    ClientSessionHelper.CurrentSession.DoesUserSettingHaveValue(ToolboxUserSettingKey + "_ToolboxStarHeight"))
                {
                    // Apply 3-segment star heights, if the toolbox supports it.
                    var savedPercent = ClientSessionHelper.CurrentSession.GetUserSettingValue<double>(ToolboxUserSettingKey + "_ToolboxStarHeight");
                    // Clamping keeps both rows visible: a saved 92 becomes 85, giving rows 85* and
                    // 15*, and a saved 5 becomes 15, giving 15* and 85*.
                    savedPercent = Math.Min(savedPercent, 85);
                    // The two rows are then set as star weights summing to 100 through
                    // SetCurrentValue, which leaves any binding on their Height in place.
                    savedPercent = Math.Max(savedPercent, 15);
                    (toolboxElement as Grid)!.RowDefinitions[0].SetCurrentValue(RowDefinition.HeightProperty, new GridLength(savedPercent, GridUnitType.Star));
                    (toolboxElement as Grid)!.RowDefinitions[2].SetCurrentValue(RowDefinition.HeightProperty, new GridLength(100.0 - savedPercent, GridUnitType.Star));
                }
            }
        }

        /// <summary>
        /// Requires exactly three column definitions and at least three children. It also needs a
        /// child named Splitter that is a GridSplitter, plus children named Toolbox and
        /// DesignerCanvas; otherwise it changes nothing. The splitter's own column is never set
        /// here, so it comes from markup.
        /// </summary>
        private void UpdateColumnLayout()
        {
            if (this.ColumnDefinitions != null && this.ColumnDefinitions.Count == 3 && this.Children.Count >= 3)
            {
                // We expect the Grid to already contain children:
                //  - GridSplitter with ChildName="Splitter"
                //  - Toolbox with ChildName "Toolbox"
                //  - Primary content (e.g. DesignerCanvas) with ChildName "DesignerCanvas"
                UIElement? splitterElement = GetChildBasedOnName("Splitter", this.Children);
                UIElement? toolboxElement = GetChildBasedOnName("Toolbox", this.Children);
                UIElement? canvasElement = GetChildBasedOnName("DesignerCanvas", this.Children);
                if (splitterElement is GridSplitter splitter &&
                    toolboxElement != null &&
                    canvasElement != null)
                {
                    double minWidth = ToolboxMinWidth;
                    double maxWidth = ToolboxMaxWidth;
                    double width = ToolboxWidth;
                    // Hiding forces minimum, maximum and width to 0, which collapses the toolbox
                    // column while keeping it in the grid.
                    if (IsToolboxHidden)
                    {
                        minWidth = 0;
                        maxWidth = 0;
                        width = 0;
                    }

                    // Direct assignment to the column definitions overwrites values declared in
                    // markup. The toolbox column gets a fixed pixel width between the min and max
                    // (by default 275 px within 50 to 400). The content column becomes 100* with
                    // no bounds, so it takes all remaining width.
                    if (IsToolboxOnLeft)
                    {
                        // Toolbox on left, canvas on right.
                        // Set column sizes.
                        this.ColumnDefinitions[0].MinWidth = minWidth;
                        this.ColumnDefinitions[0].MaxWidth = maxWidth;
                        this.ColumnDefinitions[0].Width = new GridLength(width);

                        this.ColumnDefinitions[2].MinWidth = 0;
                        this.ColumnDefinitions[2].MaxWidth = double.PositiveInfinity;
                        this.ColumnDefinitions[2].Width = new GridLength(100, GridUnitType.Star);

                        // Assign grid columns so children render appropriately.
                        Grid.SetColumn(toolboxElement, 0);
                        Grid.SetColumn(canvasElement, 2);
                    }
                    else
                    {
                        // Canvas on left, toolbox on right.
                        this.ColumnDefinitions[0].MinWidth = 0;
                        this.ColumnDefinitions[0].MaxWidth = double.PositiveInfinity;
                        this.ColumnDefinitions[0].Width = new GridLength(100, GridUnitType.Star);

                        this.ColumnDefinitions[2].MinWidth = minWidth;
                        this.ColumnDefinitions[2].MaxWidth = maxWidth;
                        this.ColumnDefinitions[2].Width = new GridLength(width);

                        // Assign grid columns so children render appropriately.
                        Grid.SetColumn(toolboxElement, 2);
                        Grid.SetColumn(canvasElement, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first child whose ChildName matches case-insensitively under the invariant
        /// culture, so "toolbox" also matches. Children without a ChildName are skipped, later
        /// duplicates are ignored, and no match gives null.
        /// </summary>
        private static UIElement? GetChildBasedOnName(string name, UIElementCollection children)
        {
            foreach (UIElement child in children)
            {
                string childName = GetChildName(child);
                if (!string.IsNullOrEmpty(childName) && childName.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return child;
                }
            }
            return null;
        }
    }
}
