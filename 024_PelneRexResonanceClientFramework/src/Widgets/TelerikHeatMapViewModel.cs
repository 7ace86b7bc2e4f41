using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// Cell model for a heat map; each setter raises PropertyChanged only when the stored value
    /// actually changes, so bound views skip redundant refreshes.
    /// </summary>
    public class TelerikHeatMapViewModel : INotifyPropertyChanged
    {
        #region Fields

        private string _columnAttributeName;
        private object _columnHeader;
        private string _rowAttributeName;
        private object _rowHeader;
        private double _cellValue;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the column attribute name.
        /// </summary>
        /// <value>
        /// The column attribute name.
        /// </value>
        public string ColumnAttributeName
        {
            get
            {
                return this._columnAttributeName;
            }
            set
            {
                // String comparison is by value, so assigning an equal string raises nothing; null
                // to null is also treated as unchanged.
                if (this._columnAttributeName == value)
                {
                    return;
                }

                this._columnAttributeName = value;

                // The name passed must match the property name exactly, or bindings listening for
                // it will not update.
                this.RaisePropertyChanged("ColumnAttributeName");
            }
        }

        /// <summary>
        /// Gets or sets the column header.
        /// </summary>
        /// <value>
        /// The column header.
        /// </value>
        public object ColumnHeader
        {
            get
            {
                return this._columnHeader;
            }
            set
            {
                // Object headers compare by reference here, so a different instance with equal
                // content still counts as a change and raises the event.
                if (this._columnHeader == value)
                {
                    return;
                }

                this._columnHeader = value;

                this.RaisePropertyChanged("ColumnHeader");
            }
        }

        /// <summary>
        /// Gets or sets the row attribute name.
        /// </summary>
        /// <value>
        /// The row attribute name.
        /// </value>
        public string RowAttributeName
        {
            get
            {
                return this._rowAttributeName;
            }
            set
            {
                if (this._rowAttributeName == value)
                {
                    return;
                }

                this._rowAttributeName = value;

                this.RaisePropertyChanged("RowAttributeName");
            }
        }

        /// <summary>
        /// Gets or sets the row header.
        /// </summary>
        /// <value>
        /// The row header.
        /// </value>
        public object RowHeader
        {
            get
            {
                return this._rowHeader;
            }
            set
            {
                if (this._rowHeader == value)
                {
                    return;
                }

                this._rowHeader = value;

                this.RaisePropertyChanged("RowHeader");
            }
        }

        /// <summary>
        /// Gets or sets the cell value.
        /// </summary>
        /// <value>
        /// The cell value.
        /// </value>
        public double CellValue
        {
            get
            {
                return this._cellValue;
            }
            set
            {
                // Exact double equality: NaN never equals itself, so setting NaN again raises the
                // event each time.
                if (this._cellValue == value)
                {
                    return;
                }

                this._cellValue = value;

                this.RaisePropertyChanged("CellValue");
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Copying the handler through the null-conditional call avoids a failure when no view has
        /// subscribed yet.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
