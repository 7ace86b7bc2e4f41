using System;
using System.IO;
using System.IO.Compression;

namespace PelneRex.Shared.Commands
{
    /// <summary>
    /// Extracts the local zip archive ZipPath into TargetFolder (created when missing; files of
    /// the same name are replaced). Execute returns TargetFolder.
    /// </summary>
    public class UnZipCommand : IWorkflowCommand
    {
        public string ZipPath { get; set; }

        public string TargetFolder { get; set; }

        public int WorkflowAssociationInstanceID { get; set; }

        public object Execute()
        {
            if (string.IsNullOrEmpty(ZipPath) || string.IsNullOrEmpty(TargetFolder))
            {
                throw new InvalidOperationException("The zip file and the target folder must be given.");
            }

            Directory.CreateDirectory(TargetFolder);
            ZipFile.ExtractToDirectory(ZipPath, TargetFolder, true);
            return TargetFolder;
        }
    }
}
