/*
 * Defines the general process type. It reports the fixed type strings "Process" and "General
 * Process" to the base process, and creates a ProcessGeneralInstance bound to itself whenever an
 * instance is requested.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using System.Collections.Concurrent;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Resonance.DatabaseMapping;

namespace PelneRex.Resonance.Process.General
{
    public class ProcessGeneral : ProcessBase
    {
        /// <summary>
        /// Each call builds a new instance tied to this process, so separate runs do not share
        /// instance state.
        /// </summary>
        public override IProcessInstance GetInstance()
        {
            return new ProcessInstance.ProcessGeneralInstance(this);
        }
        #region ProcessBase Members

        public override string ProcessType
        {
            get
            {
                return "Process";
            }
        }

        protected override string ProcessTemplateType
        {
            get
            {
                return "General Process";
            }
        }

        #endregion
    }
}
