/*
 * Describes one placeholder choice: names, icon, dialog title, file type names, category, and the
 * CreatePlaceholderDelegate it carries.
 */
namespace PelneRex.Resonance.ClientFramework
{
    public class FileTypePlaceholderOption
    {
        public string Name { get; set; }

        public string Title { get; set; }

        public string Icon { get; set; }

        public string DialogTitle { get; set; }

        public string FileTypeName { get; set; }

        public string LocalizedFileTypeName { get; set; }

        public string Category { get; set; }

        public CreatePlaceholderDelegate CreatePlaceholder { get; set; }
    }
}
