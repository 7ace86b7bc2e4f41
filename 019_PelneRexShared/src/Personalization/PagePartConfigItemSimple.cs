/*
 * Configuration item holding any Object value, read and written by PagePartConfiguration's
 * simple-value methods. Its setter compares with reference equality, so assigning a boxed 5 over
 * another boxed 5 still raises PropertyChanged.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Shared.Personalization
{
    public class PagePartConfigItemSimple : SerializorBase, IPagePartConfigurationItem
    {
        #region Member Variables
        private Object _value;
        #endregion Member Variables
        #region Value
        /// <summary>
        /// The value for the configuration.
        /// </summary>
        [SerializorProperty("v")]
        public Object Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value)
                {
                    return;
                }
                _value = value;
                RaisePropertyChanged("Value");
            }
        }
        #endregion Value
    }
}
