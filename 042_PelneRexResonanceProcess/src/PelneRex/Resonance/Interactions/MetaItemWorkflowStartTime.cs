/*
 * Provides the workflow start time as a built-in metadata item. At run time, GetValue takes the
 * time from the process instance. The Value property serves editing instead: it returns either a
 * stored value or, while the default is in force, the current clock time on each read. Setting
 * Value notifies listeners and the owning collection.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using System;

namespace PelneRex.Resonance.Interactions
{
    public class MetaItemWorkflowStartTime : MetaItemBase
    {
        /// <summary>
        /// Marked as a non-user-defined item in the Workflow category that is not written to the
        /// database.
        /// </summary>
        public MetaItemWorkflowStartTime()
            : base("Workflow Start Time", DateTime.Now, ColumnDataType.Date)
        {
            IsUserDefined = false;
            Category = "Workflow";
            this.WriteToDatabase = false;

            _Description = "Workflow start time";
        }

        public override object Value
        {
            get
            {
                // In default mode each read returns a fresh clock time, so two reads a moment
                // apart differ.
                if (this._useDefaultValue)
                {
                    return DateTime.Now;
                }

                return this._Value;
            }
            set
            {
                if (this._Value == value)
                {
                    return;
                }

                // Null returns the item to default mode, where the stored time is not read.
                if (value == null)
                {
                    this._Value = DateTime.Now;
                    this._useDefaultValue = true;
                }
                else
                {
                    object v = value;

                    // DBNull is stored as null, and a DBNull assignment onto an already null,
                    // non-default value returns early without raising any events.
                    if (v == DBNull.Value)
                    {
                        v = null;

                        // don't allow a value being changed to Default value from null - as values in db draw initially as null but if clicked in the UI as nothing is displayed it should register as no change
                        if (UseDefaultValue == false && this._Value == null)
                        {
                            return;
                        }
                    }

                    this._useDefaultValue = false;
                    this._Value = v;
                }

                RaisePropertyChanged("Value");
                RaisePropertyChanged("ValidationIssues");

                if (ParentCollection != null)
                {
                    ParentCollection.RaiseOnValueChange(this);
                }
            }
        }

        public override IMetaItem Copy(bool suppressEvents)
        {
            return new MetaItemWorkflowStartTime();
        }

        public override object GetValue(IBlockOutput Output, IProcessInstance procInstance)
        {
            return procInstance.WorkflowStartTime;
        }
    }
}
