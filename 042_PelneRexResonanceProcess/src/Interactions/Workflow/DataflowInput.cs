/*
 * Names and identifies one input of a dataflow, raising a change notification only when the name
 * or ID actually changes.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class DataflowInput : PersistanceObjectBase
    {
        private string _InputName;
        public string InputName
        {
            get
            {
                return _InputName;
            }
            set
            {
                // The comparison is by string content, so re-assigning identical text is ignored.
                if (_InputName == value)
                    return;
                _InputName = value;
                RaisePropertyChanged("InputName");
            }
        }

        private Guid _InputID;
        public Guid InputID
        {
            get
            {
                return _InputID;
            }
            set
            {
                // Guid equality is by value, so the same ID set twice raises a single
                // notification.
                if (_InputID == value)
                    return;
                _InputID = value;
                RaisePropertyChanged("InputID");
            }
        }
    }
}
