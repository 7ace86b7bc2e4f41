/*
 * Builds the right-click menu of a Telerik rich text box. It returns null in place of the
 * track-changes and image groups, and keeps hyperlink commands only when the constructor flag asks
 * for the native ones. While building the text-edit group, it scans the text around the caret for
 * a merge field written between "({" and "})", which may be split across several span boxes. A
 * complete field is raised as a MergeFieldRightClickedEvent so that a handler can supply the
 * embedded object behind it. That object is kept in _lastEmbeddedObject, which the Edit and View
 * file information items read and then clear when clicked, so the menu must be built before either
 * click handler can act.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.RichTextBoxUI;
using Telerik.Windows.Controls.RichTextBoxUI.Menus;
using Telerik.Windows.Documents;
using Telerik.Windows.Documents.Layout;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class RichTextBoxCustomMenuBuilder : ContextMenuContentBuilder
    {
        /// <summary>
        /// When false, CreateHyperlinkCommands returns null instead of the base hyperlink group.
        /// </summary>
        private readonly bool _useNativeHyperlink;
        /// <summary>
        /// Embedded object found for the field under the caret during the last menu build. Both
        /// click handlers read it and reset it to null after every click, whether the command ran,
        /// was refused or threw.
        /// </summary>
        private EmbeddedObject _lastEmbeddedObject;

        /// <summary>
        /// The box is assigned to the base class's RadRichTextBox property, through which every
        /// override below reads the document and its commands.
        /// </summary>
        public RichTextBoxCustomMenuBuilder(RadRichTextBox radRichTextBox, bool useNativeHyperlink) : base()
        {
            this.RadRichTextBox = radRichTextBox;
            _useNativeHyperlink = useNativeHyperlink;
        }

        /// <summary>
        /// Returns the base group only when native hyperlinks were requested, and null otherwise.
        /// </summary>
        protected override ContextMenuGroup CreateHyperlinkCommands(bool forExistingHyperlink)
        {
            if (_useNativeHyperlink)
            {
                return base.CreateHyperlinkCommands(forExistingHyperlink);
            }

            return null;
        }

        /// <summary>
        /// Returns null in place of the base track-changes group.
        /// </summary>
        protected override ContextMenuGroup CreateTrackChangesCommands()
        {
            return null;
        }

        /// <summary>
        /// Returns null in place of the base image group.
        /// </summary>
        protected override ContextMenuGroup CreateImageCommands()
        {
            return null;
        }

        /// <summary>
        /// Starts from the base text-edit group and adds Edit and View file information items when
        /// the caret lies in a merge field whose event handler supplies an embedded object. It
        /// always ends with a separator and Select All. The field text is collected in one of four
        /// ways, chosen by where the markers in the caret's own span box lie relative to the caret
        /// index.
        /// </summary>
        protected override ContextMenuGroup CreateTextEditCommands()
        {
            var items = base.CreateTextEditCommands();

            SpanLayoutBox currentLayoutBox = RadRichTextBox.Document.CaretPosition.GetCurrentSpanBox();
            // Set only when both an opening "({" and a closing "})" were found, so a
            // half-collected field never raises the event.
            var addFooter = false;
            if (!string.IsNullOrEmpty(currentLayoutBox?.Text))
            {
                var mergeFieldStr = new StringBuilder(128);
                // Both searches find the first occurrence in the box and give -1 when the marker
                // is absent.
                var start = currentLayoutBox.Text.IndexOf("({", StringComparison.Ordinal);
                var end = currentLayoutBox.Text.IndexOf("})", StringComparison.Ordinal);
                var caretPosition = RadRichTextBox.Document.CaretPosition.GetIndexInCurrentSpanBox();
                // Example: for box text "ab({X})c" with caret index 4, start is 2 and end is 5; 2
                // < 4, 5 > 2 and 6 >= 4 all hold, so "({X})" is taken. The end + 1 test accepts
                // caret indexes up to the position of the final ")".
                if (currentLayoutBox.Text.Contains("({") && start < caretPosition && end > start && (end + 1) >= caretPosition)
                {
                    // Both markers lie in this box around the caret, so the field is taken whole.
                    mergeFieldStr.Append(currentLayoutBox.Text[start..(end + 2)]);
                    addFooter = true;
                }
                else if (currentLayoutBox.Text.Contains("({") && start < caretPosition)
                {
                    mergeFieldStr.Append(currentLayoutBox.Text[start..]);
                    var forward = new DocumentPosition(RadRichTextBox.Document.CaretPosition);
                    var addBack = false;
                    // Appends following boxes until one holds "})", whose text up to and including
                    // that marker completes the field. Because the closing test runs first, a box
                    // holding both markers ends the field at its "})". Meeting another "({" first
                    // appends that box and stops without setting addBack, so no event is raised.
                    while (forward.MoveToNextSpanBox())
                    {
                        var spanLayoutBox = forward.GetCurrentSpanBox();
                        if (spanLayoutBox is not null)
                        {
                            if (spanLayoutBox.Text.Contains("})"))
                            {
                                end = spanLayoutBox.Text.IndexOf("})", StringComparison.Ordinal);
                                mergeFieldStr.Append(spanLayoutBox.Text[0..(end + 2)]);
                                addBack = true;
                                break;
                            }

                            if (spanLayoutBox.Text.Contains("({"))
                            {
                                mergeFieldStr.Append(spanLayoutBox.Text);
                                break;
                            }

                            mergeFieldStr.Append(spanLayoutBox.Text);
                        }
                    }
                    if (addBack)
                    {
                        addFooter = true;
                    }
                }
                else if (currentLayoutBox.Text.Contains("})") && (end + 1) >= caretPosition)
                {
                    mergeFieldStr.Append(currentLayoutBox.Text[0..(end + 2)]);
                    var backward = new DocumentPosition(RadRichTextBox.Document.CaretPosition);
                    var addForward = false;
                    // Walks backward, prepending whole boxes, until one holds "({"; from that box
                    // only the text starting at the marker is prepended. Meeting an earlier "})"
                    // first prepends that box and stops without setting addForward.
                    while (backward.MoveToPreviousSpanBox())
                    {
                        var spanLayoutBox = backward.GetCurrentSpanBox();

                        if (spanLayoutBox is not null)
                        {
                            if (spanLayoutBox.Text.Contains("({"))
                            {
                                start = spanLayoutBox.Text.IndexOf("({");
                                mergeFieldStr.Insert(0, spanLayoutBox.Text[start..]);
                                addForward = true;
                                break;
                            }

                            if (spanLayoutBox.Text.Contains("})"))
                            {
                                mergeFieldStr.Insert(0, spanLayoutBox.Text);
                                break;
                            }

                            mergeFieldStr.Insert(0, spanLayoutBox.Text);
                        }
                    }
                    if (addForward)
                    {
                        addFooter = true;
                    }
                }
                else
                {
                    // Neither marker in this box bounds the caret, so the caret may be in the
                    // middle of a field that spans boxes.
                    var backward = new DocumentPosition(RadRichTextBox.Document.CaretPosition);
                    var forward = new DocumentPosition(RadRichTextBox.Document.CaretPosition);
                    var addForward = false;
                    // A do-while, so the caret's own box is examined and prepended before moving
                    // back. The first box holding "({", including the caret's own box, supplies
                    // text from that marker onward. A "})" met first ends the search with no
                    // field.
                    do
                    {
                        var spanLayoutBox = backward.GetCurrentSpanBox();

                        if (spanLayoutBox is not null)
                        {
                            if (spanLayoutBox.Text.Contains("({"))
                            {
                                start = spanLayoutBox.Text.IndexOf("({", StringComparison.Ordinal);
                                mergeFieldStr.Insert(0, spanLayoutBox.Text[start..]);
                                addForward = true;
                                break;
                            }

                            if (spanLayoutBox.Text.Contains("})"))
                            {
                                break;
                            }

                            mergeFieldStr.Insert(0, spanLayoutBox.Text);
                        }
                    } while (backward.MoveToPreviousSpanBox());

                    if (addForward)
                    {
                        // Resets to the caret, so the forward pass begins at the box after the
                        // caret's own box, whose text the backward pass already holds.
                        backward.MoveToPosition(forward);
                        var addBack = false;
                        while (backward.MoveToNextSpanBox())
                        {
                            var spanLayoutBox = backward.GetCurrentSpanBox();
                            if (spanLayoutBox is not null)
                            {
                                if (spanLayoutBox.Text.Contains("})"))
                                {
                                    end = spanLayoutBox.Text.IndexOf("})", StringComparison.Ordinal);
                                    mergeFieldStr.Append(spanLayoutBox.Text[0..(end + 2)]);
                                    addBack = true;
                                    break;
                                }

                                if (spanLayoutBox.Text.Contains("({"))
                                {
                                    mergeFieldStr.Append(spanLayoutBox.Text);
                                    break;
                                }

                                mergeFieldStr.Append(spanLayoutBox.Text);
                            }
                        }
                        if (addBack)
                        {
                            addFooter = true;
                        }
                    }
                }
                // Handlers of MergeFieldRightClickedEvent receive the collected text, including
                // both markers, and may set EmbeddedObject on the event args. If none does, no
                // items are added.
                if (addFooter)
                {
                    var evt = new TextClickedRoutedEventArgs(RichTextEditor.MergeFieldRightClickedEvent, this.RadRichTextBox, mergeFieldStr.ToString());
                    this.RadRichTextBox.RaiseEvent(evt);
                    if (evt.EmbeddedObject != null)
                    {
                        _lastEmbeddedObject = evt.EmbeddedObject;
                        // Each item is added only when its command can execute for the current
                        // object, and the click handlers check this again before running it.
                        if (_lastEmbeddedObject.LinkedObject != null &&
                            ResonanceCommands.EditItem.CanExecute(_lastEmbeddedObject, this.RadRichTextBox))
                        {
                            // Icons are loaded from the client assembly's resources and drawn at
                            // 16 by 16.
                            var editMenuItem = new RadMenuItem()
                            {
                                Header = PelneRex.Client.Globalization.Shared.EditWithEllipsis,
                                Icon = new Image()
                                {
                                    Source = new BitmapImage(new System.Uri("pack://application:,,,/PelneRex.Client;component/images/pen_64.png")),
                                    Height = 16,
                                    Width = 16
                                }
                            };
                            editMenuItem.Click += new Telerik.Windows.RadRoutedEventHandler(this.editMenuItem_Click);
                            items.Add(editMenuItem);
                        }
                        if (_lastEmbeddedObject.LinkedObject?.StorageItem != null &&
                            ResonanceCommands.ViewFileInfoWindow.CanExecute(_lastEmbeddedObject.LinkedObject.StorageItem, this.RadRichTextBox))
                        {
                            var viewMenuItem = new RadMenuItem()
                            {
                                Header = PelneRex.Client.Globalization.Shared.ViewFileInformationWithEllipsis,
                                Icon = new Image()
                                {
                                    Source = new BitmapImage(new System.Uri("pack://application:,,,/PelneRex.Client;component/images/zoom_64.png")),
                                    Height = 16,
                                    Width = 16
                                }
                            };
                            viewMenuItem.Click += new Telerik.Windows.RadRoutedEventHandler(this.viewFileMenuItem_Click);
                            items.Add(viewMenuItem);
                        }
                    }
                }
            }

            // Added on every call, whether or not a field was found.
            var selectAllMenuItem = new RadMenuItem() { Header = PelneRex.Client.Globalization.Shared.SelectAll, Command = this.RadRichTextBox.Commands.SelectAllCommand };
            items.Add(new RadMenuSeparatorItem());
            items.Add(selectAllMenuItem);

            return items;
        }

        /// <summary>
        /// Runs Edit on the object kept from the menu build, checking CanExecute again at click
        /// time. Any exception goes to the application's UI exception handler, and the finally
        /// block clears the kept object in every case.
        /// </summary>
        private void editMenuItem_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            try
            {
                if (_lastEmbeddedObject != null &&
                    ResonanceCommands.EditItem.CanExecute(_lastEmbeddedObject, this.RadRichTextBox))
                {
                    ResonanceCommands.EditItem.Execute(_lastEmbeddedObject, this.RadRichTextBox);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                _lastEmbeddedObject = null;
            }
        }

        /// <summary>
        /// Follows the same pattern for the file information window, but passes the linked object's
        /// StorageItem instead of the embedded object. A null anywhere in that chain makes the
        /// click do nothing.
        /// </summary>
        private void viewFileMenuItem_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            try
            {
                if (_lastEmbeddedObject?.LinkedObject?.StorageItem != null &&
                    ResonanceCommands.ViewFileInfoWindow.CanExecute(_lastEmbeddedObject.LinkedObject.StorageItem, this.RadRichTextBox))
                {
                    ResonanceCommands.ViewFileInfoWindow.Execute(_lastEmbeddedObject.LinkedObject.StorageItem, this.RadRichTextBox);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                _lastEmbeddedObject = null;
            }
        }
    }
}
