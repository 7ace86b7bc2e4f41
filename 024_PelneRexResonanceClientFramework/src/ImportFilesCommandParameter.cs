/*
 * Groups a list of source file names with ModifiedFileExistsBehavior and
 * PreviousVersionFileExistsBehavior settings; the list stays null until assigned.
 */
using PelneRex.Shared.Storage;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework
{
    public class ImportFilesCommandParameter
    {
        public List<string> SourceFileNames { get; set; }

        public ModifiedFileExistsBehavior ModifiedFileExistsBehavior { get; set; }

        public PreviousVersionFileExistsBehavior PreviousVersionFileExistsBehavior { get; set; }
    }
}
