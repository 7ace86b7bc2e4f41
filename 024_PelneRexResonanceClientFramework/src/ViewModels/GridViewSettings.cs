/*
 * Keeps a grid's column layout and turns it into a one-line XML string and back. AddColumn is the
 * only way columns are created, both by callers and by LoadFromXML, so a name is never stored
 * twice. GetXML writes each column's name, order and tick, sorted by Order. LoadFromXML reads the
 * columns back in ascending Order and hands each one to AddColumn. Visibility and IsFixedOrder are
 * not written, so every loaded column starts visible. Every failure is rethrown wrapped in a
 * ViewModelPelneRexException.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// The column layout of a results grid: each column's place (Order), whether the column chooser
    /// offers it (IsVisible) and whether the grid shows it (IsChecked). Saved per user as XML.
    /// </summary>
    public class GridViewSettings
    {
        public OrderedCollection<GridViewColumnSettings> Columns { get; } = new OrderedCollection<GridViewColumnSettings>();

        /// <summary>
        /// The column of that name, added at the end (unchecked unless said) when the settings do not hold it yet.
        /// </summary>
        public GridViewColumnSettings AddColumn(string name, bool isChecked)
        {
            try
            {
                // Names are matched with ordinal, case-sensitive equality, so "Total" and "total"
                // become two columns.
                var column = this.Columns.FirstOrDefault(c => c.Name == name);
                if (column == null)
                {
                    // isChecked only applies to a new column; a column that already exists keeps
                    // its own tick.
                    column = new GridViewColumnSettings { Name = name, IsChecked = isChecked };
                    this.Columns.Add(column);
                }

                return column;
            }
            catch (Exception ex)
            {
                throw ViewModelPelneRexException.FailedToAddNewColumnToGridViewSettings(ex);
            }
        }

        public void CheckAllVisible()
        {
            // Columns the chooser does not offer (IsVisible false) keep their tick, both here and
            // in UncheckAllVisible.
            foreach (var column in this.Columns.Where(c => c.IsVisible))
            {
                column.IsChecked = true;
            }
        }

        public void UncheckAllVisible()
        {
            foreach (var column in this.Columns.Where(c => c.IsVisible))
            {
                column.IsChecked = false;
            }
        }

        public string GetXML()
        {
            try
            {
                // A null Name is written as an empty string, and the bools are written as "true"
                // or "false", giving for example <GridViewSettings><Column Name="A" Order="0"
                // IsChecked="true" /></GridViewSettings>.
                return new XElement("GridViewSettings",
                    this.Columns.OrderBy(c => c.Order).Select(c => new XElement("Column",
                        new XAttribute("Name", c.Name ?? string.Empty),
                        new XAttribute("Order", c.Order),
                        new XAttribute("IsChecked", c.IsChecked)))).ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                throw ViewModelPelneRexException.FailedToRetrieveXMLForTheGridViewSettings(ex);
            }
        }

        /// <summary>
        /// Settings saved by GetXML; an empty string gives empty settings.
        /// </summary>
        public static GridViewSettings LoadFromXML(string? xml)
        {
            try
            {
                var settings = new GridViewSettings();
                // Null or empty input gives empty settings, but whitespace-only input still goes
                // to Parse and fails.
                if (!string.IsNullOrEmpty(xml))
                {
                    // Only direct Column children are read. A missing Order or IsChecked attribute
                    // makes its cast throw, and that error is wrapped below. When two elements
                    // share a name, the one with the lower Order wins and the tick of the other is
                    // ignored.
                    foreach (var element in XElement.Parse(xml).Elements("Column").OrderBy(e => (int)e.Attribute("Order")!))
                    {
                        settings.AddColumn((string)element.Attribute("Name")!, (bool)element.Attribute("IsChecked")!);
                    }
                }

                return settings;
            }
            catch (Exception ex)
            {
                throw ViewModelPelneRexException.FailedToLoadTheGridViewSettingsFromXML(ex);
            }
        }
    }

    /// <summary>
    /// One column of a GridViewSettings.
    /// </summary>
    public class GridViewColumnSettings : IOrderedObject, INotifyPropertyChanged
    {
        private int _order;
        /// <summary>
        /// Columns start visible, and LoadFromXML never sets this, so reloaded columns are offered
        /// by the chooser.
        /// </summary>
        private bool _isVisible = true;
        private bool _isChecked;

        public event PropertyChangedEventHandler? PropertyChanged;

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Plain property with no change event, and GetXML does not save it.
        /// </summary>
        public bool IsFixedOrder { get; set; }

        public int Order
        {
            get { return _order; }
            // The setters raise PropertyChanged only when the value really changes, and Name
            // raises nothing.
            set { if (_order != value) { _order = value; RaisePropertyChanged(nameof(Order)); } }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { if (_isVisible != value) { _isVisible = value; RaisePropertyChanged(nameof(IsVisible)); } }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { if (_isChecked != value) { _isChecked = value; RaisePropertyChanged(nameof(IsChecked)); } }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
