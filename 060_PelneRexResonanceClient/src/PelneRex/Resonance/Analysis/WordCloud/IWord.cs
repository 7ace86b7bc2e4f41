using System;

namespace PelneRex.Resonance.Analysis.WordCloud
{
    /// <summary>
    /// A word with its text and occurrence count, comparable with other words, and able to supply a
    /// caption.
    /// </summary>
    public interface IWord : IComparable<IWord>
    {
        string Text
        {
            get;
        }

        int Occurrences
        {
            get;
        }

        string GetCaption();
    }
}
