namespace PelneRex.Resonance.ClientFramework.Controls
{
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Shared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// Grid column for CellCodeRow items that picks a content style by Mode; other items fall back
    /// to the base behaviour for display and get no editor.
    /// </summary>
    public class CellListGridViewColumn : GridViewDataColumn
    {
        public enum CellListGridViewColumnMode
        {
            /// <summary>
            /// Indicates this column will display the "orig/new" duplicate context component.
            /// </summary>
            OrderDuplicate = 0,

            /// <summary>
            /// Indicates this column will display the cell code value.
            /// </summary>
            CellCodeValue = 1,

            /// <summary>
            /// Indicates this column will display the metadata, and allow editing 
            /// of metadata.
            /// </summary>
            Metadata = 2,

            /// <summary>
            /// Here the editor hands back the whole row rather than a single field.
            /// </summary>
            SamplingMode = 3,
        }

        /// <summary>
        /// Gets or sets the mode, which indicates which component of the cell code row object
        /// the column should be bound to.
        /// </summary>
        public CellListGridViewColumnMode Mode { get; set; }

        public override FrameworkElement CreateCellElement(
            GridViewCell cell,
            object dataItem)
        {
            if (dataItem is CellCodeRow row)
            {
                var cellContent = new ContentControl()
                {
                    Content = row,
                };
                switch (this.Mode)
                {
                    case CellListGridViewColumn.CellListGridViewColumnMode.OrderDuplicate:
                        // FindResource throws when the key is missing, so each Mode needs a
                        // matching style resource reachable from the cell.
                        cellContent.Style = (Style)cell.FindResource("OrderCellContentControl");
                        break;

                    case CellListGridViewColumn.CellListGridViewColumnMode.CellCodeValue:
                        cellContent.Style = (Style)cell.FindResource("CellCodeValueCellContentControl");
                        break;

                    case CellListGridViewColumn.CellListGridViewColumnMode.Metadata:
                        cellContent.Style = (Style)cell.FindResource("MetadataCellContentControl");
                        break;

                    case CellListGridViewColumn.CellListGridViewColumnMode.SamplingMode:
                        cellContent.Style = (Style)cell.FindResource("SamplingModeCellContentControl");
                        break;
                }
                // A Mode with no matching case returns the row with the default content style.
                return cellContent;
            }
            else
            {
                return base.CreateCellElement(cell, dataItem);
            }
        }

        public override FrameworkElement? CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            if (dataItem is CellCodeRow row)
            {
                var cellContent = new ContentControl()
                {
                    Content = row,
                };
                // OrderDuplicate has no edit style, so editing in that mode shows the row with the
                // default style.
                switch (this.Mode)
                {
                    case CellListGridViewColumn.CellListGridViewColumnMode.CellCodeValue:
                        cellContent.Style = (Style)cell.FindResource("CellCodeValueCellEditContentControl");
                        break;

                    case CellListGridViewColumn.CellListGridViewColumnMode.Metadata:
                        cellContent.Style = (Style)cell.FindResource("MetadataCellEditContentControl");
                        break;

                    case CellListGridViewColumn.CellListGridViewColumnMode.SamplingMode:
                        cellContent.Style = (Style)cell.FindResource("SamplingModeCellEditContentControl");
                        break;
                }
                return cellContent;
            }
            else
            {
                // Non-CellCodeRow items get no editor.
                return null;
            }
        }

        public override void CopyPropertiesFrom(Telerik.Windows.Controls.GridViewColumn source)
        {
            base.CopyPropertiesFrom(source);

            if (source is CellListGridViewColumn csource)
            {
                // Mode is copied so a cloned column keeps the same binding mode.
                this.Mode = csource.Mode;
            }
        }

        public override IList<string> UpdateSourceWithEditorValue(GridViewCell gridViewCell)
        {
            // This is a list of extra edit fields that need to be updated in the row object. If a
            // cell edit helper needs to extend this, it can supply extra names as needed.
            var extraEditFields = new List<string>();

            gridViewCell.GetEditingElement();

            // No extra fields are reported; helpers that need more must add names here.
            return extraEditFields.ToList();
        }

        /// <summary>
        /// Returns the value the editor changed for the current Mode, or null when the editor does
        /// not hold a CellCodeRow.
        /// </summary>
        public override object GetNewValueFromEditor(object editor)
        {
            if (editor is ContentControl contentControl && contentControl.Content is CellCodeRow row)
            {
                if (Mode == CellListGridViewColumnMode.CellCodeValue)
                {
                    return row.CellCodeValue;
                }
                if (Mode == CellListGridViewColumnMode.Metadata)
                {
                    return row.MetadataOverrides;
                }
                if (Mode == CellListGridViewColumnMode.SamplingMode)
                {
                    return row;
                }
            }
            return null;
        }

        protected override object? PrepareCellForEdit(
            FrameworkElement editingElement,
            RoutedEventArgs editingEventArgs)
        {
            try
            {
                if (editingEventArgs is System.Windows.Input.MouseButtonEventArgs)
                {
                    // Handle metadata click specially; always normal for others.
                    if (Mode == CellListGridViewColumn.CellListGridViewColumnMode.Metadata)
                    {
                        // Otherwise, the column will start editing and show a
                        // textarea, but it never seems to actually display the
                        // flyout to edit the value.
                        //
                        // In this case, we want editingElement to stay null so that
                        // Telerik cancels the edit operation, but we want to trigger
                        // the button inside to open up.
                        var innerButton = editingElement.FindChildByType<System.Windows.Controls.Button>();
                        if (innerButton != null &&
                            innerButton.Command != null &&
                            innerButton.DataContext != null)
                        {
                            // Queued at background priority so the command runs after the grid
                            // finishes its edit handling; its exceptions are swallowed.
                            innerButton.Dispatcher.BeginInvoke(
                                System.Windows.Threading.DispatcherPriority.Background,
                                () =>
                                {
                                    try
                                    {
                                        innerButton.Command.Execute(innerButton.DataContext);
                                    }
                                    catch
                                    {
                                    }
                                });
                        }
                    }

                    // Execute default.
                    return base.PrepareCellForEdit(editingElement, editingEventArgs);
                }
                else
                {
                    // Do not enter edit mode unless triggered by a mouse click.
                    return null;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                // A failure during preparation reports the error and returns null so the edit does
                // not start.
                return null;
            }
        }

    }
}
