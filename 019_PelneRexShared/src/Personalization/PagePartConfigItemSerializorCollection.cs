/*
 * Configuration item holding an observable list of ISerializor values; PagePartContainer reads its
 * "Widgets" item as this type and keeps only the IWidget entries. The setter raises
 * PropertyChanged only when a different collection is assigned, not when items change.
 */
using Microsoft.Extensions.Configuration;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;

namespace PelneRex.Shared.Personalization
{
    public class PagePartConfigItemSerializorCollection : SerializorBase, IPagePartConfigurationItem
    {
        #region Member Variables
        private ObservableCollection<ISerializor> _values;
        #endregion Member Variables
        #region Values
        public PagePartConfigItemSerializorCollection()
        {
            // New instances start with an empty collection, so callers can add values without a
            // null check.
            Values = new ObservableCollection<ISerializor>();
        }

        /// <summary>
        /// The value for the configuration.
        /// </summary>
        [SerializorProperty("v")]
        public ObservableCollection<ISerializor> Values
        {
            get
            {
                return _values;
            }
            set
            {
                if (_values == value)
                {
                    return;
                }
                _values = value;
                RaisePropertyChanged("Values");
            }
        }
        #endregion Values
    }
}
