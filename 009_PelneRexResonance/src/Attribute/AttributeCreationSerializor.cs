/*
 * Wraps a list of database columns so the serializer can write it under the key "col", and raises
 * a change notification when the list is replaced.
 */
using System;
using System.Collections.Generic;

using PelneRex.Shared.Serialization;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Attribute
{
    public class AttributeCreationSerializor : SerializorBase
    {
        private List<DatabaseColumn> _Columns;

        public AttributeCreationSerializor()
        {
            this.Columns = new List<DatabaseColumn>();
        }




        [SerializorProperty("col")]
        public List<DatabaseColumn> Columns
        {
            get { return _Columns; }
            set
            {
                // This compares by reference, so assigning the same list instance raises no
                // notification.
                if (_Columns == value)
                    return;

                _Columns = value;
                RaisePropertyChanged("Columns");
            }
        }

    }
}
