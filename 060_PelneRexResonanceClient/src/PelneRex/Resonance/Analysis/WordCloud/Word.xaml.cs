using PelneRex.Plugins.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Analysis.WordCloud
{
    /// <summary>
    /// This class wraps the data from a datatable cell to hold the word and its
    /// occurrences.
    /// </summary>
    public class Word : IWord, IComparable<IWord>
    {
        #region Constructors

        public Word()
        {
        }

        public Word(KeyValuePair<string, int> textOccurrencesPair)
            : this(textOccurrencesPair.Key, textOccurrencesPair.Value)
        {
        }

        public Word(string text, int occurrences)
            : this()
        {
            this.Text = text;
            this.Occurrences = occurrences;
        }

        #endregion

        #region IWord Members

        public string Text { get; set; }

        public int Occurrences { get; set; }

        #endregion

        /// <summary>
        /// Positive when this word occurs more often, so sorting ascending puts the rarest words
        /// first.
        /// </summary>
        public int CompareTo(IWord other)
        {
            return this.Occurrences - other.Occurrences;
        }

        public string GetCaption()
        {
            // Get the count caption, ex: "2 - occurrences".
            string countCaption = $"{Occurrences} - {PelneRex.Plugins.Globalization.Shared.OccurrencesLowerCase}";

            // Return the final caption.
            return countCaption;
        }
    }
}
