/*
 * Carries a folder view model, string type filters and an include-files flag; TypeFilters starts
 * null until assigned.
 */
namespace PelneRex.Resonance.ClientFramework
{
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using System.Collections.Generic;

    public class RefreshFolderContentsParam
    {
        public List<string> TypeFilters { get; set; }

        public bool IncludeFiles { get; set; }

        public FolderViewModel Folder { get; set; }
    }
}
