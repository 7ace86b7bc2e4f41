/*
 * Lets the user edit a message and a recipient list for a screenshot and a set of files, then
 * builds a PulseMessage from them and posts it through PulseService when the share button is
 * clicked. The constructor stores the screenshot and attachments for that click. The dialog closes
 * with a true result only after a post that did not throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Pulses
{
    /// <summary>
    /// Shares content as a pulse: the user writes the message and its recipients, and the pulse is
    /// posted with the screenshot as its image and the files as its attachments
    /// (PulseService.PostPulseMessage). The widgets page opens it to share a widget.
    /// </summary>
    public partial class PulseShareWindow : Window
    {
        private readonly BitmapSource? _screenshot;
        private readonly List<FileStorageItem> _attachments;

        public PulseShareWindow(string title, string message, BitmapSource? screenshot, List<FileStorageItem>? attachments)
        {
            this.InitializeComponent();
            this.Title = title;
            _screenshot = screenshot;
            // A null list becomes empty, so the list box binding and the attachment loop never see
            // null.
            _attachments = attachments ?? new List<FileStorageItem>();
            this.messageTextBox.Text = message;
            this.screenshotImage.Source = screenshot;
            this.attachmentsListBox.ItemsSource = _attachments;
        }

        private void shareButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var pulse = new PulseMessage { Message = this.messageTextBox.Text };
                // Names are split on ';' or ',', trimmed, and blanks are dropped: "ann; bob,, ,cy"
                // gives ann, bob and cy. Repeated names are kept.
                foreach (var userName in this.recipientsTextBox.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(name => name.Trim()).Where(name => name.Length > 0))
                {
                    pulse.RecipientUserNames.Add(userName);
                }

                // Each file once, as the pulse panel attaches them.
                foreach (var file in _attachments)
                {
                    // Files that share a VersionControlID collapse to the ObjectID of the first
                    // one.
                    if (!pulse.PulseAttachments.Any(attachment => attachment.VersionControlID == file.VersionControlID))
                    {
                        pulse.PulseAttachments.Add(new PulseAttachment { ObjectID = file.ID, VersionControlID = file.VersionControlID });
                    }
                }

                if (_screenshot != null)
                {
                    // The screenshot travels twice: as PNG bytes in ImageArray and as the bitmap
                    // in ImageAttachment.
                    var encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(_screenshot));
                    using var stream = new MemoryStream();
                    encoder.Save(stream);
                    pulse.ImageArray = stream.ToArray();
                    pulse.ImageAttachment = _screenshot;
                }

                PulseService.PostPulseMessage(pulse);
                // This is reached only if posting did not throw; on failure the handler reports
                // the error and the window stays open with the text intact.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Runs on success and on failure alike, so the wait cursor never sticks.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
