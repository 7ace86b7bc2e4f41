/*
 * Handles attributes dragged onto a data field's attribute chooser. Every event sets the drag
 * effect from whether the data carries an "Attribute" payload and marks the event handled. Only a
 * drop goes on to find the chooser under the pointer and give it the first attribute.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using System;
using System.Linq;
using System.Windows;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Controls
{
    public partial class DataFieldMappings
    {
        /// <summary>
        /// An attribute dragged onto a data field's attribute chooser: "enter" shows whether it can
        /// be dropped, "drop" makes the first attribute dropped the field's chosen attribute.
        /// </summary>
        private void OnDragAndDropAttribute(string action, DragEventArgs e)
        {
            try
            {
                var isAttribute = DragDropHelper.DataObjectContainsFileType(e.Data, "Attribute");
                e.Effects = isAttribute ? DragDropEffects.Copy : DragDropEffects.None;
                e.Handled = true;

                // Enter events, non-attribute data and sources that are not elements stop here,
                // after the effect has already been set.
                if (action != "drop" || !isAttribute || !(e.OriginalSource is DependencyObject element))
                {
                    return;
                }

                var chooser = DragDropHelper.GetObjectFromElement<AttributeChooser>(element);
                // Only the first of several dropped attributes is used; if either lookup returns
                // null, the drop does nothing.
                var attribute = DragDropHelper.GetDataObjectSerializorObjects<IAttribute>(e.Data, "Attribute").FirstOrDefault();
                if (chooser != null && attribute != null)
                {
                    chooser.SetChosenAttribute(attribute);
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the UI exception handler and do not escape the drag event.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
