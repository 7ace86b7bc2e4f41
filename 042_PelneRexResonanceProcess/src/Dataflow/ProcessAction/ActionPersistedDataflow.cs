using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    /// <summary>
    /// Action for replacing previously established dataflow data
    /// </summary>
    public class ActionPersistedDataflow : ActionDataflowsBase
    {
        private Guid _PersistedDataflowID;

        /// <summary>
        /// Return instance of action executor
        /// </summary>
        public override IActionInstance GetInstance(IProcessInstance ProcessInstance)
        {
            // The executor for a persisted dataflow is the snapshot instance, so replacing data
            // happens at run time, not here.
            return new ActionInstanceDataflowSnapshot(this, ProcessInstance);
        }

        /// <summary>
        /// GUID used to identify the Persisted Dataflow to be used
        /// </summary>
        [SerializorProperty("pdID")]
        public Guid PersistedDataflowID
        {
            get { return this._PersistedDataflowID; }
            set 
            {
                // Equal GUIDs are ignored so reassigning the same snapshot raises no change event.
                if (this._PersistedDataflowID == value) { return; }
                this._PersistedDataflowID = value;
                RaisePropertyChanged("PersistedDataflowID");
            }
        }
    }
}
