/*
 * Holds a data management project and a list of parameter overrides for a process action, both
 * serialized and raising a change notification when replaced. Copy produces a new action that
 * carries the base state, and GetInstance passes this action to an ActionInstanceDataManagement
 * for a run within a process instance.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    /// <summary>
    /// Action for execting an import/export test
    /// </summary>
    public class ActionDataManagement : ActionDataflowsBase
    {
        private DataManagementProject _DMProject;
        private List<ParameterBasic> _VariableOverrides;

        [SerializorProperty("dmP", IsUpdatableFromSession = true)]
        public DataManagementProject DMProject
        {
            get { return this._DMProject; }
            set
            {
                // Assigning the same reference does nothing, so no change notification fires.
                if (this._DMProject == value) { return; }
                this._DMProject = value;
                RaisePropertyChanged("DMProject");
            }
        }

        [SerializorProperty("prmOv")]
        public List<ParameterBasic> VariableOverrides
        {
            get { return this._VariableOverrides; }
            set
            {
                if (this._VariableOverrides == value) { return; }
                this._VariableOverrides = value;
                RaisePropertyChanged("VariableOverrides");
            }
        }

        /// <summary>
        /// Copies base state together with DMProject and VariableOverrides onto the new action.
        /// </summary>
        public override IAction Copy()
        {
            ActionDataManagement dmt = new ActionDataManagement();
            // Base state is copied first, then the two action-specific properties, each through
            // its setter.
            CopyBase(dmt);
            // The original and the copy share the same project object.
            dmt.DMProject = this.DMProject;
            // The copy gets a new List holding the same ParameterBasic items, so adding or
            // removing entries on it leaves the original list unchanged, while edits to an item
            // show in both; null stays null.
            dmt.VariableOverrides = this.VariableOverrides == null ? null : new List<ParameterBasic>(this.VariableOverrides);

            return dmt;
        }

        public override IActionInstance GetInstance(IProcessInstance processInstance)
        {
            return new ActionInstanceDataManagement(this, processInstance);
        }
    }
}
