/*
 * Supports the desktop client's handling of image and document assets. It lets the user pick a
 * file in a dialog and loads it into an image or document content object, downloads attachments
 * and external media into per-user temp folders under the roaming application-data directory, and
 * writes preview images to disk so embedded content can reference them by file path, host-mapped
 * https URL or asset URL. GetTempDirectory supplies those folders and prunes old ones.
 * GetPathInFolder guards every name joined to such a folder, and ProcessExternalFileObject streams
 * external files into it. The remaining methods convert between encoded bytes and WPF bitmaps,
 * refresh or clear cached external text, and collect distinct output names.
 */
namespace PelneRex.Resonance.ClientFramework.Helpers
{
	using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using System.Linq;
    using PelneRex.Resonance.ClientFramework;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Shared.Storage;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Client.Exceptions;
    using PelneRex.Client.Globalization;
    using System.Net.Http;
    using PelneRex.Resonance.ClientFramework.Storage;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// A helper class which provides supporting UI functionality for working with digital assets (images and documents) and their maintenance.
    /// </summary>
    public static class DigitalAssetHelper
    {
        public static string GetExternalImageURL(ExternalFileObject extImgFile)
        {
            try
            {
                if (extImgFile.IsPubliclyAccessible && string.IsNullOrWhiteSpace(extImgFile.FileURL) == false)
                {
                    return extImgFile.FileURL;
                }
                else
                {
                    //non traditional handling for non media api connectors
                    string dir = GetTempDirectory("TempImages");
                    // GetPathInFolder throws ArgumentException if the name resolves outside dir,
                    // for example a name such as ..\x.png; the catch below logs that exception and
                    // rethrows it.
                    string path = GetPathInFolder(dir, extImgFile.Name);

                    if (File.Exists(path) == false)
                    {
                        // GetTempDirectory was called without createTempDir, so a fresh GUID
                        // folder may not exist yet; ProcessExternalFileObject creates it before
                        // writing.
                        ProcessExternalFileObject(dir, extImgFile, path);
                    }

                    return @"file:///" + path.Replace('\\', '/');
                 
                }
            }
            catch (Exception ex)
            {
                // Errors are logged here and then rethrown unchanged, keeping the original stack
                // trace.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #region Image Handling & Editing Methods

        /// <summary>
        /// Presents the select image dialogue and returns the user's selection as a file attachment to an image content file.
        /// </summary>
        public static void AttachImage(ClientSession session, ImageContentFile existingFile)
        {
            // Nothing on existingFile changes when the dialog is cancelled. Errors are sorted in
            // two layers. A UserException raised by the inner checks passes straight through, so
            // its message reaches the user. Any other failure while reading becomes a user-facing
            // "failed to load as image" error. A failure outside that block, such as in the dialog
            // itself, becomes a framework exception.
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The filter has a single display and pattern pair, so FilterIndex 1 selects it;
                // the display text comes from localized resources.
                openFileDialog.Filter = Shared.ImageFiles + "|*.jpg; *.jpeg; *.gif; *.png; *.bmp; *.tiff";

                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = Shared.LoadImage;

                DialogResult openFileResult = openFileDialog.ShowDialog();

                if (openFileResult == DialogResult.OK)
                {
                    try
                    {
                        FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                       
                        // 10 MB is the fallback limit used when the session setting is missing or
                        // cannot be cast; that failure is only traced and does not stop the load.
                        int maxSize = 10;
                        try
                        {
                            // The unboxing cast only succeeds for a boxed int; a long or a string
                            // throws, and the default of 10 stays.
                            maxSize = (int)session.GetConfigValue("MaxFileAssetUploadSize");
                        }
                        catch (Exception ex)
                        {
                            Trace.TraceError(typeof(DigitalAssetHelper).FullName + Environment.NewLine + ex);
                        }

                        // Bytes are converted to megabytes in floating point. Exactly 10,485,760
                        // bytes is 10.0 MB and passes a limit of 10, while one byte more exceeds
                        // it.
                        float fileMB = fileInfo.Length / 1024f / 1024f;
                        if (fileMB > maxSize)
                        {
                            // This is thrown inside the inner try, and the UserException catch
                            // below rethrows it, so it is not rewrapped as a load failure.
                            throw HelperUserException.SelectedImageFileIsLargerThanMaximumPermissibleSize();
                        }

                        // Decoding the file here is what proves it is an image: an unreadable file
                        // throws and becomes FailedToLoadSpecifiedFileAsImage. The stored format,
                        // however, is taken from the file name's extension, not from the decoded
                        // data.
                        var image = new BitmapImage(new Uri(openFileDialog.FileName));
                        existingFile.ImageFormat = ContentHelper.GetImageFormatFromExtension(fileInfo.Name);
                        ImageContentFileExtensions.SetImage(existingFile, image);

                        // Name, size and pixel dimensions are copied from the file and the decoded
                        // bitmap only after SetImage has succeeded, so a decode failure leaves
                        // these values untouched.
                        existingFile.OriginalFileName = fileInfo.Name;
                        existingFile.FileSize = fileInfo.Length;
                        existingFile.PixelHeight = image.PixelHeight;
                        existingFile.PixelWidth = image.PixelWidth;
                        // Dynamic files keep their existing name. Other files are renamed after
                        // the chosen file with its extension text removed by Replace, so photo.jpg
                        // gives photo.
                        if (existingFile.IsDynamic == false)
                        {
                            existingFile.Name = fileInfo.Name.Replace(fileInfo.Extension, string.Empty);
                        }
                    }
                    catch (UserException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        throw HelperUserException.FailedToLoadSpecifiedFileAsImage(ex);
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToLoadAnAttachAndImageToTheImageContentFile(ex);
            }
        }

        /// <summary>
        /// Returns a working folder under %AppData%\PelneRex\Resonance\&lt;subDirName&gt;. Only
        /// that parent folder is created, unless createTempDir is set. Each call also prunes the
        /// parent: subfolders whose last write is more than a day old are deleted recursively. Of
        /// the remaining subfolders, one created less than 20 minutes ago is reused; otherwise a
        /// new GUID-named path is returned. For example, a folder created 5 minutes ago is reused,
        /// and one created 30 minutes ago but written 10 minutes ago is kept but not reused, so a
        /// new GUID path is returned.
        /// </summary>
        public static string GetTempDirectory(string subDirName, bool createTempDir = false)
        {
            string directory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\PelneRex\\Resonance\\" + subDirName;
            if (Directory.Exists(directory) == false)
            {
                Directory.CreateDirectory(directory);
            }

            string tempDir = string.Empty;
            var dirs = Directory.GetDirectories(directory);
            foreach (string dir in dirs)
            {
                DirectoryInfo info = new DirectoryInfo(dir);
                // TotalDays > 1 means strictly more than 24 hours since the last write, so a
                // folder last written 25 hours ago is deleted and one written 23 hours ago is
                // kept.
                if ((DateTime.Now.Subtract(info.LastWriteTime).TotalDays > 1))
                {
                    try
                    {
                        // This is a recursive delete. A file held open elsewhere makes it throw;
                        // the throw is traced and swallowed, so pruning never stops the caller.
                        Directory.Delete(dir, true);

                    }
                    catch (Exception ex)
                    {
                        Trace.TraceError(typeof(DigitalAssetHelper).FullName + Environment.NewLine + ex);
                        //explicitly ignoring any exception as we DO NOT want this to crash any thing, as we are just cleaning the directory
                    }
                }
                else
                {
                    // The loop does not break, so when several folders fall inside the 20-minute
                    // window, the one enumerated last is chosen.
                    if (DateTime.Now.Subtract(info.CreationTime).TotalMinutes < 20)
                    {
                        tempDir = dir;
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(tempDir))
            {
                // The new GUID path is only a name at this point; it is created on disk only when
                // createTempDir is true.
                tempDir = $"{directory}\\{Guid.NewGuid()}";
            }

            // Callers that pass false must create the folder before they write.
            // DownloadAndOpenFileAttachment, ProcessExternalFileObject and
            // CreatePreviewImageFolder each do so.
            if (createTempDir && Directory.Exists(tempDir) == false)
            {
                Directory.CreateDirectory(tempDir);
            }

            return tempDir;
        }


        /// <summary>
        /// Extension method that builds an ExternalFileObject from a content-management file item
        /// and resolves each of its file references through the session's storage. Each loaded
        /// object is added to the result's FileReferences, except for references that load as null
        /// and for localisation content. A reference that throws is logged and skipped, so the
        /// remaining references still resolve. Only a failure outside the loop, such as in
        /// GetExternalFileObject, is logged and rethrown.
        /// </summary>
        public static ExternalFileObject ClientConvertToExternalFileObject(this ContentManagementFileItem extFile, ClientSession session)
        {
            try
            {


                var extFileObject = extFile.GetExternalFileObject();

                if (extFile.FileReferences != null)
                {
                    foreach (var fr in extFile.FileReferences)
                    {
                        try
                        {
                            var resultObj = StorageItemHelper.LoadSerializorObject(session, fr.FileID);
                            if (resultObj != null)
                            {

                                // Localisation content loaded from a reference is left out of
                                // FileReferences.
                                if (!(resultObj is LocalisationContent))
                                {
                                    extFileObject.FileReferences.Add(resultObj);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                            //any exception are logged and explicitly NOT propogated up the stack. This is because HTML pages may have broken references and we do not want to break the whole app because of a couple of broken references!
                        }
                    }
                }
                return extFileObject;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches fresh details for the file from the storage service, rebuilds the object
        /// together with its references, and then reloads its cached text. The caller receives a
        /// new object, not an updated extFile. Unlike UpdateExternalTextFileReferences, this
        /// reloads the cache even when CachedContent is already filled.
        /// </summary>
        public static ExternalFileObject ClientRefreshExternalFileObject(this ExternalFileObject extFile, ClientSession session)
        {
            try
            {
                var fileItem = StorageItemService.GetExternalContentFileDetails(extFile.GetFileItem());

                var extFileObject = ClientConvertToExternalFileObject(fileItem, session);
                UpdateExternalCachedContent(extFileObject);
                return extFileObject;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Lets the user pick a document and loads its bytes and file metadata into existingFile.
        /// It returns false when the dialog is cancelled and true after a successful load. The wait
        /// cursor set during reading is cleared in the finally block on every exit, including when
        /// a user error is thrown. The outer catches follow the same two-layer pattern as
        /// AttachImage.
        /// </summary>
        public static bool AttachDigitalContentFile(ClientSession session, DigitalContentFile existingFile)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // There are two filter entries: office and PDF documents first, which FilterIndex
                // 1 selects, and all files second, so any file type can still be chosen.
                openFileDialog.Filter = $"{Shared.Documents}|*.doc; *.docx; *.xls; *.xlsx; *.pdf|{Shared.AllFiles} (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = Shared.ChooseFileTitle;

                DialogResult openFileResult = openFileDialog.ShowDialog();
                if (openFileResult == DialogResult.OK)
                {
                    try
                    {
                        Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                        // When the setting cannot be read or cast, this falls back to 10 MB
                        // without tracing the error, unlike AttachImage.
                        int maxSize;
                        try
                        {
                            maxSize = (int)session.GetConfigValue("MaxFileAssetUploadSize");
                        }
                        catch
                        {
                            maxSize = 10;
                        }

                        FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                        // The file size in MB is compared against the limit, so a 12 MB file
                        // against a limit of 10 throws before any bytes are read.
                        float fileMB = fileInfo.Length / 1024f / 1024f;
                        if (fileMB > maxSize)
                        {
                            throw HelperUserException.MaximumPermissibleFileSizeExceeded();
                        }

                        byte[] content;
                        // The whole file is read into memory. This FileStream constructor opens
                        // the file with FileShare.Read, so a file another application holds open
                        // for writing throws IOException, which is mapped below to the "open in
                        // another application" message.
                        using (var openStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read))
                        using (BinaryReader reader = new BinaryReader(openStream))
                        {
                            content = reader.ReadBytes((int)fileInfo.Length);
                        }

                        existingFile.OriginalFileName = fileInfo.Name;
                        existingFile.FileExtension = fileInfo.Extension;
                        // Creation and modification dates are taken in UTC from the file system.
                        existingFile.CreationDateUTC = fileInfo.CreationTimeUtc;
                        existingFile.ModifiedDateUTC = fileInfo.LastWriteTimeUtc;
                        existingFile.FileSize = fileInfo.Length;
                        if (!existingFile.IsDynamic)
                        {
                            // String.Replace throws ArgumentException when the old value is empty,
                            // so a name with no extension, such as README, is used unchanged.
                            if (string.IsNullOrEmpty(fileInfo.Extension))
                            {
                                existingFile.Name = fileInfo.Name;
                            }
                            else
                            {
                                existingFile.Name = fileInfo.Name.Replace(fileInfo.Extension, String.Empty);
                            }
                        }

                        existingFile.Attachment = content;
                        // PropogateEditStatus is called only after the new bytes are assigned to
                        // Attachment.
                        existingFile.PropogateEditStatus();

                        return true;
                    }
                    catch (UserException)
                    {
                        throw;
                    }
                    catch (IOException ex)
                    {
                        // Every IOException raised while reading is reported to the user as the
                        // file being open in another application.
                        throw HelperUserException.ChosenFileCannotBeLoadedAsItIsOpenInAnotherApplication(ex);
                    }
                    catch (Exception ex)
                    {
                        throw HelperUserException.FailedToLoadChosenFile(ex);
                    }
                    finally
                    {
                        Mouse.OverrideCursor = null;
                    }
                }

                return false;

            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToLoadAndAttachAFileToTheDigitalContentFile(ex);
            }
        }

        /// <summary>
        /// Writes the document's attachment to a file named after its original file name in the
        /// TempDigitalContent folder, then opens that file with the shell's default application.
        /// The attachment is loaded from storage only when it is not already in memory; if it is
        /// still null afterwards, AttachmentNotFound is thrown. An existing file at the path is
        /// deleted first so that the current bytes are written. A delete that fails because the
        /// file is in use becomes a user error naming the file.
        /// </summary>
        public static void DownloadAndOpenFileAttachment(ClientSession session, DigitalContentFile contentFile)
        {
            string tempDir = GetTempDirectory("TempDigitalContent");

            // GetPathInFolder rejects an original file name that would resolve outside tempDir,
            // and does so before anything is loaded or written.
            string path = GetPathInFolder(tempDir, contentFile.OriginalFileName);

            if (contentFile.Attachment == null)
            {
                StorageItemHelper.LoadFileAttachment(session, contentFile);
            }

            if (contentFile.Attachment != null)
            {
                // GetTempDirectory was called without createTempDir, so a new GUID folder is
                // created here before writing.
                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }


                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (IOException ex)
                    {
                        throw HelperUserException.FileIsCurrentlyInUseInAnotherApplication(ex, contentFile.OriginalFileName);
                    }
                    catch (Exception ex)
                    {
                        throw HelperUserException.FileAlreadyExistsButCouldNotBeOverwrittenToDownloadAndOpenLatestVersion(ex, contentFile.OriginalFileName);
                    }
                }

                var fileAttachment = contentFile.Attachment.ToArray(); 
                // FileMode.Create truncates any file that appeared after the delete above, so only
                // the new bytes remain.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                fs.Write(fileAttachment, 0, fileAttachment.Length);
                fs.Close();

                try
                {
                    // UseShellExecute lets the operating system choose the registered application.
                    // A Win32Exception, for example when no application is associated with the
                    // file type, and a FileNotFoundException pass their own messages to the user.
                    Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = path });
                }
                catch (Win32Exception ex)
                {
                    throw UserException.WithMessage(ex.Message, ex);
                }
                catch (FileNotFoundException ex)
                {
                    throw UserException.WithMessage(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    throw HelperUserException.CouldNotOpenThisFileAttachment(ex);
                }
            }
            else
            {
                throw HelperUserException.AttachmentNotFound();
            }
        }

        /// <summary>
        /// Creates a 'Temp Images' folder that contains all images associated with this document and returns the embedded images.
        /// </summary>
        /// <returns>The embedded images with their resolved URLs.</returns>
        public static List<EmbeddedImageURL> CreatePreviewImageFolder(ClientSession session, IContentContainer content, bool includeMultiMedia, string folderMappingHostName)
        {
            // This overload discards the base folder name and always passes false for
            // useAssetUrLs.
            string _empty;
            return CreatePreviewImageFolder(session, content, includeMultiMedia, false, folderMappingHostName, out _empty);
        }

        /// <summary>
        /// Creates a 'Temp Images' folder that contains all images associated with this document and returns the embedded images.
        /// </summary>
        /// <param name="useAssetUrLs">
        /// This ensures the webview2 file system is used rather than a file:// url - 
        /// some applications require the browsing context to be the same resulting in xss
        /// the webview has been mapped to respond to the asset url scheme
        /// </param> 
        /// <returns>The embedded images with their resolved URLs.</returns>
        public static List<EmbeddedImageURL> CreatePreviewImageFolder(ClientSession session, IContentContainer content, bool includeMultiMedia, bool useAssetUrLs, string folderMappingHostName, out string baseFolderName)
        {
            // Collects the images embedded in content and writes each local image into the shared
            // TempImages folder as its ID plus an extension. Each image's ExternalURL is then set
            // in place to a local path, an https URL on folderMappingHostName, or an asset URL.
            // Config-driven images are first resolved to their configured file, external object or
            // default resource. External media images are downloaded under their own names. For
            // text content, the cached text of embedded external files is filled last. The
            // returned list is the same list whose entries were updated.
            List<EmbeddedImageURL> imageObjects;
            if (content is HTMLContent html)
            {
                // HTML content is scanned with its own method, passing an empty attribute list and
                // includeMultiMedia; other containers use GetEmbeddedImageContent.
                imageObjects = html.GetHTMLImageContent(new List<DynamicContentInstanceAttribute>(), false, includeMultiMedia, true);
            }
            else
            {
                imageObjects = content.GetEmbeddedImageContent();
            }

            // baseFolderName stays empty when there are no images. Both loops below then have
            // nothing to process, because media entries are only added from imageFiles.
            baseFolderName = string.Empty;
            if (imageObjects.Any())
            {
                baseFolderName = GetTempDirectory("TempImages");
            }

            // The images are split into local image content and external media. Entries of any
            // other type stay in the returned list but get no URL here.
            var imageFiles = imageObjects.Where(img => img.ImageFile is IImageContent).ToList();
            var mediaAPIFiles = imageObjects.Where(img => img.ImageFile is ExternalFileObject).ToList();

            if (imageFiles.Count > 0)
            {
                foreach (var img in imageFiles)
                {
                    var iImgFile = (IImageContent)img.ImageFile;
                    // A config image is resolved through the session's raw config value for its
                    // setting.
                    if (iImgFile is ImageContentConfig config)
                    {
                        var cfgValue = session.GetConfigRawValue(config.ConfigSetting);
                        // A stored file item is loaded by ID. If the loaded object is not an
                        // ImageContentFile, the config's default resource is used instead.
                        if (cfgValue is FileStorageItem storageItem)
                        {
                            var cfgImage = session.GetObject(storageItem.ID);
                            if (cfgImage is ImageContentFile imgFile)
                            {
                                iImgFile = imgFile;

                            }
                            if (iImgFile is not ImageContentFile)
                            {
                                iImgFile = config.DefaultResource;
                            }
                        }
                        else if (cfgValue is ExternalFileObject extFile)
                        {
                            // A public external value is used directly by its URL and nothing is
                            // written to disk. A private one replaces the entry's ImageFile, keeps
                            // the config's ID, and is moved to the media list, where the loop
                            // further down downloads it. Adding to mediaAPIFiles is allowed here
                            // because the loop iterates imageFiles.
                            if (extFile.IsPubliclyAccessible)
                            {
                                img.ExternalURL = extFile.FileURL;
                                continue;
                            }
                            else
                            {
                                img.ImageFile = (ExternalFileObject)cfgValue;
                                img.ImageFile.ID = iImgFile.ID;
                                mediaAPIFiles.Add(img);
                                continue;
                            }
                        }
                        else
                        {
                            // Any other config value falls back to the default resource only when
                            // one exists; otherwise the config object itself is used for the file
                            // name and the image lookup below.
                            if (config.DefaultResource != null)
                            {
                                iImgFile = config.DefaultResource;
                            }
                        }
                    }

                    // The file is named by the image's ID followed by whatever
                    // ImageFormat.GetExtension returns when given ".jpg". Because the name is
                    // keyed by ID, an image referenced by several entries is written once and the
                    // later entries reuse it.
                    var imgFileName = baseFolderName + "\\" + iImgFile.ID.ToString() + iImgFile.ImageFormat.GetExtension(".jpg");
                    string imgFileNameInRPURL = imgFileName;
                    if (string.IsNullOrWhiteSpace(folderMappingHostName) == false)
                    {
                        // The https URL reuses the same file name as on disk, but without the
                        // folder part.
                        imgFileNameInRPURL = $"https://{folderMappingHostName}/{iImgFile.ID.ToString()}{iImgFile.ImageFormat.GetExtension(".jpg")}";
                    }

                    // Here `or` is a pattern combinator, so the type test matches either class. An
                    // existing file for a config or resource image is deleted and rewritten on
                    // every call, while an existing file for a plain image file is reused as it
                    // is.
                    if (File.Exists(imgFileName) && img.ImageFile is ImageContentConfig or ImageContentResource)
                    {
                        File.Delete(imgFileName);
                    }

                    if (!File.Exists(imgFileName))
                    {
                        // Image content is loaded only when it is not already in memory: files
                        // load their attachment through storage, resources call LoadFromResources,
                        // and other types are left as they are.
                        if (iImgFile.GetImage() == null)
                        {
                            if (iImgFile is ImageContentFile file)
                            {
                                StorageItemHelper.LoadFileAttachment(session, iImgFile);
                            }
                            else if (iImgFile is ImageContentResource resource)
                            {
                                resource.LoadFromResources();
                            }
                        }

                        var imgContent = iImgFile.GetImage();

                        // An image that still has no content is skipped, and its ExternalURL is
                        // left unset.
                        if (imgContent == null)
                        {
                            continue;
                        }

                        // The GUID folder from GetTempDirectory is created on the first write.
                        if (Directory.Exists(baseFolderName) == false)
                        {
                            Directory.CreateDirectory(baseFolderName);
                        }

                        using (FileStream fs = new FileStream(imgFileName, System.IO.FileMode.Create))
                        {

                            // The image is encoded in its own format, or as JPEG when it has none.
                            // A format SaveImageStream does not handle leaves the file empty.
                            ImageAssetFormat outFormat = ImageAssetFormat.jpeg;
                            if (iImgFile.ImageFormat != null)
                            {
                                outFormat = ((ImageAssetFormat)iImgFile.ImageFormat);
                            }

                            SaveImageStream(fs, imgContent, outFormat);
                            fs.Close();
                        }
                    }

                    if (useAssetUrLs)
                    {
                        var baseFileName = Path.GetFileName(imgFileName);
                        var assetUrl = "asset://rpitempimages/" + baseFileName;
                        img.ExternalURL = assetUrl;
                    }
                    else
                    {
                        img.ExternalURL = imgFileNameInRPURL;
                    }
                }
            }

            //Process the Media API Images store in the content container
            foreach (var img in mediaAPIFiles)
            {
                // For each external media image, the connector found by its ConnectorID decides
                // whether a cached copy must be fetched again. A missing connector collection or a
                // missing connector counts as no refresh.
                var mediaFile = (ExternalFileObject)img.ImageFile;
                var connectors = (ContentManagementConnectors)session.GetObjectCollection(typeof(ContentManagementConnectors));
                var connector = connectors?.GetObject(mediaFile.ConnectorID);
                bool requiresRefreshing = connector?.RequiresMediaUrlReResolution(mediaFile.GetFileItem()) == true;

                // Media files are named by the media file's Name, not by its ID as local images
                // are. A name that resolves outside the folder throws here and aborts the whole
                // method.
                var mediaFileName = GetPathInFolder(baseFolderName, mediaFile.Name);
                string imgFileNameInRPURL = mediaFileName;
                if (string.IsNullOrWhiteSpace(folderMappingHostName) == false)
                {
                    // useAssetUrLs is not checked in this loop, so media images get either the
                    // local path or the host-mapped https URL.
                    imgFileNameInRPURL = "https://" + folderMappingHostName + "/" + mediaFile.Name;
                }

                // The cached copy is deleted so that the download below fetches the current file.
                if (requiresRefreshing && File.Exists(mediaFileName))
                {
                    File.Delete(mediaFileName);
                }

                if (!File.Exists(mediaFileName))
                {
                    ProcessExternalFileObject(baseFolderName, mediaFile, mediaFileName);
                }

                img.ExternalURL = imgFileNameInRPURL;
            }



            // The cache for text content is filled even when the content has no images.
            if (content is ITextContent textContent)
            {
                UpdateExternalTextFileReferences(session, textContent);
            }

            return imageObjects;
        }

        /// <summary>
        /// Joins folder and fileName and checks that the result stays inside folder. Both sides are
        /// normalized to full paths and compared case-insensitively, and a trailing separator is
        /// added to the folder so that a sibling sharing a prefix does not pass. With folder C:\T,
        /// the name a.png resolves to C:\T\a.png and passes, ..\x resolves to C:\x and throws, and
        /// C:\T2\a fails because it does not start with C:\T\. The joined path is returned without
        /// normalization.
        /// </summary>
        private static string GetPathInFolder(string folder, string fileName)
        {
            string path = folder + "\\" + fileName;
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase) == false)
            {
                throw new ArgumentException("The file name resolves to a location outside of its folder.", nameof(fileName));
            }

            return path;
        }

        /// <summary>
        /// Copies an external file's stream to path in 8 KB chunks, creating dir first.
        /// File.OpenWrite opens an existing file without truncating it, and every caller calls this
        /// only after checking that no file exists at path. Both streams are disposed when the copy
        /// finishes or fails; failures are logged and rethrown.
        /// </summary>
        private static void ProcessExternalFileObject(string dir, ExternalFileObject extImgFile, string path)
        {
            try
            {
                if (Directory.Exists(dir) == false)
                {
                    Directory.CreateDirectory(dir);
                }

                using (Stream sourceStream = FileStreamAPIService.GetExternalFileStream(extImgFile))
                {
                    using (Stream targetStream = File.OpenWrite(path))
                    {
                        byte[] buffer = new byte[8192];
                        int bytesRead;
                        while ((bytesRead = sourceStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            targetStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Fills the cached text of each external text file embedded in content, skipping any file
        /// whose cache is already filled, so existing caches are not fetched again.
        /// ClearExternalFileCache resets those caches to null, which makes the next call here fetch
        /// them.
        /// </summary>
        public static void UpdateExternalTextFileReferences(ClientSession session, ITextContent content)
        {
            try
            {
                var externalTextFiles = content.GetEmbeddedExternalTextContent(new List<DynamicContentInstanceAttribute>());
                foreach (var textFile in externalTextFiles)
                {
                    if (string.IsNullOrEmpty(textFile.CachedContent))
                    {
                        UpdateExternalCachedContent(textFile);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Loads an external file's text into CachedContent, choosing the source by case. Files
        /// whose SubTypeName is "Rich Text" are read through the file stream service. Other public
        /// files with a URL are fetched with a blocking HTTP request. All remaining files use the
        /// stream service. In the first two cases a read failure is logged and the cache is set to
        /// the text "missing content". For Rich Text, a failure to obtain the stream itself, and
        /// any failure in the last case, are logged and propagated.
        /// </summary>
        public static void UpdateExternalCachedContent(this ExternalFileObject textContent)
        {
            try
            {
                if (textContent.SubTypeName == "Rich Text")
                {
                    using (Stream fileStream = FileStreamAPIService.GetExternalFileStream(textContent))
                    {
                        try
                        {
                            using (StreamReader reader = new StreamReader(fileStream))
                            {
                                textContent.CachedContent = reader.ReadToEnd();
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                            textContent.CachedContent = "missing content";
                        }
                    }
                }
                else if (textContent.IsPubliclyAccessible && string.IsNullOrEmpty(textContent.FileURL) == false)
                {
                    try
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            // A new HttpRequestMessage defaults to GET, and the synchronous Send
                            // blocks the calling thread until the response arrives.
                            HttpRequestMessage request = new HttpRequestMessage();
                            request.RequestUri = new Uri(textContent.FileURL);
                            using (HttpResponseMessage response = client.Send(request))
                            {
                                // A non-success status code throws here; the catch below turns it
                                // into the placeholder text.
                                response.EnsureSuccessStatusCode();
                                textContent.CachedContent = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                        textContent.CachedContent = "missing content";
                    }
                }
                else
                {
                    using (Stream fileStream = FileStreamAPIService.GetExternalFileStream(textContent))
                    {
                        using (StreamReader reader = new StreamReader(fileStream))
                        {
                            textContent.CachedContent = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public static void ClearExternalFileCache(ITextContent content)
        {
            try
            {
                // Resets the cached text of embedded external text files to null, and deletes the
                // downloaded copies of embedded external media images so that the next preview
                // downloads them again. Only the folder GetTempDirectory returns at this moment is
                // cleaned, which is the folder CreatePreviewImageFolder uses within the same
                // 20-minute reuse window. Names are checked with GetPathInFolder as they are when
                // the copies are written.
                var externalTextFiles = content.GetEmbeddedExternalTextContent(new List<DynamicContentInstanceAttribute>());
                foreach (var textFile in externalTextFiles)
                {
                    textFile.CachedContent = null;
                }

                var imageObjects = content.GetEmbeddedImageContent();
                var mediaAPIFiles = imageObjects.Where(img => img.ImageFile is ExternalFileObject).ToList();
                if (mediaAPIFiles.Any())
                {
                    string baseFolderName = GetTempDirectory("TempImages");
                    foreach (var img in mediaAPIFiles)
                    {
                        var mediaFile = (ExternalFileObject)img.ImageFile;
                        string mediaFileName = GetPathInFolder(baseFolderName, mediaFile.Name);
                        if (File.Exists(mediaFileName))
                        {
                            File.Delete(mediaFileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The bitmap image for an image whose format may not be known; null when it is not.
        /// </summary>
        public static BitmapSource FromImageStream(byte[] imageArray, ImageAssetFormat? format)
        {
            return format.HasValue ? FromImageStream(imageArray, format.Value) : null;
        }

        /// <summary>
        /// Gets the bitmap image for an image in the collection.
        /// </summary>
        public static BitmapSource FromImageStream(byte[] imageArray, ImageAssetFormat format)
        {
            // Decodes the bytes with the WPF decoder chosen by the stated format, not by
            // inspecting the data, and returns the first frame, so only the first frame of a
            // multi-frame GIF or TIFF is kept. A format not listed returns null. Data that does
            // not match the format throws in the decoder, and the exception is rethrown unchanged.
            // The MemoryStream is not disposed, because OnDemand caching can read from it after
            // the method returns.
            try
            {
                var ms = new MemoryStream(imageArray);
                switch (format)
                {
                    case ImageAssetFormat.jpeg:
                        var jpegDecoder = new JpegBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return jpegDecoder.Frames[0];
                    case ImageAssetFormat.bmp:
                        var bmpDecoder = new BmpBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return bmpDecoder.Frames[0];
                    case ImageAssetFormat.tiff:
                        var tiffDecoder = new TiffBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return tiffDecoder.Frames[0];
                    case ImageAssetFormat.gif:
                        var gifDecoder = new GifBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return gifDecoder.Frames[0];
                    case ImageAssetFormat.png:
                        var pngDecoder = new PngBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return pngDecoder.Frames[0];
                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Decodes in the same way for StreamImageFormat values, except that failures are logged
        /// before being rethrown.
        /// </summary>
        public static BitmapSource FromImageStream(byte[] imageArray, StreamImageFormat format)
        {
            try
            {
                var ms = new MemoryStream(imageArray);
                switch (format)
                {
                    case StreamImageFormat.jpeg:
                        var jpegDecoder = new JpegBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return jpegDecoder.Frames[0];
                    case StreamImageFormat.bmp:
                        var bmpDecoder = new BmpBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return bmpDecoder.Frames[0];
                    case StreamImageFormat.tiff:
                        var tiffDecoder = new TiffBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return tiffDecoder.Frames[0];
                    case StreamImageFormat.gif:
                        var gifDecoder = new GifBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return gifDecoder.Frames[0];
                    case StreamImageFormat.png:
                        var pngDecoder = new PngBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                        return pngDecoder.Frames[0];
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns null for a null image; otherwise encodes the image into memory and returns the
        /// bytes. A format SaveImageStream does not handle gives an empty array, because nothing is
        /// written.
        /// </summary>
        public static byte[] SaveImageStream(BitmapSource image, ImageAssetFormat format)
        {
            if (image == null)
            {
                return null;
            }

            using (MemoryStream outStream = new MemoryStream())
            {
                SaveImageStream(outStream, image, format);

                return outStream.ToArray();
            }


        }


        public static void SaveImageStream(Stream imageStream, BitmapSource image, ImageAssetFormat format)
        {
            // Encodes the image as one frame in the given format into the caller's stream, which
            // stays open for the caller to close. TIFF output uses Zip compression and PNG output
            // is interlaced. A format not listed writes nothing and raises no error.
            switch (format)
            {
                case ImageAssetFormat.jpeg:
                    JpegBitmapEncoder jpegEncoder = new JpegBitmapEncoder();
                    jpegEncoder.Frames.Add(BitmapFrame.Create(image));
                    jpegEncoder.Save(imageStream);
                    break;
                case ImageAssetFormat.bmp:
                    BmpBitmapEncoder bmpEncoder = new BmpBitmapEncoder();
                    bmpEncoder.Frames.Add(BitmapFrame.Create(image));
                    bmpEncoder.Save(imageStream);
                    break;
                case ImageAssetFormat.tiff:
                    TiffBitmapEncoder tiffEncoder = new TiffBitmapEncoder();
                    tiffEncoder.Compression = TiffCompressOption.Zip;
                    tiffEncoder.Frames.Add(BitmapFrame.Create(image));
                    tiffEncoder.Save(imageStream);
                    break;
                case ImageAssetFormat.gif:
                    GifBitmapEncoder gifEncoder = new GifBitmapEncoder();
                    gifEncoder.Frames.Add(BitmapFrame.Create(image));
                    gifEncoder.Save(imageStream);
                    break;
                case ImageAssetFormat.png:
                    PngBitmapEncoder pngEncoder = new PngBitmapEncoder();
                    pngEncoder.Interlace = PngInterlaceOption.On;
                    pngEncoder.Frames.Add(BitmapFrame.Create(image));
                    pngEncoder.Save(imageStream);
                    break;
                default:
                    break;
            }
        }
        #endregion

        public static BitmapSource GetImageFromAttachment(CollectionAttachment attachment)
        {
            try
            {
                // A missing thumbnail gives null rather than an error.
                if (attachment.Thumbnail == null)
                {
                    return null;
                }

                //this is faster because it uses the thumbnail
                PngBitmapDecoder pngDecoder = new PngBitmapDecoder(attachment.GetThumbnailStream(), BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnDemand);
                // The thumbnail is decoded as PNG, which matches the encoding used by
                // GetCollectionAttachment.
                return pngDecoder.Frames[0];
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public static CollectionAttachment GetCollectionAttachment(BitmapSource image, double size, Guid fileID)
        {
            // Wraps an image as an interlaced-PNG thumbnail keyed by fileID. A null image gives an
            // attachment with a null thumbnail, which GetImageFromAttachment turns back into null.
            // Encoding failures are logged and rethrown.
            try
            {
                if (image == null)
                {
                    return new CollectionAttachment { CollectionID = fileID, Thumbnail = null };
                }

                using (var stream = new MemoryStream())
                {
                    PngBitmapEncoder pngEncoder = new PngBitmapEncoder();
                    pngEncoder.Interlace = PngInterlaceOption.On;
                    pngEncoder.Frames.Add(BitmapFrame.Create(image));
                    pngEncoder.Save(stream);
                    return new CollectionAttachment { CollectionID = fileID, Thumbnail = stream.ToArray() };
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }


        #region Output Distict methods

        /// <summary>
        /// Gets a distince list of the available process outputs from the contained dataflow.
        /// </summary>
        public static List<string> GetDistinctOutputNames(List<IAudience> dataflows)
        {
            // Collects each SampleName from every dataflow's ProcessOutputs once, in a single pass
            // over all outputs, then returns the names sorted. For outputs named b, a and b, the
            // result is a, b.
            List<string> namedOutputs = new List<string>();
            foreach (var dataflow in dataflows)
            {
                var blockOutputs = dataflow.ProcessOutputs;
                foreach (var output in blockOutputs)
                {
                    // List.Contains uses default string equality, so names differing only in case,
                    // such as Email and email, are both kept.
                    if (namedOutputs.Contains(output.SampleName) == false)
                    {
                        namedOutputs.Add(output.SampleName);
                    }
                }
            }

            // OrderBy uses the default string comparer, which sorts by the current culture.
            return namedOutputs.OrderBy(output => output).ToList();
        }
        #endregion
    }
}
