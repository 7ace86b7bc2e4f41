/*
 * A RadTreeView whose drag visual is a simple text label. When exactly one item is dragged and it
 * is an IDatabaseRuleItemViewModel with a non-empty ItemName, the label shows that name with a
 * margin of 6 on each side.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    using TextBlock = System.Windows.Controls.TextBlock;
    /// <summary>
    /// https://stackoverflow.com/questions/20094401/custom-drag-drop-visual-content-of-radtreeview-drag-drop
    /// </summary>
    public class RadDecisionItemTreeView : RadTreeView
    {
        protected override object CreateDragVisualContent(IList<object> draggedItems)
        {
            // Dragging several items, dragging an item of another type, or an empty name all
            // return null instead of a label.
            if (draggedItems != null && (draggedItems.Count == 1))
            {
                var dmvm = (draggedItems.First() as IDatabaseRuleItemViewModel);
                if (dmvm != null && !string.IsNullOrEmpty(dmvm.ItemName))
                {
                    var viewmodelName = dmvm.ItemName;

                    var tb = new TextBlock();
                    tb.Text = viewmodelName ?? "";
                    tb.Margin = new Thickness(6);
                    return tb;
                }
            }

            return null;
        }
    }
}
