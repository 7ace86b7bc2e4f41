using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// The user's recent search texts (or folder paths), newest first, at most Capacity of them.
    /// Adding a text that is already listed (whatever its case) moves it to the top; blank texts
    /// are ignored. The list is saved as XML in a user setting.
    /// </summary>
    public class RecentSearches : ObservableCollection<RecentSearchItem>
    {
        public int Capacity { get; set; } = 20;

        public void Add(string text)
        {
            Add(text, DateTime.Now);
        }

        private void Add(string text, DateTime dateAdded)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            foreach (var existing in this.Where(item => string.Equals(item.Text, text, StringComparison.InvariantCultureIgnoreCase)).ToList())
            {
                Remove(existing);
            }

            Insert(0, new RecentSearchItem(text, dateAdded));

            while (Count > Capacity)
            {
                RemoveAt(Count - 1);
            }
        }

        public void LoadXML(string xml)
        {
            Clear();
            if (string.IsNullOrWhiteSpace(xml))
            {
                return;
            }

            var items = XElement.Parse(xml).Elements("RecentSearch")
                .Select(element => new RecentSearchItem(
                    (string)element.Attribute("Text"),
                    DateTime.TryParse((string)element.Attribute("DateAdded"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var dateAdded) ? dateAdded : DateTime.MinValue))
                .OrderBy(item => item.DateAdded)
                .ToList();

            foreach (var item in items)
            {
                Add(item.Text, item.DateAdded);
            }
        }

        public string GetXML()
        {
            return new XElement("RecentSearches",
                this.Select(item => new XElement("RecentSearch",
                    new XAttribute("Text", item.Text),
                    new XAttribute("DateAdded", item.DateAdded.ToString("o", CultureInfo.InvariantCulture)))))
                .ToString(SaveOptions.DisableFormatting);
        }
    }
}
