/*
 * Lays out a WPF Grid from a Dashboard's row and column definitions and can draw dashed separator
 * lines between the resulting tracks. Setting Dashboard or GridMode runs OnDashboardChanged, which
 * moves the PropertyChanged subscription to the new dashboard and calls UpdateLayoutGrid. Later
 * changes to the dashboard's RowDefinitions or ColumnDefinitions trigger a deferred rebuild
 * through the dispatcher. GridMode decides whether rows, columns or both are applied, and in the
 * two editor modes it also fills the grid with bars of edit and remove buttons bound to shared
 * commands. The _eventsRegistered flag is shared by the change callback and the Loaded and
 * Unloaded handlers, so Loaded does not add a second subscription on top of one made by the
 * callback. OnRender reads the ActualHeight and ActualWidth of the built definitions to place the
 * lines.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using PelneRex.Client.Globalization;
    using PelneRex.Resonance.ClientFramework.AttachedProperties;
    using PelneRex.Shared;
    using PelneRex.Shared.Personalization;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class DashboardGrid : Grid
    {
        #region Constructor

        public DashboardGrid() : base()
        {
            // SetCurrentValue makes the half-transparent white the effective stroke while a style
            // or binding can still supply its own. Without it the registered default of null would
            // leave the pen with no brush, and the dashed lines would not show.
            this.SetCurrentValue(DashboardGrid.GridLineStrokeProperty, new SolidColorBrush(System.Windows.Media.Colors.White)
            {
                Opacity = 0.5
            });
            // Loaded and Unloaded attach and detach the dashboard's PropertyChanged handler as the
            // control is loaded and unloaded; while subscribed, the dashboard's event holds a
            // reference to this grid.
            this.Loaded += this.DashboardGrid_Loaded;
            this.Unloaded += this.DashboardGrid_Unloaded;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Read by OnRender to decide whether the dashed separators are drawn; it defaults to true.
        /// </summary>
        public bool AreGridLinesVisible
        {
            get 
            { 
                return (bool)GetValue(AreGridLinesVisibleProperty); 
            }
            set 
            { 
                SetValue(AreGridLinesVisibleProperty, value); 
            }
        }

        /// <summary>
        /// Source of the row and column definitions; assigning a different instance runs
        /// OnDashboardChanged, which resubscribes and rebuilds the layout.
        /// </summary>
        public Dashboard Dashboard
        {
            get 
            { 
                return (Dashboard)GetValue(DashboardProperty); 
            }
            set 
            { 
                SetValue(DashboardProperty, value); 
            }
        }

        /// <summary>
        /// Decides which definitions are applied: CellEditors applies rows and columns, RowEditors
        /// only rows, and ColumnEditors only columns. The two editor modes also generate button
        /// bars.
        /// </summary>
        public DashboardGridMode GridMode
        {
            get 
            { 
                return (DashboardGridMode)GetValue(GridModeProperty); 
            }
            set 
            { 
                SetValue(GridModeProperty, value); 
            }
        }

        public Brush GridLineStroke
        {
            get 
            { 
                return (Brush)GetValue(GridLineStrokeProperty); 
            }
            set 
            { 
                SetValue(GridLineStrokeProperty, value); 
            }
        }

        #endregion

        #region Monitor for grid changes to update the UI

        /// <summary>
        /// This handler is registered for both DashboardProperty and GridModeProperty. When
        /// GridMode changes, OldValue and NewValue are DashboardGridMode values, so neither dashboard
        /// check matches; edit bars of a previous editor mode are cleared and the rebuild runs. The
        /// event subscription is left as it was.
        /// </summary>
        static void OnDashboardChanged(System.Windows.DependencyObject sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var grid = (DashboardGrid)sender;

                // The pattern match fails when e carries DashboardGridMode values or null, so a
                // mode change or a first assignment skips unsubscribing. Clearing the flag here
                // lets Loaded subscribe again if no new dashboard follows.
                if (e.OldValue is Dashboard oldDashboard)
                {
                    oldDashboard.PropertyChanged -= grid.Dashboard_PropertyChanged;
                    grid._eventsRegistered = false;
                }

                // This subscribes whether or not the control is loaded; the flag then stops
                // DashboardGrid_Loaded from adding a second handler.
                if (e.NewValue is Dashboard newDashboard)
                {
                    newDashboard.PropertyChanged += grid.Dashboard_PropertyChanged;
                    grid._eventsRegistered = true;
                }

                if (e.OldValue is DashboardGridMode oldMode &&
                    (oldMode == DashboardGridMode.ColumnEditors || oldMode == DashboardGridMode.RowEditors))
                {
                    // This clears every child, not only the bars. It is needed because
                    // UpdateLayoutGrid clears children only while the new mode is itself an editor
                    // mode, so leaving RowEditors for CellEditors would otherwise keep the old row
                    // bars.
                    grid.Children.Clear();
                }

                // The rebuild runs on every change of either property, including a switch to a
                // null dashboard, which leaves the grid with no definitions at all.
                grid.UpdateLayoutGrid();
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        void Dashboard_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // Only changes to the two definition collections rebuild the layout; other
                // dashboard property changes are ignored.
                if (e.PropertyName == nameof(Dashboard.RowDefinitions) ||
                    e.PropertyName == nameof(Dashboard.ColumnDefinitions))
                {
                    // Update the grid UI asynchronously, so we don't overwright changes that
                    // happened as part of a property changed event itself (this happens for
                    // example when auto-sizing a column/row)
                    this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        // The rebuild is followed by InvalidateVisual because OnRender draws the
                        // separators from the definitions and the sizes they produce.
                        this.UpdateLayoutGrid();
                        this.InvalidateVisual();
                    }));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        public void UpdateLayoutGrid()
        {
            try
            {
                // Definitions are rebuilt from scratch on each call, so changes made directly to
                // this grid's definitions are lost. In CellEditors mode the children survive, so
                // placed content stays in its cells while only the tracks change.
                this.ColumnDefinitions.Clear();
                this.RowDefinitions.Clear();
                if (this.GridMode == DashboardGridMode.ColumnEditors || this.GridMode == DashboardGridMode.RowEditors)
                {
                    this.Children.Clear();
                }

                if (this.Dashboard?.RowDefinitions != null)
                {
                    var row = 0;
                    foreach (var i in this.Dashboard.RowDefinitions)
                    {
                        var rowDef = new System.Windows.Controls.RowDefinition();
                        // A height of zero or below keeps the RowDefinition default of one star.
                        // Fixed heights become pixels, and others become star weights: two rows
                        // with Height 2 and 1 take two thirds and one third of the remaining
                        // space.
                        if (i.Height > 0)
                        {
                            if (i.IsFixedHeight)
                            {
                                rowDef.Height = new System.Windows.GridLength(i.Height);
                            }
                            else
                            {
                                rowDef.Height = new System.Windows.GridLength(i.Height, System.Windows.GridUnitType.Star);
                            }
                        }
                        // The height limits are copied in every mode, even when the row is not
                        // added below.
                        rowDef.MaxHeight = i.MaxHeight;
                        rowDef.MinHeight = i.MinHeight;
                        // In ColumnEditors mode the rows are built but not added. The grid then
                        // has one implicit row spanning its full height, and each column bar is
                        // centred vertically in it.
                        if (this.GridMode == DashboardGridMode.CellEditors || this.GridMode == DashboardGridMode.RowEditors)
                        {
                            this.RowDefinitions.Add(rowDef);
                        }

                        // row counts only in RowEditors mode, where every row is also added, so it
                        // equals the index of the RowDefinition just added and puts each bar in
                        // its own row. The bars stay in column 0, the only column in this mode.
                        if (this.GridMode == DashboardGridMode.RowEditors)
                        {
                            // Also add buttons to edit and remove the row.
                            var bar = new System.Windows.Controls.WrapPanel()
                            {
                                Orientation = System.Windows.Controls.Orientation.Horizontal,
                                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                                HorizontalAlignment = System.Windows.HorizontalAlignment.Center
                            };
                            // FindResource throws when "LightHoverButton" cannot be resolved; the
                            // catch below then reports it and leaves the grid partly built. The
                            // dashboard's own definition object is sent as CommandParameter, so
                            // the command handlers receive the row itself rather than an index.
                            var editButton = new System.Windows.Controls.Button
                            {
                                Style = (Style)this.FindResource("LightHoverButton"),
                                Margin = new System.Windows.Thickness(2, 2, 2, 2),
                                Command = ResonanceCommands.EditLayoutRowColumn,
                                CommandParameter = i,
                                Content = new System.Windows.Controls.Image
                                {
                                    Source = new System.Windows.Media.Imaging.BitmapImage(
                                        new Uri("pack://application:,,,/PelneRex.Client;component/images/configuration_64.png")),
                                    Height = 20
                                },
                                ToolTip = Shared.EditThisRow
                            };
                            ButtonAssistant.SetIsCollapsedWhileDisabled(editButton, false);
                            // The remove button carries the same row object, so RemoveRow acts on
                            // the definition this bar was built for.
                            var removeButton = new System.Windows.Controls.Button
                            {
                                Style = (Style)this.FindResource("LightHoverButton"),
                                Margin = new System.Windows.Thickness(2, 2, 2, 2),
                                Command = ResonanceCommands.RemoveRow,
                                CommandParameter = i,
                                Content = new System.Windows.Controls.Image
                                {
                                    Source = new System.Windows.Media.Imaging.BitmapImage(
                                        new Uri("pack://application:,,,/PelneRex.Client;component/images/delete_64.png")),
                                    Height = 20
                                },
                                ToolTip = Shared.RemoveThisRow
                            };
                            ButtonAssistant.SetIsCollapsedWhileDisabled(removeButton, false);
                            bar.Children.Add(editButton);
                            bar.Children.Add(removeButton);
                            System.Windows.Controls.Grid.SetRow(bar, row);
                            this.Children.Add(bar);

                            row++;
                        }
                    }
                }

                if (this.Dashboard?.ColumnDefinitions != null)
                {
                    var column = 0;
                    // Columns use the same mapping as rows: a Width of zero or below keeps the
                    // one-star default, IsFixedWidth gives pixels, and any other width becomes a
                    // star weight.
                    foreach (var i in this.Dashboard.ColumnDefinitions)
                    {
                        var colDef = new System.Windows.Controls.ColumnDefinition();
                        if (i.Width > 0)
                        {
                            if (i.IsFixedWidth)
                            {
                                colDef.Width = new System.Windows.GridLength(i.Width);
                            }
                            else
                            {
                                colDef.Width = new System.Windows.GridLength(i.Width, System.Windows.GridUnitType.Star);
                            }
                        }
                        colDef.MaxWidth = i.MaxWidth;
                        colDef.MinWidth = i.MinWidth;
                        // In RowEditors mode the columns are not added, leaving one column across
                        // the full width in which each row bar is centred.
                        if (this.GridMode == DashboardGridMode.CellEditors || this.GridMode == DashboardGridMode.ColumnEditors)
                        {
                            this.ColumnDefinitions.Add(colDef);
                        }

                        // column advances only here, where every column is also added, so each bar
                        // lands in the column built for the same definition.
                        if (this.GridMode == DashboardGridMode.ColumnEditors)
                        {
                            // Also add buttons to edit and remove the column.
                            var bar = new System.Windows.Controls.WrapPanel()
                            {
                                Orientation = System.Windows.Controls.Orientation.Horizontal,
                                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                            };
                            // The edit and remove buttons pass the column definition object as
                            // their parameter, just as the row buttons do.
                            var editButton = new System.Windows.Controls.Button
                            {
                                Style = (Style)this.FindResource("LightHoverButton"),
                                Margin = new System.Windows.Thickness(2, 2, 2, 2),
                                Command = ResonanceCommands.EditLayoutRowColumn,
                                CommandParameter = i,
                                Content = new System.Windows.Controls.Image
                                {
                                    Source = new System.Windows.Media.Imaging.BitmapImage(
                                        new Uri("pack://application:,,,/PelneRex.Client;component/images/configuration_64.png")),
                                    Height = 20
                                },
                                ToolTip = Shared.EditThisColumn
                            };
                            ButtonAssistant.SetIsCollapsedWhileDisabled(editButton, false);
                            var removeButton = new System.Windows.Controls.Button
                            {
                                Style = (Style)this.FindResource("LightHoverButton"),
                                Margin = new System.Windows.Thickness(2, 2, 2, 2),
                                Command = ResonanceCommands.RemoveColumn,
                                CommandParameter = i,
                                Content = new System.Windows.Controls.Image
                                {
                                    Source = new System.Windows.Media.Imaging.BitmapImage(
                                        new Uri("pack://application:,,,/PelneRex.Client;component/images/delete_64.png")),
                                    Height = 20
                                },
                                ToolTip = Shared.RemoveThisColumn
                            };
                            ButtonAssistant.SetIsCollapsedWhileDisabled(removeButton, false);
                            bar.Children.Add(editButton);
                            bar.Children.Add(removeButton);
                            // Only the column is set; the row stays 0, the single implicit row in
                            // ColumnEditors mode.
                            System.Windows.Controls.Grid.SetColumn(bar, column);
                            this.Children.Add(bar);

                            column++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                // Rendering the base grid first puts the dashed lines on top of its background.
                base.OnRender(dc);

                if (this.AreGridLinesVisible)
                {
                    // The dash array is scaled by the pen thickness; with the default Thickness of
                    // 1, it draws four units on and four units off.
                    var p = new System.Windows.Media.Pen
                    {
                        Brush = this.GridLineStroke,
                        DashStyle = new System.Windows.Media.DashStyle(new double[] { 4d, 4d }, 0)
                    };
                    // x adds up row heights from the top, so each line sits on a row's bottom
                    // edge. Rows of 100, 50 and 30 give lines at 100 and 150. The last row is
                    // skipped because its bottom edge is the grid's own edge.
                    var x = 0d;
                    foreach (var row in this.RowDefinitions)
                    {
                        // Last() is evaluated on each pass and compared by reference. An empty
                        // collection or a single row draws no horizontal line.
                        if (row == this.RowDefinitions.Last())
                        {
                            // Ignore last row.
                            continue;
                        }

                        x += row.ActualHeight;

                        // Draw grid line.
                        dc.DrawLine(p, new System.Windows.Point(0, x), new System.Windows.Point(this.ActualWidth, x));
                    }
                    // y adds up column widths from the left in the same way, so vertical lines
                    // fall on the right edge of each column except the last.
                    var y = 0d;
                    foreach (var column in this.ColumnDefinitions)
                    {
                        if (column == this.ColumnDefinitions.Last())
                        {
                            // Ignore last column.
                            continue;
                        }

                        y += column.ActualWidth;

                        // Draw grid line.
                        dc.DrawLine(p, new System.Windows.Point(y, 0), new System.Windows.Point(y, this.ActualHeight));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// AffectsRender requests a new render pass when the dashboard changes, and
        /// OnDashboardChanged rebuilds the definitions and moves the subscription.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DashboardProperty = System.Windows.DependencyProperty.Register(
            nameof(Dashboard),
            typeof(Dashboard),
            typeof(DashboardGrid),
            new System.Windows.FrameworkPropertyMetadata(
                null, System.Windows.FrameworkPropertyMetadataOptions.AffectsRender, OnDashboardChanged));

        /// <summary>
        /// This property shares OnDashboardChanged with DashboardProperty. Its default of
        /// CellEditors means a grid with no mode set applies both rows and columns and creates no
        /// bars.
        /// </summary>
        public static readonly System.Windows.DependencyProperty GridModeProperty = System.Windows.DependencyProperty.Register(
            "GridMode",
            typeof(DashboardGridMode),
            typeof(DashboardGrid),
            new System.Windows.UIPropertyMetadata(DashboardGridMode.CellEditors, OnDashboardChanged));

        public static readonly System.Windows.DependencyProperty AreGridLinesVisibleProperty = System.Windows.DependencyProperty.Register(
            "AreGridLinesVisible",
            typeof(bool),
            typeof(DashboardGrid),
            new System.Windows.PropertyMetadata(true));

        /// <summary>
        /// The null default is replaced by the constructor's half-transparent white brush through
        /// SetCurrentValue.
        /// </summary>
        public static readonly System.Windows.DependencyProperty GridLineStrokeProperty = System.Windows.DependencyProperty.Register(
            "GridLineStroke",
            typeof(Brush),
            typeof(DashboardGrid),
            new System.Windows.PropertyMetadata(null));

        /// <summary>
        /// This flag records whether Dashboard_PropertyChanged is attached to the current
        /// Dashboard. OnDashboardChanged and the load handlers set and clear it, so Loaded does not
        /// subscribe twice and Unloaded removes the handler only after a subscription.
        /// </summary>
        bool _eventsRegistered;

        private void DashboardGrid_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // This reattaches the handler after an Unloaded, for example when the control is
                // moved within the tree, unless OnDashboardChanged has already subscribed.
                if (this.Dashboard != null &&
                    !this._eventsRegistered)
                {
                    this.Dashboard.PropertyChanged += this.Dashboard_PropertyChanged;
                    this._eventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void DashboardGrid_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Detaching on unload stops the dashboard's event from calling into a grid that is
                // no longer loaded and from holding a reference to it; a later Loaded restores the
                // subscription.
                if (this.Dashboard != null &&
                    this._eventsRegistered)
                {
                    this.Dashboard.PropertyChanged -= this.Dashboard_PropertyChanged;
                    this._eventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
