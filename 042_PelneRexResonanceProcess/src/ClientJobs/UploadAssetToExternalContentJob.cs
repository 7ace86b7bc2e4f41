/*
 * Uploads the bytes of one stored file or attachment to a folder of an external content provider.
 * Execute checks that the definition has a folder, opens storage as the requesting user and finds
 * the connector by the folder's ConnectorID. It then resolves the content with read-permission
 * checks and uploads it through the connector. During the upload, connector_OnCommandRequest
 * routes the connector's command requests through RequestCommand. The results return the file name
 * and folder from the definition, and any exception is logged and rethrown.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.IO;
using System.Linq;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class UploadAssetToExternalContentJob : ClientJobBase
    {        
        /// <summary>
        /// UploadAssetToExternalContentDefinition.CreateJob sets this to the definition itself.
        /// Execute reads the folder, file ID, file name and public flag from it.
        /// </summary>
        public UploadAssetToExternalContentDefinition Definition { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                if (Definition.ExternalFolder == null)
                {
                    throw ClientJobsException.ExternalFolderHasNotBeenConfigured();
                }

                // The context is disposed when this block exits, including when an exception is
                // thrown.
                using (StorageDataContext dbStorage = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase, userName))
                {
                    // The connector is looked up by the folder's ConnectorID; a missing connector
                    // stops the job before any file data is read.
                    IContentManagementConnector conn = ((ContentManagementConnectors)dbStorage.GetObjectCollection(typeof(ContentManagementConnectors))).GetObject(Definition.ExternalFolder.ConnectorID);
                    if(conn == null)
                    {
                        throw ClientJobsException.ContentManagementConnectorNotFound();
                    }

                    // When no stored file has this ID, FileID is looked up as an attachment ID;
                    // one held by a deleted file is read only if the user may read that file.
                    var file = dbStorage.GetLatest(Definition.FileID, false, true, false, false);

                    MemoryStream memoryStreamFromDB = null;

                    if (file == null)
                    {                        
                        var owner = dbStorage.GetLatest(Definition.FileID, true, true, false, false);
                        if (owner != null && !dbStorage.GetFileItem(owner).IsReadAllowed)
                        {
                            throw FilePermissionUserException.YouDoNotHavePermissionToViewThisFile(owner.Name);
                        }
                        // Matches the attachment whose own ID equals FileID; its bytes are copied
                        // into a new stream.
                        var attachment = dbStorage.Attachments.Where(att => att.ID == Definition.FileID).FirstOrDefault();
                        if (attachment != null)
                        {                            
                            memoryStreamFromDB = new MemoryStream(attachment.FileAttachment.ToArray());
                        }
                    }
                    else
                    {
                        var fileItem = dbStorage.GetFileItem(file);
                        if(!fileItem.IsReadAllowed)
                        {
                            throw FilePermissionUserException.YouDoNotHavePermissionToViewThisFile(fileItem.Name);
                        }

                        // The latest version is read without its binary: its own attachment, keyed by
                        // the version's ID, is loaded here.
                        file.Attachment ??= dbStorage.Attachments.FirstOrDefault(aT => aT.ID == file.ID);

                        if(file.Attachment == null)
                        {
                            // If no attachment is keyed by the version's ID, the one keyed by the
                            // file's VersionControlID is used instead.
                            var attachment = dbStorage.Attachments.Where(aT=> aT.ID == file.VersionControlID).FirstOrDefault();
                            if (attachment != null)
                            {
                                memoryStreamFromDB = new MemoryStream(attachment.FileAttachment.ToArray());
                            }
                        }
                        else
                        {
                            memoryStreamFromDB = new MemoryStream(file.Attachment.FileAttachment.ToArray());
                        }
                    }
                    
                    // The stream is still null only when neither path found an attachment; the
                    // exception names the requested file name.
                    if (memoryStreamFromDB == null)
                    {
                        throw new FileNotFoundException("No stored file or attachment content was found.", Definition.FileNameIncludingExtension);
                    }

                    // While the handler is attached, commands the connector raises during the
                    // upload are answered by connector_OnCommandRequest; it is detached again
                    // after the upload.
                    conn.OnCommandRequest += connector_OnCommandRequest;

                    // Bytes are known to be present at this point.
                    if (memoryStreamFromDB != null)
                    {
                        conn.UploadFileStream(Definition.ExternalFolder, Definition.FileNameIncludingExtension, memoryStreamFromDB, Definition.IsPubliclyAccessible);
                    }

                    conn.OnCommandRequest -= connector_OnCommandRequest;

                    // The results echo the definition's file name and folder; nothing returned by
                    // the connector's upload is included.
                    return new UploadAssetToExternalContentResults()
                    {
                        FileName = Definition.FileNameIncludingExtension,
                        ExternalFolder = Definition.ExternalFolder
                    };
                }
            }
            catch (Exception e)
            {
                // Logged as a business error, then rethrown unchanged with its stack trace.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }           
        }

        /// <summary>
        /// Errors are reported back through args rather than thrown into the connector. Both the
        /// out exception from RequestCommand and any exception RequestCommand throws end up in
        /// args.Error.
        /// </summary>
        private void connector_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            try
            {
                Exception ex;
                args.Result = RequestCommand(args.Command, out ex);
                args.Error = ex;
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
        }
    }
}
