/*
 * Runs the external-content download. It finds the connector named by the source file, buffers the
 * whole remote stream in memory, and builds a content asset whose type follows the source file's
 * SubTypeName. It then checks write access on the destination folder and saves the asset as a new
 * file there. For File and Image assets it also stores the raw bytes as the file's attachment. The
 * result reports the new file ID, the folder ID and the file name; any failure is logged and
 * rethrown.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using System;
    using System.IO;
    using System.Linq;
    
    
    public class DownloadExternalContentToAssetJob : PelneRex.Resonance.ClientJobs.ClientJobBase
    {
        
        public DownloadExternalContentToAssetDefinition Definition
        {
            get;
            set;
        }
        
        public override PelneRex.Shared.Serialization.ISerializor Execute(PelneRex.Resonance.DatabaseMapping.DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                // One storage context serves the connector lookup, the folder check, the save and
                // the attachment writes, and it is disposed when the method exits.
                using (PelneRex.Shared.Storage.StorageDataContext context = new PelneRex.Shared.Storage.StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase, userName))
                {
                    // The connector is looked up by the ConnectorID on the source file object; if
                    // none is found, the job stops with a connector-not-found exception.
                    PelneRex.Shared.ContentManagement.IContentManagementConnector connector = ((PelneRex.Shared.ContentManagement.ContentManagementConnectors)(context.GetObjectCollection(typeof(PelneRex.Shared.ContentManagement.ContentManagementConnectors)))).GetObject(this.Definition.FileToDownload.ConnectorID);
                    if ((connector == null))
                    {
                        throw PelneRex.Shared.Exceptions.ClientJobsException.ContentManagementConnectorNotFound();
                    }
                    using (System.IO.Stream stream = connector.GetFileStream(this.Definition.FileToDownload))
                    {
                        // The remote stream is copied in chunks of 16 * 1024 = 16384 bytes into a
                        // MemoryStream, so the whole file is held in memory and its length is
                        // known before any asset is built.
                        byte[] buffer = new byte[16 * 1024];
                        using (MemoryStream ms = new MemoryStream())
                        {
                            int read;
                            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                ms.Write(buffer, 0, read);
                            }
                            // Rewinding to 0 lets the decoder and readers below start at the first
                            // byte. The default branch never reads ms, so a later attachment store
                            // also starts from position 0.
                            ms.Position = 0;
                            PelneRex.Shared.ContentManagement.IDigitalContent asset = null;
                            switch (this.Definition.FileToDownload.SubTypeName)
                            {
                                case "Image":
                                    PelneRex.Resonance.Process.Interactions.Offers.ImageContentFile image = new PelneRex.Resonance.Process.Interactions.Offers.ImageContentFile();
                                    image.OriginalFileName = this.Definition.FileToDownload.Name;
                                    image.ImageFormat = PelneRex.Resonance.Process.Interactions.Offers.ContentHelper.GetImageFormatFromExtension(this.Definition.FileToDownload.Name);
                                    image.Name = this.Definition.DestinationFileName;
                                    // The extension is the text after the last dot:
                                    // "logo.final.png" gives ".png", and a name with no dot, such
                                    // as "readme", gives ".readme".
                                    image.FileExtension = ("." + this.Definition.FileToDownload.Name.Split('.').Last());
                                    image.FileSize = ms.Length;
                                    // The bytes are copied out before decoding because
                                    // SKBitmap.Decode reads through ms; the later attachment store
                                    // uses this array, not the stream.
                                    image.Attachment = ms.ToArray();
                                    try
                                    {
                                        using (SkiaSharp.SKBitmap bmp = SkiaSharp.SKBitmap.Decode(ms))
                                        {
                                            // Decode returns null for data it cannot read, and a
                                            // decode exception is logged rather than rethrown. In
                                            // both cases the image is still saved, only without
                                            // pixel sizes or a thumbnail.
                                            if (bmp != null)
                                            {
                                                image.PixelHeight = bmp.Height;
                                                image.PixelWidth = bmp.Width;
                                                image.SetThumbnail(bmp);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                                    }
                                    asset = image;
                                    break;
                                case "HTML":
                                    // Disposing the StreamReader also disposes ms. The reader
                                    // detects a byte order mark and otherwise decodes the bytes as
                                    // UTF-8.
                                    using (StreamReader sr = new StreamReader(ms))
                                    {
                                        PelneRex.Resonance.Process.Interactions.Offers.HTMLContent content = new PelneRex.Resonance.Process.Interactions.Offers.HTMLContent();
                                        content.Name = this.Definition.DestinationFileName;
                                        content.IsRawHTML = true;
                                        content.Content = sr.ReadToEnd();
                                        asset = content;
                                        // The break sits inside the using block, so the reader is
                                        // disposed when control leaves the case.
                                        break;
                                    }
                                case "Text":
                                    using (StreamReader sr = new StreamReader(ms))
                                    {
                                        PelneRex.Resonance.Process.Interactions.Offers.TextContent content = new PelneRex.Resonance.Process.Interactions.Offers.TextContent();
                                        content.Name = this.Definition.DestinationFileName;
                                        content.Content = sr.ReadToEnd();
                                        asset = content;
                                        break;
                                    }
                                default:
                                    // Generic files keep the original name and extension and get
                                    // UTC creation and modification times. This branch puts no
                                    // bytes on the asset itself.
                                    PelneRex.Resonance.Process.Interactions.Offers.DigitalContentFile digitalContent = new PelneRex.Resonance.Process.Interactions.Offers.DigitalContentFile();
                                    digitalContent.OriginalFileName = this.Definition.FileToDownload.Name;
                                    digitalContent.Name = this.Definition.DestinationFileName;
                                    digitalContent.FileExtension = ("." + this.Definition.FileToDownload.Name.Split('.').Last());
                                    digitalContent.FileSize = ms.Length;
                                    digitalContent.CreationDateUTC = System.DateTime.UtcNow;
                                    digitalContent.ModifiedDateUTC = System.DateTime.UtcNow;
                                    asset = digitalContent;
                                    break;
                            }
                            // Write access is checked only after the full download, so a folder
                            // without permission throws with the folder name and nothing is saved.
                            Folder folder = context.GetFolder(this.Definition.DestinationFolderID);
                            if ((context.FileHasWriteAccess(folder) == false))
                            {
                                throw PelneRex.Shared.Exceptions.FilePermissionUserException.YouDoNotHavePermissionToSaveToThisFolder(folder.Name);
                            }
                            PelneRex.Shared.Storage.FolderStorageItem folderItem = context.GetFolderItem(folder);
                            PelneRex.Shared.Storage.FileStorageItem fileItem = new PelneRex.Shared.Storage.FileStorageItem(asset);
                            fileItem.ParentFolder = folderItem;
                            // SaveNewFile returns the stored item whose ID keys the attachment, so
                            // the file record is saved and submitted before any bytes are
                            // attached.
                            fileItem = context.SaveNewFile(fileItem, userName, this.Definition.DestinationFolderID);
                            context.SubmitChanges();
                            // Only an asset whose SubTypeName is File or Image gets an attachment
                            // here. The HTML and text branches already put their content on the
                            // asset.
                            if ((asset.SubTypeName == "File"))
                            {
                                context.StoreFileAttachment(fileItem.ID, ms, false);
                                context.SubmitChanges();
                            }
                            else if ((asset.SubTypeName == "Image"))
                            {
                                PelneRex.Resonance.Process.Interactions.Offers.ImageContentFile imageContent = (asset as PelneRex.Resonance.Process.Interactions.Offers.ImageContentFile);
                                // Both the cast and the byte array are re-checked, so a missing
                                // attachment skips the store instead of failing.
                                if (((imageContent != null) 
                                            && (imageContent.Attachment != null)))
                                {
                                    context.StoreFileAttachment(fileItem.ID, imageContent.Attachment, false);
                                    context.SubmitChanges();
                                }
                            }
                            return new PelneRex.Resonance.Process.ClientJobs.DownloadExternalContentToAssetResults()
                            {
                                FileID = fileItem.ID,
                                FolderID = folderItem.ID,
                                FileName = fileItem.Name
                            };
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                // The bare throw keeps the original exception and its stack trace after logging.
                throw;
            }
        }
    }
}
