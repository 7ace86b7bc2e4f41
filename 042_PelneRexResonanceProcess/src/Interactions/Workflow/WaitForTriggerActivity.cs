/*
 * Pauses an interaction workflow until a trigger fires. It starts with a manual trigger, and the
 * trigger can be replaced through the Trigger property. The Trigger setter manages the trigger's
 * parent link and the forwarding of its edit and validation events. ResetID, PropogateSaveStatus
 * and GetDynamicDependantObjects pass the same call on to the trigger. The trigger is written to
 * XML by hand under a "p"/"tr" element pair and read back from there. Validation reports a missing
 * trigger, the trigger's own issues and, at run time, a one-off schedule whose time has already
 * passed.
 */
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class WaitForTriggerActivity : InteractionActivityBase
    {
        #region Private  members
        private ITrigger _trigger;
        #endregion
        #region Constructors
        public WaitForTriggerActivity()
        {
            // The default goes through the setter, so the manual trigger gets its parent link and
            // event monitoring like any later trigger.
            this.Trigger = new TriggerManual();
        }
        #endregion
        #region Public members
        public ITrigger Trigger
        {
            get { return _trigger; }
            set
            {
                if (_trigger == value)
                {
                    return;
                }

                // The outgoing trigger stops reporting edits and validation changes to this
                // activity and loses its back-reference before it is replaced.
                if (_trigger != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(_trigger);
                    this.UnmonitorChildObjectValidationStatusEvents(_trigger);
                    _trigger.ParentActivity = null;
                }

                // Undo and redo call this setter again, so they also move the monitoring and the
                // parent link.
                this.AddUndoRedoAction<ITrigger>("trigger type", (x) => this.Trigger = x, _trigger, value);
                _trigger = value;

                if (_trigger != null)
                {
                    this.MonitorChildObjectEditStatusEvents(_trigger);
                    this.MonitorChildObjectValidationStatusEvents(_trigger);
                    // The new trigger is given a back-reference to this activity after monitoring
                    // starts.
                    _trigger.ParentActivity = this;
                }

                RaisePropertyChanged("Trigger");

                this.ValidationStateChanged();


            }
        }
        #endregion
        #region Serialization implementation
        protected override System.Xml.Linq.XNamespace DefaultNamespace
        {
            get { return InteractionWorkflow.InteractiveLibraryNamespace; }
        }

        protected override string NodeName
        {
            get { return "WaitForTriggerActivity"; }
        }
        #endregion Serialization implementation

        #region ActivityBase Overrides
        public override bool IsValidEndActivity
        {
            get { return false; }
        }
        public override string SubTypeName
        {
            get
            {
                return "Wait for event";
            }
        }
        /// <summary>
        /// The command carries the trigger object currently held, which may be null.
        /// </summary>
        public override ICommandObject GetCommandObject()
        {
            return new WaitForTriggerCommand()
            {
                ID = this.CommandID,
                Name = this.Name,
                ActivityID = this.ID,
                Trigger = _trigger
            };
        }
        /// <summary>
        /// The trigger is reset together with the activity, so it gets a new ID as well.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            if (_trigger != null)
            {
                _trigger.ResetID();
            }
        }
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            if (_trigger != null)
            {
                _trigger.PropogateSaveStatus();
            }
        }
        /// <summary>
        /// The trigger is reported as a nested object, with isTopObject set to false, and uses the
        /// caller's forceIsDynamic setting.
        /// </summary>
        public override void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects, bool isTopObject, bool forceIsDynamic)
        {
            base.GetDynamicDependantObjects(savedObjects, isTopObject, forceIsDynamic);

            if (_trigger != null)
            {
                _trigger.GetDynamicDependantObjects(savedObjects, false, forceIsDynamic);
            }
        }

        /// <summary>
        /// Appends the trigger's XML inside a "tr" element under the "p" element. An existing "p"
        /// element from the base output is reused; otherwise one is created. No shared-object list
        /// is passed to the trigger.
        /// </summary>
        public override XElement GetXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                XElement elem = base.GetXML(param, SharedObjects);

                if (Trigger != null)
                {
                    var elemProject = elem.Element("p");
                    if (elemProject == null)
                    {
                        elemProject = new XElement("p");
                        elem.Add(elemProject);
                    }

                    XElement elemTrigger = new XElement("tr");
                    elemProject.Add(elemTrigger);

                    elemTrigger.Add(Trigger.GetXML(param, null));
                }
                return elem;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects)
        {
            try
            {
                base.LoadXML(elemRoot, param, sharedObjects);

                // The null-conditional chain makes a missing "p" or "tr" element, or an empty
                // "tr", simply skip loading, so the Trigger keeps its current value.
                if (elemRoot != null && elemRoot.Element("p")?.Element("tr")?.Elements().Any() == true)
                {
                    // Only the first child of "tr" is deserialized. Assigning it through the
                    // setter wires up monitoring and the parent link.
                    Trigger = (ITrigger)Deserializor.Deserialize(elemRoot.Element("p").Element("tr").Elements().FirstOrDefault(), null, null, sharedObjects?.DynamicObjects);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;

                string activityName = Name;
                if (string.IsNullOrEmpty(Name)) { activityName = "Unnamed activity"; }

                if (_trigger == null)
                {
                    issues.Add(ValidationIssue.TriggerHasNotBeenConfiguredWithFormat(activityName));
                }
                else
                {
                    foreach (var issue in _trigger.ValidationIssues)
                    {
                        issues.Add(string.Format("[{0}] {1}", activityName, issue));
                    }
                }

                return issues;
            }
        }
        /// <summary>
        /// Only TriggerScheduleOnce is checked, comparing UTC times. For example, an execution time
        /// of 09:00 UTC checked at 09:05 UTC adds an issue, while any other trigger type adds
        /// nothing here.
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {

            var issues = base.RuntimeSessionIssues_Internal(sessionObjects);

            if (_trigger != null)
            {
                if (_trigger is TriggerScheduleOnce)
                {
                    if (((TriggerScheduleOnce)_trigger).ExecutionTimeUTC < DateTime.UtcNow)
                    {
                        issues.Add(ValidationIssue.ScheduledTriggerTimeHasAlreadyPassedWithFormat(Name));
                    }
                }
            }
            return issues;
        }
        #endregion ActivityBase Overrides
    }
}
