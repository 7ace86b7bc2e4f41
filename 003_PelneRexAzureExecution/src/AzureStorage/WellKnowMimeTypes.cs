using HeyRed.Mime;

namespace PelneRex.Azure.Execution.AzureStorage
{
    /// <summary>
    /// The MIME types of file extensions (".jpg"), which AzureStorageExternalContentProvider sets as an uploaded
    /// blob's content type; the map is Apache's mime.types through the MimeTypesMap package.
    /// </summary>
    internal static class WellKnowMimeTypes
    {
        public static ExtensionMimeTypes MimeTypes { get; } = new ExtensionMimeTypes();

        internal sealed class ExtensionMimeTypes
        {
            private const string Unknown = "application/octet-stream";

            /// <summary>True when the extension has a type of its own (not the generic binary type).</summary>
            public bool ContainsKey(string extension) => this[extension] != Unknown || string.Equals(extension, ".bin", StringComparison.OrdinalIgnoreCase);

            public string this[string extension] => MimeTypesMap.GetMimeType("file" + extension);
        }
    }
}
