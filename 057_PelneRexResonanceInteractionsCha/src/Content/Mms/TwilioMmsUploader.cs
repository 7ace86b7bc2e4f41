/*
 * Uploads embedded images into a content management folder and records each image's hosted URL in
 * the shared asset store for later lookup. While an upload runs, the connector's command requests
 * are routed through the context's RequestCommand delegate. That handler is removed in finally,
 * even if an upload throws. A file already in the folder under the generated name is reused
 * instead of being uploaded again.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Mms;

internal sealed class TwilioMmsUploader : ITwilioMmsUploader
{
    public TwilioMmsUploader(TwilioMmsUploadContext context)
    {
        this.Context = context;
    }

    private TwilioMmsUploadContext Context { get; }

    public void Upload(
        IContentManagementConnector connector,
        ContentManagementFolderItem folder,
        IReadOnlyList<EmbeddedImageURL> images,
        int channelExecutionId)
    {
        connector.OnCommandRequest += this.HandleCommandRequest;
        try
        {
            // Emptying the store first means it holds only URLs from this call.
            this.Context.AssetStore.Clear();

            int counter = 1;
            // The current extension is passed back into GetExtension, and an image that is not
            // IImageContent leaves it unchanged. Such an image therefore reuses the previous
            // image's extension, or .jpg if it comes first.
            var extension = ".jpg";
            var existingItems = connector.GetFolderContents(folder, true, new List<string>())
                .OfType<ContentManagementFileItem>()
                .ToList();

            foreach (var image in images)
            {
                this.Context.Log.Invoke(
                    string.Format(
                        global::PelneRex.Shared.Globalization.Shared.UploadingEmbeddedImageContentWithFormat,
                        counter));

                if (image.ImageFile is IImageContent imageContent)
                {
                    extension = ContentHelper.GetExtension(imageContent.ImageFormat, extension);
                }

                using (var stream = new MemoryStream(this.Context.GetImageBytes(image)))
                {
                    var id = image.ImageFile.ID.ToString().Replace("-", string.Empty);
                    // For example, ID 1a2b..., name "Spring Sale" and execution 42 give
                    // "NORTALIA1a2b..._Spring_Sale42.jpg". The execution ID scopes files to one send.
                    var fileName = $"NORTALIA{id}_{image.ImageFile.Name.Replace(" ", "_")}{channelExecutionId}{extension}";
                    // A match is either a case-insensitive equal name or a longer existing name
                    // that contains this one, compared case-sensitively.
                    var existingItem = existingItems.FirstOrDefault(item => item.FileName.Equals(fileName, StringComparison.InvariantCultureIgnoreCase) || item.FileName.Contains(fileName));
                    if (existingItem == null)
                    {
                        existingItem = connector.UploadFileStream(folder, fileName, stream, true);
                    }

                    this.Context.Log.Invoke(
                        string.Format(
                            global::PelneRex.Shared.Globalization.Shared.EmbeddedImageContentSuccessfullyUploadedWithFormat,
                            counter));

                    counter++;

                    // The key is the dashless ID, the same form GetUrl builds. The store uses
                    // Dictionary.Add, so two images with the same ID in one list throw.
                    this.Context.AssetStore.Add(id, existingItem.FileURL);
                }
            }

            // counter starts at 1 and is incremented once per image, so counter - 1 is the number
            // processed.
            this.Context.Log.Invoke(
                string.Format(
                    global::PelneRex.Shared.Globalization.Shared.ChannelTotalEmbeddedImagesUploadedWithFormat,
                    counter - 1));
        }
        finally
        {
            connector.OnCommandRequest -= this.HandleCommandRequest;
        }
    }

    private void HandleCommandRequest(object source, WorkflowCommandArgs args)
    {
        // Exceptions from the delegate are stored on args.Error rather than thrown back into the
        // connector.
        try
        {
            var (result, exception) = this.Context.RequestCommand(args.Command);
            args.Result = result;
            args.Error = exception;
        }
        catch (Exception ex)
        {
            args.Error = ex;
        }
    }
}

internal sealed record TwilioMmsUploadContext
{
    public required TwilioMmsAssetStore AssetStore { get; init; }

    public required Func<EmbeddedImageURL, byte[]> GetImageBytes { get; init; }

    public required Func<IWorkflowCommand, (object? Result, Exception? Error)> RequestCommand { get; init; }

    public required Action<string> Log { get; init; }
}
