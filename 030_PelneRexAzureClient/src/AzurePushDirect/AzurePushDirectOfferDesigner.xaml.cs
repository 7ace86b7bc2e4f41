/*
 * Supplies the designer for push-direct offer templates: it creates new AzurePushDirectTemplate
 * objects, lets users drop attributes and assets from the storage tree into the message text box,
 * and shows a text preview. A drop resolves the dragged FileStorageItem through the current
 * session, has the template's MessageContent embed it, and inserts the returned markup at the
 * mouse position. The preview is rebuilt when a preview parameter changes or when the preview tab
 * is selected, and both paths go through Control_PreviewMessageContent. UI exceptions are passed
 * to AppMessageExceptionHandler under the "UI Policy" name.
 */
namespace PelneRex.Azure.Client.AzurePushDirect;

using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using PelneRex.Azure.Shared.AzurePushDirect;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

[ResonancePlugin(
    "ceffda6d-2b01-4e51-b351-a089c2b347a0",
    Type = "",
    Icon = "pack://application:,,,/PelneRex.Client;component/AzurePushDirect/images/azure_64.png",
    TitleKey = "PelneRex.Plugins.Globalization.Shared.AzurePushDirectOfferDesigner",
    XAMLFileName = "/PelneRex.Client;component/AzurePushDirect/AzurePushDirectOfferDesigner.xaml",
    UserInterfaceObjectType = "PelneRex.Azure.Shared.AzurePushDirect.AzurePushDirectTemplate, PelneRex.Azure.Shared",
    IsAdministrationRequired = false)]
public partial class AzurePushDirectOfferDesigner : OfferDesignerBase
{
    public AzurePushDirectOfferDesigner()
    {
        this.InitializeComponent();
    }

    public override string DisplayName => PelneRex.Plugins.Globalization.Shared.AzurePushDirect;

    public override string Icon => "pack://application:,,,/PelneRex.Client;component/AzurePushDirect/images/azure_64.png";

    public override string TemplateName => "Azure Push Direct Template";

    public override string Category => PelneRex.Plugins.Globalization.Shared.Mobile;

    /// <summary>
    /// These static members return the same resource strings as the instance overrides, so they can
    /// be read without creating a designer.
    /// </summary>
    public static string StaticDisplayName => PelneRex.Plugins.Globalization.Shared.AzurePushDirect;

    public static string StaticCategory => PelneRex.Plugins.Globalization.Shared.Mobile;

    public static string StaticDeliveryMethod => PelneRex.Plugins.Globalization.Shared.AzurePushDirect;

    public override Type ObjectType => typeof(AzurePushDirectTemplate);

    public override ISerializor CreateNewObjectInstance()
    {
        // The new template gets a localized default name and an empty TextContent; the drop
        // handler calls MessageContent without a null check, so it depends on this content being
        // present.
        var newObject = new AzurePushDirectTemplate();
        newObject.Name = PelneRex.Plugins.Globalization.Shared.NewAzurePushDirectTemplate;
        newObject.MessageContent = new TextContent();
        return newObject;
    }

    /// <summary>
    /// Inserts markup for a dropped attribute or asset into the message text box. The finally block
    /// clears the wait cursor on every exit, including the early returns and caught exceptions.
    /// </summary>
    private void OnOfferMessageTextBoxDrop(object sender, DragEventArgs e)
    {
        try
        {
            // Make sure we actually have an offer template.
            if (this.OfferTemplate == null)
                return;

            // Make sure what we are dragging here is an item from the DAm repo.
            if (!e.Data.GetDataPresent(typeof(FileStorageItem)))
                return;

            // Get a reference to the item that is being dragged.
            var itemReference = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
            // Only the "Attribute", "Asset" and "Smart Asset" type names pass; a null item fails
            // all three comparisons and also returns here.
            if (itemReference?.TypeName != "Attribute" &&
                itemReference?.TypeName != "Asset" &&
                itemReference?.TypeName != "Smart Asset")
            {
                return;
            }

            // Set the wait cursor.
            Mouse.OverrideCursor = Cursors.Wait;

            // Check to see if its a reference to an item, if so, get that object from the repository.
            var draggedObject = PageHost.CurrentSession.GetObject(itemReference);

            // An attribute that is not allowed in content is refused with a status bar message.
            // This is the only path that marks the event handled.
            if (draggedObject is IAttribute && !((IAttribute)draggedObject).IsAllowedWithinInContent)
            {
                // Display a warning saying that we cant add this type of attribute to email content.
                UIHelper.SetStatusBarText(PelneRex.Plugins.Globalization.Shared.ThisTypeOfAttributeCannotBeAdded);

                // Dont let parent windows handle the drop event.
                e.Handled = true;
            }
            else if (draggedObject != null)
            {
                // Find the content TextBox that the item was dropped on.
                System.Windows.Controls.TextBox currentTextBoxControl = null;

                // If the drop source is a TextBox, we can work out the template which it goes against by
                //  looking at its binding.
                PelneRex.Resonance.Process.Interactions.Offers.IOfferTemplate offerTemplate = null;
                if (e.Source is System.Windows.Controls.TextBox sourceTextBox)
                {
                    currentTextBoxControl = sourceTextBox;
                    // The text box's Text binding gives the template it edits. If the drop did not
                    // land on a TextBox, or the binding's DataItem is not an IOfferTemplate,
                    // offerTemplate stays null and the drop is ignored below.
                    offerTemplate = sourceTextBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty)?.DataItem as PelneRex.Resonance.Process.Interactions.Offers.IOfferTemplate;
                }
                
                if (offerTemplate == null)
                    return;

                // Embed the dragged item within the correct content.
                string contentString = string.Empty;
                // EmbedObject returns the markup to insert. Any other template type leaves
                // contentString empty, so the empty check below ends the drop.
                if (offerTemplate is AzurePushDirectTemplate)
                {
                    contentString = ((AzurePushDirectTemplate)offerTemplate).MessageContent.EmbedObject(
                        draggedObject,
                        false);
                    // Once the object is embedded, the content's external text file references are
                    // updated through the current session.
                    DigitalAssetHelper.UpdateExternalTextFileReferences(PageHost.CurrentSession, ((AzurePushDirectTemplate)offerTemplate).MessageContent);
                }

                if (string.IsNullOrEmpty(contentString))
                {
                    // It appears we don't have a valid content string to insert into the field, 
                    //  so we shouldn't do any more processing here.
                    return;
                }
                else
                {
                    // If we are dealing with a TextBox control, figure out where to insert the text.
                    var mousePosition = MouseLocationHelper.GetMousePosition(currentTextBoxControl);
                    // Leading edge without snapping returns -1 when the point is not over a
                    // character. Trailing edge with snapping returns the nearest character
                    // instead. For example, dropping past the end of the line "abc" gives -1 for
                    // the leading edge and 2 for the trailing edge, so the markup goes in at index
                    // 3, after "c".
                    var insertIndex = -1;
                    var calcTrailingEdge = currentTextBoxControl.GetCharacterIndexFromPoint(mousePosition, true);
                    var calcLeadingEdge = currentTextBoxControl.GetCharacterIndexFromPoint(mousePosition, false);
                    if (calcLeadingEdge > -1)
                    {
                        insertIndex = calcLeadingEdge;
                    }
                    else
                    {
                        var mousePositionLineIndex =
                            currentTextBoxControl.GetLineIndexFromCharacterIndex(calcTrailingEdge);
                        var lineText = currentTextBoxControl.GetLineText(mousePositionLineIndex);
                        // A line counts as empty when it has zero length or holds only a line
                        // break. In that case the snapped index is used as it is, because adding
                        // one would move the markup past the break onto the next line.
                        var emptyLine = (currentTextBoxControl.GetLineLength(mousePositionLineIndex) == 0)
                                            ? true
                                            : (lineText == "\r\n" || lineText == "\r" || lineText == "\n");
                        if (emptyLine)
                        {
                            insertIndex = calcTrailingEdge;
                        }
                        else
                        {
                            insertIndex = calcTrailingEdge + 1;
                        }
                    }

                    // Insert the template markup into the content field.
                    if (insertIndex <= currentTextBoxControl.Text.Length)
                    {
                        // The snapped index plus one can exceed the text length at the very end of
                        // the box, so those drops are appended instead of passed to Insert.
                        currentTextBoxControl.Text = currentTextBoxControl.Text.Insert(insertIndex, contentString);
                    }
                    else
                    {
                        currentTextBoxControl.Text += contentString;
                    }

                    // Focus the control.
                    currentTextBoxControl.Dispatcher?.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        try
                        {
                            // This runs queued on the dispatcher instead of inline, so focus and
                            // the selection of the inserted markup are applied after the drop
                            // event finishes.
                            currentTextBoxControl.Focus();
                            currentTextBoxControl.Select(insertIndex, contentString.Length);
                        }
                        catch (Exception ex)
                        {
                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }));
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Rebuilds the preview whenever a preview parameter value changes. The exception that
    /// Control_PreviewMessageContent rethrows is caught here.
    /// </summary>
    private void MessagePreviewParams_PreviewValueChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            this.Control_PreviewMessageContent();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void MessageContentTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            if (e.AddedItems.Count > 0)
            {
                var selectedTabItem = e.AddedItems[0] as TabItem;
                // Only selecting the tab named MessagePreviewTabItem, compared without regard to
                // case, triggers a preview; other tab changes, and events with no added item, do
                // nothing.
                if (selectedTabItem != null && "MessagePreviewTabItem".Equals(selectedTabItem.Name!, StringComparison.InvariantCultureIgnoreCase))
                {
                    this.Control_PreviewMessageContent();
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Refreshes the preview parameters first so PreviewParameters holds current values, then
    /// renders MessageContent with them and a "MM/dd/yyyy" date format. Nothing is written when the
    /// template is not an AzurePushDirectTemplate or has no content.
    /// </summary>
    private void Control_PreviewMessageContent()
    {
        try
        {
            this.MessagePreviewParams.Refresh();

            if (this.OfferTemplate is AzurePushDirectTemplate contentEmailTemplate)
            {
                if (contentEmailTemplate.MessageContent != null)
                {
                    this.MessagePreviewTextBox.Text = contentEmailTemplate.MessageContent.GetTextPreview(
                        this.MessagePreviewParams.PreviewParameters,
                        "MM/dd/yyyy");
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            // After the UI handler reports the failure, it is wrapped in a plugin user exception
            // and thrown to the caller; both event handlers that call this method catch it.
            throw PelneRex.Plugins.Exceptions.AzurePushDirectUserException.FailedToPreviewMessageContent(ex);
        }
    }
}
