using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Packs FilesToZip into one zip archive at ZipPath, each file under its own name; with
    /// DeleteOriginal the packed files are deleted afterwards. The files are read and the archive
    /// written through OutputWriter when one is given (the output store), else on the local disk.
    /// Execute returns ZipPath.
    /// </summary>
    public class ZipCommand : IWorkflowCommand
    {
        public List<string> FilesToZip { get; set; } = new List<string>();

        public string ZipPath { get; set; }

        public FileOutputWriter OutputWriter { get; set; }

        public bool DeleteOriginal { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }

        public object Execute()
        {
            if (string.IsNullOrEmpty(ZipPath))
            {
                throw new InvalidOperationException("No zip file path has been given.");
            }

            var files = FilesToZip ?? new List<string>();
            using (var zipStream = OutputWriter != null ? OutputWriter.OpenWriteStream(ZipPath) : File.Create(ZipPath))
            using (var archive = new ZipArchive(zipStream, ZipArchiveMode.Create))
            {
                var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (var file in files)
                {
                    var name = Path.GetFileName(file);
                    if (!names.Add(name))
                    {
                        // Two files of one name from different folders: the second keeps its
                        // folder's name in front.
                        name = Path.GetFileName(Path.GetDirectoryName(file)) + "/" + name;
                    }
                    var entry = archive.CreateEntry(name, CompressionLevel.Optimal);
                    using (var entryStream = entry.Open())
                    using (var source = OutputWriter != null ? OutputWriter.OpenReadStream(file) : File.OpenRead(file))
                    {
                        source.CopyTo(entryStream);
                    }
                }
            }

            if (DeleteOriginal)
            {
                foreach (var file in files)
                {
                    if (OutputWriter != null)
                    {
                        OutputWriter.DeleteFile(file);
                    }
                    else
                    {
                        File.Delete(file);
                    }
                }
            }

            return ZipPath;
        }
    }
}
