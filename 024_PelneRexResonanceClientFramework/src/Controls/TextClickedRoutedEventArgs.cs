using System.Windows;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Raised with the text of a merge field that was right-clicked (RichTextEditor.MergeFieldRightClicked). Index is the
    /// embedded object number written in the field ("({name;N:rest})" gives N), or -1 when the text holds none; a
    /// handler that finds the object behind that number sets EmbeddedObject.
    /// </summary>
    public class TextClickedRoutedEventArgs : RoutedEventArgs
    {
        public TextClickedRoutedEventArgs(RoutedEvent routedEvent, object source, string text)
            : base(routedEvent, source)
        {
            this.Text = text;
            this.Index = ReadIndex(text);
        }

        public string Text { get; }

        public int Index { get; }

        public EmbeddedObject? EmbeddedObject { get; set; }

        private static int ReadIndex(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                string[] parts = text.Replace("({", string.Empty).Replace("})", string.Empty).Split(';');
                if (parts.Length == 2)
                {
                    parts = parts[1].Split(':');
                    if (parts.Length == 2 && int.TryParse(parts[0], out int index))
                    {
                        return index;
                    }
                }
            }
            return -1;
        }
    }
}
