/*
 * Lets one grid column show and edit the value at a fixed position, ColumnIndex, in the value list
 * of whichever row object it is bound to. For editing, CreateCellEditElement puts the item at that
 * index for a block output, seed or cell-code row into a ContentControl, with a style looked up
 * from resources for each row type. GetNewValueFromEditor reverses this by reading the value back
 * out of that content. For mouse-started edits, PrepareCellForEdit gives the editor focus and
 * opens list drop-downs. CopyPropertiesFrom carries the index and data type over to copies of the
 * column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Controls;

public class MultiDataEditorGridViewColumn : GridViewDataColumn
{
    /// <summary>
    /// Position read from each row's value list by every create, edit and prepare method here;
    /// defaults to 0.
    /// </summary>
    public static readonly DependencyProperty ColumnIndexProperty = DependencyProperty.Register(
        "ColumnIndex",
        typeof(int),
        typeof(MultiDataEditorGridViewColumn),
        new PropertyMetadata(0));
    /// <summary>
    /// Kept per column and passed to copies by CopyPropertiesFrom.
    /// </summary>
    public static readonly DependencyProperty ColumnDataTypeProperty = DependencyProperty.Register(
        "ColumnDataType",
        typeof(ColumnDataType),
        typeof(MultiDataEditorGridViewColumn),
        new PropertyMetadata(default(ColumnDataType)));

    public int ColumnIndex
    {
        get
        {
            return (int)GetValue(ColumnIndexProperty);
        }
        set
        {
            SetValue(ColumnIndexProperty, value);
        }
    }

    public ColumnDataType ColumnDataType
    {
        get
        {
            return (ColumnDataType)GetValue(ColumnDataTypeProperty);
        }
        set
        {
            SetValue(ColumnDataTypeProperty, value);
        }
    }

    /// <summary>
    /// Only a CellCodeRow with enough dimension values gets the custom display. For example,
    /// ColumnIndex 2 needs Count of at least 3. When DimensionValues is null, the lifted comparison
    /// is false and the base element is used.
    /// </summary>
    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
        if (dataItem is CellCodeRow cellCodeRow)
        {
            if (cellCodeRow.DimensionValues?.Count > ColumnIndex)
            {
                var result = new ContentControl
                {
                    Content = cellCodeRow.DimensionValues[ColumnIndex],
                    Style = (Style)cell.FindResource("CellListValueContentControl"),
                };
                return result;
            }
        }

        return base.CreateCellElement(cell, dataItem);
    }

    /// <summary>
    /// BlockOutputViewModel and Seed rows index their lists directly with no length check, so an
    /// index past the end throws here. Row types not listed get null rather than the base editor.
    /// </summary>
    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
        if (dataItem is BlockOutputViewModel blockOutputViewModel)
        {
            var result = new ContentControl
            {
                Content = blockOutputViewModel.MetadataViewModels[ColumnIndex],
                Style = (Style)cell.FindResource("ListValueEditorContentControl"),
            };
            return result;
        }
        else if (dataItem is Seed seed)
        {
            var result = new ContentControl()
            {
                Content = seed.Values[ColumnIndex],
                Style = (Style)cell.FindResource("SeedListValueEditorContentControl"),
            };
            return result;
        }
        else if (dataItem is CellCodeRow cellCodeRow)
        {
            // The negated lifted comparison sends both a null list and a list that is too short to
            // the base editor.
            if (!(cellCodeRow.DimensionValues?.Count > ColumnIndex))
            {
                return base.CreateCellEditElement(cell, dataItem);
            }

            var result = new ContentControl()
            {
                Content = cellCodeRow.DimensionValues[ColumnIndex],
                Style = (Style)cell.FindResource("CellListValueEditorContentControl"),
            };
            return result;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Without this override, a copy made from this column would keep the default index 0 and show
    /// the first value of every row.
    /// </summary>
    public override void CopyPropertiesFrom(Telerik.Windows.Controls.GridViewColumn source)
    {
        base.CopyPropertiesFrom(source);

        if (source is MultiDataEditorGridViewColumn multi)
        {
            ColumnIndex = multi.ColumnIndex;
            ColumnDataType = multi.ColumnDataType;
        }
    }

    public override IList<string> UpdateSourceWithEditorValue(GridViewCell gridViewCell)
    {
        var values = new List<string>();
        var contentControl = gridViewCell.GetEditingElement() as ContentControl;

        return values.ToList();
    }

    /// <summary>
    /// Each branch matches a content type that CreateCellEditElement or the resource styles can
    /// place in the ContentControl, and returns that object's own value member. A bare
    /// MultiDataTypeEditor is accepted as well; any other editor gives null.
    /// </summary>
    public override object GetNewValueFromEditor(object editor)
    {
        if (editor is ContentControl contentControl)
        {
            if (contentControl.Content is BlockMetadataViewModel blockMetadataViewModel)
            {
                return blockMetadataViewModel.Value;
            }
            else if (contentControl.Content is SeedValue seedValue)
            {
                return seedValue.CurrentValue;
            }
            else if (contentControl.Content is CellCodeDimensionValue cellCodeDimensionValue)
            {
                return cellCodeDimensionValue.Value;
            }
        }

        if (editor is MultiDataTypeEditor multiDataTypeEditor)
        {
            return multiDataTypeEditor.Value;
        }
        return null;
    }

    protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
    {
        try
        {
            // Only mouse-started edits are prepared and passed to the base method; every other
            // trigger returns null without calling it.
            if (editingEventArgs is MouseButtonEventArgs)
            {
                var tb = editingElement.FindChildByType<MultiDataTypeEditor>();
                if (tb != null)
                {
                    // Makes the editor take focus once it becomes visible, so the click that
                    // opened the cell can go straight on to typing.
                    tb.GiveFocusOnVisible = true;
                }

                var bovm = editingElement.DataContext as BlockOutputViewModel;
                // Each part of this chain guards the next dereference. An index past the end of
                // MetadataViewModels throws and ends in the catch below.
                if (bovm != null && bovm.MetadataViewModels != null && bovm.MetadataViewModels[ColumnIndex] != null && bovm.MetadataViewModels[ColumnIndex].MetaItem != null)
                {
                    // Drop-downs open at once only for metadata that is a managed list or is
                    // constrained by a list; free-value fields stay closed.
                    if ((bovm.MetadataViewModels[ColumnIndex].MetaItem.SubTypeName == "Managed List") ||
                        (bovm.MetadataViewModels[ColumnIndex].MetaItem is MetaItemBasic metaItemBasic && metaItemBasic.IsConstrainedByList))
                    {
                        var editBox = editingElement.FindChildByType<PopupPanelComboBox>();
                        if (editBox != null)
                        {
                            editBox.IsDropDownOpen = true;
                        }
                    }
                }

                var cellCodeRow = editingElement.DataContext as CellCodeRow;
                // For cell-code rows, the drop-down opens whenever a value exists at the index,
                // with no further test on its kind.
                if (cellCodeRow != null && cellCodeRow.DimensionValues?.Count > ColumnIndex && cellCodeRow.DimensionValues[ColumnIndex] != null)
                {
                    var editBox = editingElement.FindChildByType<PopupPanelComboBox>();
                    if (editBox != null)
                    {
                        editBox.IsDropDownOpen = true;
                    }
                }

                return base.PrepareCellForEdit(editingElement, editingEventArgs);
            }
            return null;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            return null;
        }
    }
}
