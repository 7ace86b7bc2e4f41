using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Storage.Controls
{
    /// <summary>
    /// The comments of a file: the comment for its next save (ISerializor.NextComment, which the
    /// save stores on the new version) above the comments of its saved versions. Its DataContext is
    /// the file's object; Refresh reloads the versions' comments (after the object was saved).
    /// </summary>
    public class SerializorCommentsEditor : UserControl
    {
        private readonly TextBox _nextCommentTextBox = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 40 };
        private readonly ListBox _commentsListBox = new ListBox();

        public SerializorCommentsEditor()
        {
            _nextCommentTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("NextComment") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            var panel = new DockPanel();
            DockPanel.SetDock(_nextCommentTextBox, Dock.Top);
            panel.Children.Add(_nextCommentTextBox);
            panel.Children.Add(_commentsListBox);
            this.Content = panel;
            this.DataContextChanged += (sender, e) => this.Refresh();
        }

        /// <summary>Reloads the comments of the file's saved versions (none for a file not saved yet).</summary>
        public void Refresh()
        {
            _commentsListBox.Items.Clear();
            if (this.DataContext is ISerializor serializor && serializor.VersionControlID.HasValue)
            {
                foreach (var version in StorageItemService.GetAllVersions(serializor.VersionControlID.Value, true).Where(v => !string.IsNullOrEmpty(v.Comment)))
                {
                    _commentsListBox.Items.Add(version.Comment);
                }
            }
        }
    }
}
