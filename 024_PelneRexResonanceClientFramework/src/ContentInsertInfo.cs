/*
 * Plain settable record of a type name, icon and title, plus three bool flags for edit, file-info
 * viewing and chooser, each false until set.
 */
namespace PelneRex.Resonance.ClientFramework
{
    public class ContentInsertInfo
    {
        public string TypeName { get; set; }
        public string Icon { get; set; }
        public string Title { get; set; }
        public bool IsEditAllowed { get; set; }
        public bool IsViewFileInfoAllowed { get; set; }
        public bool IsChooserAllowed { get; set; }
    }
}
