/*
 * Pairs one meta item with a list of string values and notifies listeners whenever either property
 * is replaced.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Order;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    public class MetaDataInput : INotifyPropertyChanged
    {
        public IMetaItem Item
        {
            get
            {
                return _item;
            }
            set
            {
                // IMetaItem is an interface, so this compares references.
                if (_item != value)
                {
                    _item = value;
                    // With no subscribers the event is null, so this check avoids a
                    // NullReferenceException.
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Item"));
                    }
                }
            }
        }

        public List<String> Values
        {
            get
            {
                return _values;
            }
            set
            {
                // Replacing the list with a different one of equal contents still notifies, while
                // adding to or removing from the current list raises nothing.
                if (_values != value)
                {
                    _values = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Values"));
                    }
                }
            }
        }


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private IMetaItem _item;
        private List<String> _values;


    }
}
