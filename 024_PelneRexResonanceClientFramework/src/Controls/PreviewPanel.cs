/*
 * Shows a preview image for whatever object is bound to SerializorObject, fetching image bytes on
 * a BackgroundWorker when they are not already in memory. When the property changes, the static
 * callback works out which image file stands behind the new value: an image content file, an
 * external file of subtype "Image", a smart asset's default display content, or a dynamic
 * content's default or first image. If that file already has an image stream, the image is built
 * at once; otherwise a PreviewWorkerItem is handed to the worker. The completion handler, raised
 * back on the UI thread, checks that the loaded ID still matches the bound or remembered item
 * before setting PreviewImageSource. Only one fetch runs at a time, and a newer request made while
 * busy takes a single queued slot that the completion handler starts next.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Serialization;

    public class PreviewPanel : Control
    {
        /// <summary>
        /// Every change to this property runs OnSerializorObjectChanged, which is the only place a
        /// preview load is started.
        /// </summary>
        public static readonly DependencyProperty SerializorObjectProperty = DependencyProperty.Register("SerializorObject", typeof(ISerializor), typeof(PreviewPanel), new PropertyMetadata(null, new PropertyChangedCallback(OnSerializorObjectChanged)));
        public static readonly DependencyProperty NullItemTextProperty = DependencyProperty.Register("NullItemText", typeof(string), typeof(PreviewPanel), new PropertyMetadata(null));
        public static readonly DependencyProperty IsShowingImageProperty = DependencyProperty.Register("IsShowingImage", typeof(bool), typeof(PreviewPanel), new PropertyMetadata(false));
        public static readonly DependencyProperty PreviewImageSourceProperty = DependencyProperty.Register("PreviewImageSource", typeof(BitmapSource), typeof(PreviewPanel), new PropertyMetadata(null));
        public static readonly DependencyProperty IsLoadingPreviewImageProperty = DependencyProperty.Register("IsLoadingPreviewImage", typeof(bool), typeof(PreviewPanel), new PropertyMetadata(false));
        public static readonly DependencyProperty IsClickToPreviewAllowedProperty = DependencyProperty.Register("IsClickToPreviewAllowed", typeof(bool), typeof(PreviewPanel), new PropertyMetadata(true));
        public static readonly DependencyProperty InfoTextProperty = DependencyProperty.Register(nameof(InfoText), typeof(string), typeof(PreviewPanel), new PropertyMetadata(string.Empty));

        private ClientSession? CurrentSession;
        /// <summary>
        /// Single slot for the latest request that arrived while the worker was busy; a later
        /// request overwrites it, and it is cleared when the bound object changes and when it is
        /// started.
        /// </summary>
        private PreviewWorkerItem? QueuedItem;
        private readonly BackgroundWorker PreviewWorker;
        /// <summary>
        /// File ID of the fetch in flight, used both to avoid requeueing the same file and to match
        /// the result to an item on completion.
        /// </summary>
        private Guid? LoadingSerializorObjectID;
        /// <summary>
        /// The inner image file found inside a smart asset or dynamic content; its ID differs from
        /// the bound object's, so completion needs it to recognise the result.
        /// </summary>
        private ISerializor? LoadingSerializorObject;

        static PreviewPanel()
        {
            // Makes style lookup use a default style keyed by this type, so the control's template
            // comes from the theme.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PreviewPanel), new FrameworkPropertyMetadata(typeof(PreviewPanel)));
        }

        public PreviewPanel()
        {
            Loaded += PreviewPanel_Loaded;

            // One worker per panel, with its handlers wired once here; every load reuses it.
            PreviewWorker = new BackgroundWorker();
            PreviewWorker.DoWork += PreviewWorker_DoWork;
            PreviewWorker.RunWorkerCompleted += PreviewWorker_RunWorkerCompleted;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Nothing happens when there is no bound object or it has no StorageItem; exceptions
            // go to the UI handler so a click never throws out of the control.
            try
            {
                if (SerializorObject != null &&
                    SerializorObject.StorageItem != null)
                {
                    ResonanceCommands.PreviewItem.Execute(SerializorObject.StorageItem, this);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public ISerializor? SerializorObject
        {
            get { return (ISerializor?)GetValue(SerializorObjectProperty); }
            set { SetValue(SerializorObjectProperty, value); }
        }

        public string? NullItemText
        {
            get { return (string?)GetValue(NullItemTextProperty); }
            set { SetValue(NullItemTextProperty, value); }
        }

        public bool IsShowingImage
        {
            get { return (bool)GetValue(IsShowingImageProperty); }
            set { SetValue(IsShowingImageProperty, value); }
        }

        public BitmapSource? PreviewImageSource
        {
            get { return (BitmapSource?)GetValue(PreviewImageSourceProperty); }
            set { SetValue(PreviewImageSourceProperty, value); }
        }

        public bool IsLoadingPreviewImage
        {
            get { return (bool)GetValue(IsLoadingPreviewImageProperty); }
            set { SetValue(IsLoadingPreviewImageProperty, value); }
        }

        public bool IsClickToPreviewAllowed
        {
            get { return (bool)GetValue(IsClickToPreviewAllowedProperty); }
            set { SetValue(IsClickToPreviewAllowedProperty, value); }
        }

        public string InfoText
        {
            get { return (string)GetValue(InfoTextProperty); }
            set { SetValue(InfoTextProperty, value); }
        }

        private static void OnSerializorObjectChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var r = sender as PreviewPanel;
                if (r != null)
                {
                    // Drops state tied to the previous object so a queued request or inner file
                    // from it cannot be applied to the new one; an in-flight fetch keeps running
                    // and is filtered by ID on completion.
                    r.LoadingSerializorObject = null;
                    r.QueuedItem = null;

                    // FileID keeps its default unless a branch below needs a background fetch, and
                    // the check after the branches uses that to decide whether to start or queue
                    // one.
                    PreviewWorkerItem si = new PreviewWorkerItem();
                    var imageFile = e.NewValue as ImageContentFile;
                    if (imageFile != null)
                    {
                        r.IsShowingImage = true;

                        // With a stream already present the image is built synchronously and no
                        // fetch is made.
                        if (imageFile.ImageStream == null)
                        {
                            si.FileID = imageFile.ID;
                            si.SerializorObject = imageFile;
                            si.IsExternalFile = imageFile.IsExternalFile;
                        }
                        else
                        {
                            r.PreviewImageSource = imageFile.GetImage();
                        }
                    }
                    else
                    {
                        // External files are previewed only when SubTypeName is "Image" and are
                        // always fetched; setting ExternalFileObject lets DoWork take the
                        // external-stream path when IsExternalFile is true.
                        var eFile = e.NewValue as ExternalFileObject;
                        if (eFile != null &&
                            eFile.SubTypeName == "Image")
                        {
                            r.IsShowingImage = true;
                            si.FileID = eFile.ID;
                            si.SerializorObject = eFile;
                            si.IsExternalFile = eFile.IsExternalFile;
                            si.ExternalFileObject = eFile;
                        }
                        else
                        {
                            // imageFile is null here because the first cast failed, so it becomes
                            // non-null only if the smart asset's DefaultDisplayContent is an
                            // ImageContentFile.
                            var sAsset = e.NewValue as ISmartAsset;
                            if (sAsset != null)
                            {
                                imageFile = sAsset.DefaultDisplayContent as ImageContentFile;
                            }

                            if (imageFile != null)
                            {
                                r.IsShowingImage = true;
                                // Remembered because its ID is not the bound object's ID, and
                                // completion must still find the item to fill.
                                r.LoadingSerializorObject = imageFile;

                                if (imageFile.ImageStream == null)
                                {
                                    si.FileID = imageFile.ID;
                                    si.SerializorObject = imageFile;
                                    si.IsExternalFile = imageFile.IsExternalFile;
                                }
                                else
                                {
                                    r.PreviewImageSource = imageFile.GetImage();
                                }
                            }
                            else
                            {
                                // A dynamic content with entries prefers its DefaultContent if
                                // that is an image; otherwise the first entry whose Content is an
                                // image wins. Example: default is not an image and the list is
                                // video, image A, image B, so A is used.
                                var digital = e.NewValue as DynamicContent;
                                if (digital != null &&
                                    digital.ContentList.Any())
                                {
                                    ImageContentFile? foundFile = null;

                                    // default content first
                                    var defaultAssetSi = digital.DefaultContent as ImageContentFile;
                                    if (defaultAssetSi != null)
                                    {
                                        foundFile = defaultAssetSi;
                                    }
                                    else
                                    {
                                        foreach (var content in digital.ContentList)
                                        {
                                            var contentFile = content.Content as ImageContentFile;

                                            if (contentFile != null)
                                            {
                                                foundFile = contentFile;
                                                break;
                                            }
                                        }
                                    }

                                    if (foundFile != null)
                                    {
                                        r.IsShowingImage = true;
                                        r.LoadingSerializorObject = foundFile;

                                        if (foundFile.ImageStream == null)
                                        {
                                            si.FileID = foundFile.ID;
                                            si.IsExternalFile = foundFile.IsExternalFile;
                                            si.SerializorObject = foundFile;
                                        }
                                        else
                                        {
                                            r.PreviewImageSource = foundFile.GetImage();
                                        }
                                    }
                                    else
                                    {
                                        r.IsShowingImage = false;
                                    }
                                }
                                else
                                {
                                    r.IsShowingImage = false;
                                }
                            }
                        }
                    }

                    // When the worker is busy, a request for the same file already in flight is
                    // ignored and any other replaces the queued slot; when idle, the loading flag
                    // and in-flight ID are set before the worker starts.
                    if (si.FileID != Guid.Empty)
                    {
                        if (r.PreviewWorker.IsBusy)
                        {
                            // don't update queued item if we are already loading the image
                            if (r.LoadingSerializorObjectID != null &&
                                r.LoadingSerializorObjectID.Value == si.FileID)
                            {
                                // don't queue
                            }
                            else
                            {
                                // replace queued item
                                r.QueuedItem = si;
                            }
                        }
                        else
                        {
                            // SetCurrentValue changes the value without replacing any binding set
                            // on the property, unlike assigning through the setter.
                            r.SetCurrentValue(IsLoadingPreviewImageProperty, true);
                            r.LoadingSerializorObjectID = si.FileID;
                            r.PreviewWorker.RunWorkerAsync(si);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Clears the in-flight ID and loading flag so a failed start does not leave the
                // panel showing a load; the error is then reported through the UI handler.
                if (sender is PreviewPanel panel)
                {
                    panel.LoadingSerializorObjectID = null;
                    panel.SetCurrentValue(IsLoadingPreviewImageProperty, false);
                }

                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a background thread and touches only the work item. The external-stream call is
        /// used only when both IsExternalFile and ExternalFileObject are set; otherwise the
        /// attachment is requested by FileID.
        /// </summary>
        private void PreviewWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            if (e.Argument is PreviewWorkerItem workerItem)
            {
                if (workerItem.IsExternalFile && workerItem.ExternalFileObject != null)
                {
                    e.Result = FileStreamAPIService.GetExternalFileStream(workerItem.ExternalFileObject);
                }
                else
                {
                    e.Result = FileStreamAPIService.GetFileAttachment(workerItem.FileID, true);
                }
            }
        }

        private void PreviewWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The worker result may be a byte array or a Stream; any other result, including
                // null, leaves attachment null and nothing is applied.
                byte[]? attachment = null;
                if (e.Result is byte[] byteAttachment)
                {
                    attachment = byteAttachment;
                }
                else if (e.Result is Stream stream)
                {
                    // Copies the stream in 16 KB chunks into memory until Read returns zero, then
                    // takes the whole buffer as the attachment.
                    var buffer = new byte[16384];
                    using (var ms = new MemoryStream())
                    {
                        int read;
                        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            ms.Write(buffer, 0, read);
                        }
                        attachment = ms.ToArray();
                    }
                }

                // Applies nothing unless bytes arrived, an object is bound and a fetch ID is
                // recorded.
                if (attachment != null &&
                    SerializorObject != null &&
                    LoadingSerializorObjectID != null)
                {
                    // make sure the item we're loading is the item someone tried
                    // to preview (the selection may have changed meanwhile)
                    ISerializor? itemToPopulate = null;
                    // Matches the bound object first, as with a direct image or external file,
                    // then the remembered inner file; if neither matches, the selection has moved
                    // on and itemToPopulate stays null.
                    if (SerializorObject.ID == LoadingSerializorObjectID)
                    {
                        itemToPopulate = SerializorObject;
                    }
                    else if (LoadingSerializorObject != null &&
                        LoadingSerializorObject.ID == LoadingSerializorObjectID)
                    {
                        itemToPopulate = LoadingSerializorObject;
                    }

                    var extObj = itemToPopulate as ExternalFileObject;
                    if (extObj != null)
                    {
                        // External images are decoded straight from the bytes, using the format
                        // implied by the file path's extension; the object's Attachment is not set
                        // on this path.
                        if (extObj.SubTypeName == "Image")
                        {
                            var detectedImageFormat = ContentHelper.GetImageFormatFromExtension(extObj.FilePath);
                            this.PreviewImageSource = DigitalAssetHelper.FromImageStream(attachment, detectedImageFormat);
                        }
                    }
                    else if (itemToPopulate != null)
                    {
                        // Stores the fetched bytes on the matched object, then builds the preview
                        // with GetImage if it is an image file, or clears the preview otherwise.
                        itemToPopulate.Attachment = attachment;

                        var isf = itemToPopulate as ImageContentFile;
                        if (isf != null)
                        {
                            this.PreviewImageSource = isf.GetImage();
                        }
                        else
                        {
                            this.PreviewImageSource = null;
                        }
                    }
                    else if (QueuedItem != null)
                    {
                        this.PreviewImageSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while turning the result into an image clears the preview before
                // reporting.
                this.PreviewImageSource = null;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // see if there's a queued item
                if (QueuedItem != null && 
                    PreviewWorker.IsBusy == false)
                {
                    LoadingSerializorObjectID = QueuedItem.FileID;
                    LoadingSerializorObject = QueuedItem.SerializorObject;
                    PreviewWorker.RunWorkerAsync(QueuedItem);
                    QueuedItem = null;
                }
                else
                {
                    SetCurrentValue(IsLoadingPreviewImageProperty, false);
                }
            }
        }

        private void PreviewPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unsubscribes so the session is captured only on the first load, even if the
                // panel is later unloaded and loaded again.
                this.Loaded -= PreviewPanel_Loaded;
                this.CurrentSession = ClientSessionHelper.CurrentSession;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Carries one load request from the property callback to the worker and, through the
        /// queue, to the completion handler.
        /// </summary>
        class PreviewWorkerItem
        {
            public Guid FileID { get; set; }
            public bool IsExternalFile { get; set; }
            public ExternalFileObject? ExternalFileObject { get; set; }
            public ISerializor? SerializorObject { get; set; }
        }
    }
}
