using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// One entry of a recent searches list: the text searched for (or path visited) and when.
    /// </summary>
    public class RecentSearchItem
    {
        public RecentSearchItem(string text, DateTime dateAdded)
        {
            Text = text;
            DateAdded = dateAdded;
        }

        public string Text { get; }

        public DateTime DateAdded { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
