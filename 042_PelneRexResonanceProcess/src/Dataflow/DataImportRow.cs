/*
 * Holds one row of imported values as a list, which the constructor starts empty; unlike the
 * serialized settings classes, no change notifications are raised.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class DataImportRow
    {
        private List<DataImportRowValue> _values;

        public DataImportRow()
        {
            Values = new List<DataImportRowValue>();
        }

        public List<DataImportRowValue> Values
        {
            get
            {
                return this._values;
            }
            set
            {
                if (this._values == value)
                {
                    return;
                }

                this._values = value;
            }
        }
    }
}
