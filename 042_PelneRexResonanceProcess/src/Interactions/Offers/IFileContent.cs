using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// File asset with its original name, extension and size in bytes.
    /// </summary>
    public interface IFileContent : IDigitalContentWithAttrbutes
    {
        /// <summary>
        /// The name of the original file loaded into the file asset.
        /// </summary>
        string OriginalFileName { get; set; }

        /// <summary>
        /// The file extension used by Marketing Ops when determining how to inspect/handle this file.
        /// </summary>
        string FileExtension { get; set; }

        /// <summary>
        /// The file size, in bytes.
        /// </summary>
        long FileSize { get; set; }

         /// <summary>
         /// Size properties are long, so they report whole units only; a 1536-byte file cannot show
         /// as 1.5 KB.
         /// </summary>
         long FileSizeKB { get; }

         long FileSizeMB { get; }

         long FileSizeGB { get; }

    }
}
