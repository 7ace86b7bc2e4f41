/*
 * Shifts every designer element on a canvas as one block, so that the topmost and leftmost edges
 * land on the given margins and the elements keep their places relative to each other. Permission
 * checks for adding, detaching and removing workflow activities sit alongside it. In each check a
 * null status allows the action. Adding and detaching need the status to be both editable and
 * deletable, while removing needs it only to be deletable. Adding then also defers to the parent's
 * own CanAddActivity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    using Shared = global::PelneRex.Client.Globalization.Shared;
    public class InteractionDesignerHelper
    {
        /// <summary>
        /// Worked example with the default margins: elements at (top 150, left 40) and (top 300,
        /// left 200) give minima of 150 and 40, so the shifts are -50 and +35, and the elements end
        /// up at (100, 75) and (250, 235). With no elements both loops are skipped and nothing
        /// moves.
        /// </summary>
        public static void RepositionDesignerElements(DesignerCanvas canvas, double topMargin = 100, double leftMargin = 75)
        {
            try
            {
                // Both minima start at positive infinity so that the first element's position
                // always wins Math.Min.
                double currentTopMargin = double.PositiveInfinity;
                double currentLeftMargin = double.PositiveInfinity;
                foreach (IDesignerElement designerElement in canvas.DesignerElements)
                {
                    // Canvas.GetTop returns NaN when no top was set; such an element is drawn at 0,
                    // so NaN is read as 0 to keep Math.Min from yielding NaN.
                    double elementTopMargin = Canvas.GetTop((UIElement)designerElement);
                    double elementLeftMargin = Canvas.GetLeft((UIElement)designerElement);
                    if (double.IsNaN(elementTopMargin)) elementTopMargin = 0;
                    if (double.IsNaN(elementLeftMargin)) elementLeftMargin = 0;
                    currentTopMargin = Math.Min(currentTopMargin, elementTopMargin);
                    currentLeftMargin = Math.Min(currentLeftMargin, elementLeftMargin);
                }
                // A negative shift moves elements up or left, and a positive shift moves them down
                // or right.
                double requiredTopShift = topMargin - currentTopMargin;
                double requiredLeftShift = leftMargin - currentLeftMargin;
                // The second pass reads the positions again and maps NaN to 0 the same way, so
                // elements with no position set move by the same shift as the others.
                foreach (IDesignerElement designerElement in canvas.DesignerElements)
                {
                    double elementTopMargin = Canvas.GetTop((UIElement)designerElement);
                    double elementLeftMargin = Canvas.GetLeft((UIElement)designerElement);
                    if (double.IsNaN(elementTopMargin)) elementTopMargin = 0;
                    if (double.IsNaN(elementLeftMargin)) elementLeftMargin = 0;
                    Canvas.SetTop((UIElement)designerElement, elementTopMargin + requiredTopShift);
                    Canvas.SetLeft((UIElement)designerElement, elementLeftMargin + requiredLeftShift);
                }
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in one helper exception, including a designer element
                // that is not a UIElement and so fails the cast.
                throw HelperPelneRexException.FailedToRepositionTheDesignerElementsOnTheCanvas(ex);
            }
        }

        /// <summary>
        /// A locked status sets the message itself. Otherwise both the result and the message come
        /// from the parent activity's own check.
        /// </summary>
        public static bool CanAddActivity(
            IInteractionActivity parent,
            IActivityInfo? parentStatus,
            IInteractionActivity child,
            out string message)
        {
            if (parentStatus != null && (!parentStatus.IsEditable || !parentStatus.IsDeletable))
            {
                message = Shared.WorkflowIsNotCurrentlyEditable;
                return false;
            }
            return parent.CanAddActivity(child, out message);
        }

        /// <summary>
        /// Applies the same rule when the parent is a top-level workflow rather than an activity.
        /// </summary>
        public static bool CanAddActivity(
            InteractionWorkflow parent,
            WorkflowInfo? parentStatus,
            IInteractionActivity child,
            out string message)
        {
            if (parentStatus != null && (!parentStatus.IsEditable || !parentStatus.IsDeletable))
            {
                message = Shared.WorkflowIsNotCurrentlyEditable;
                return false;
            }
            return parent.CanAddActivity(child, out message);
        }

        /// <summary>
        /// Only the status decides the result; the parent and the child are not consulted.
        /// </summary>
        public static bool CanDetachActivity(
            IInteractionActivity parent,
            IActivityInfo? parentStatus,
            IInteractionActivity child)
        {
            if (parentStatus != null && (!parentStatus.IsEditable || !parentStatus.IsDeletable))
                return false;
            return true;
        }

        public static bool CanDetachActivity(
            InteractionWorkflow parent,
            WorkflowInfo? parentStatus,
            IInteractionActivity child)
        {
            if (parentStatus != null && (!parentStatus.IsEditable || !parentStatus.IsDeletable))
                return false;
            return true;
        }

        /// <summary>
        /// Removal checks only IsDeletable, so an item that is not editable can still be removed if
        /// it is deletable.
        /// </summary>
        public static bool CanRemoveActivity(IInteractionActivity activity, IActivityInfo? status)
        {
            if (status != null && !status.IsDeletable)
                return false;
            return true;
        }

        public static bool CanRemoveWorkflow(InteractionWorkflow workflow, WorkflowInfo? status)
        {
            if (status != null && !status.IsDeletable)
                return false;
            return true;
        }
    }
}
