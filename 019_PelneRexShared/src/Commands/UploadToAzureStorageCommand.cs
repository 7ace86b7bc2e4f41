using System;
using System.IO;
using Azure.Identity;
using Azure.Storage;
using Azure.Storage.Blobs;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Uploads the stream (or, without one, the file at SourceFilePath read through OutputWriter)
    /// to BlobFileName in the container ContainerName of an Azure storage account, replacing a
    /// blob of that name; the container is created when missing. The account is reached at
    /// BlobServiceEndpoint when given, else at its blob endpoint ("https://{account}.blob.core.windows.net";
    /// Data Lake Gen2 accounts take the same blob upload), signed in with the machine's Azure
    /// identity or with the account key. Execute returns the blob's address.
    /// </summary>
    public class UploadToAzureStorageCommand : IWorkflowCommand
    {
        public UploadToAzureStorageCommand()
        {
        }

        public UploadToAzureStorageCommand(FileOutputWriter outputWriter, Stream inputStream)
        {
            OutputWriter = outputWriter;
            InputStream = inputStream;
        }

        public FileOutputWriter OutputWriter { get; set; }

        public Stream InputStream { get; set; }

        public string SourceFilePath { get; set; }

        public string StorageAccount { get; set; }

        public PasswordEncryptor AccessKey { get; set; }

        public string ContainerName { get; set; }

        public string BlobFileName { get; set; }

        public string BlobServiceEndpoint { get; set; }

        /// <summary>
        /// Whether the account's content is served through a CDN; the upload itself is the same.
        /// </summary>
        public bool EnableCdn { get; set; }

        public bool UseAzureIdentityAuthentication { get; set; }

        public bool UseDataLakeStorageGen2 { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }

        public object Execute()
        {
            if (string.IsNullOrWhiteSpace(StorageAccount) || string.IsNullOrWhiteSpace(ContainerName) || string.IsNullOrWhiteSpace(BlobFileName))
            {
                throw new InvalidOperationException("The Azure storage account, container and blob name must be given.");
            }

            var endpoint = new Uri(string.IsNullOrWhiteSpace(BlobServiceEndpoint)
                ? "https://" + StorageAccount + ".blob.core.windows.net"
                : BlobServiceEndpoint);

            var service = UseAzureIdentityAuthentication
                ? new BlobServiceClient(endpoint, new DefaultAzureCredential())
                : new BlobServiceClient(endpoint, new StorageSharedKeyCredential(StorageAccount, AccessKey?.GetDecryptedPassword()));

            var container = service.GetBlobContainerClient(ContainerName);
            container.CreateIfNotExists();
            var blob = container.GetBlobClient(BlobFileName);

            if (InputStream != null)
            {
                blob.Upload(InputStream, true);
            }
            else
            {
                using (var stream = OutputWriter != null ? OutputWriter.OpenReadStream(SourceFilePath) : File.OpenRead(SourceFilePath))
                {
                    blob.Upload(stream, true);
                }
            }

            return blob.Uri.ToString();
        }
    }
}
