using System.Windows;

namespace PelneRex.Resonance.ClientFramework.TextBlock
{
    /// <summary>
    /// A text block that shows a folder path (for example "Data Extensions/Campaigns"), bound through FolderPath.
    /// </summary>
    public class FolderRelativePathTextBlock : System.Windows.Controls.TextBlock
    {
        public static readonly DependencyProperty FolderPathProperty = DependencyProperty.Register(
            "FolderPath", typeof(string), typeof(FolderRelativePathTextBlock),
            new PropertyMetadata(null, (d, e) => ((FolderRelativePathTextBlock)d).Text = (string)e.NewValue ?? string.Empty));

        public string FolderPath
        {
            get { return (string)GetValue(FolderPathProperty); }
            set { SetValue(FolderPathProperty, value); }
        }
    }
}
