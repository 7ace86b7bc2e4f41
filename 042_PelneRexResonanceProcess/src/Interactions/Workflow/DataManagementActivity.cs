/*
 * Keeps a data management project on a workflow activity, with local copies of its parameters and
 * the values that differ from their defaults. Setting DMProject records an undo step and, outside
 * deserialization, clears the overrides when the project identity changes. SetLocalParameters then
 * rebuilds the local parameters from the project. The same rebuild runs after XML properties are
 * loaded, after session updates, on undo/redo and before BuildActions turns the activity into a
 * single ActionDataManagement. Overrides are matched to the project's parameters by name, so any
 * override whose name the project no longer has is dropped.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Web;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// The data management activity, which allows this workflow to run a data management project,
    /// with any overrides of the project's parameters configured on this activity.
    /// </summary>
    public class DataManagementActivity : ActionActivityBase
    {
        /// <summary>
        /// Null until a project is chosen; BuildActions and validation both branch on null here.
        /// </summary>
        private DataManagementProject _dmProject;
        /// <summary>
        /// Clones of the project's parameters, owned by this activity; SetLocalParameters clears
        /// and refills it in place.
        /// </summary>
        private ParameterList<ParameterBasic> _ProjectVariables;
        /// <summary>
        /// Backing list that the ParameterOverrides getter replaces on each read;
        /// SetLocalParameters reads this field directly, so a deserialized list survives until the
        /// rebuild.
        /// </summary>
        private List<ParameterBasic> _ParameterOverrides;

        public DataManagementActivity() : base()
        {
            // Assigned through the setter so the list is wired for undo/redo, edit status and
            // value change; SetLocalParameters relies on it being non-null.
            this.ProjectVariables = new ParameterList<ParameterBasic>();
            this.ParameterOverrides = new List<ParameterBasic>();
        }

        [SerializorProperty("dmPr", IsUpdatableFromSession = true, Order = 1)]
        public DataManagementProject DMProject 
        { 
            get
            {
                return _dmProject;
            }
            set
            {
                if (_dmProject == value)
                {
                    return;
                }
                Guid? oldProject = null;
                if (_dmProject != null)
                {
                    oldProject = _dmProject.ID;
                }
                // The redo state carries an empty override list because choosing a project
                // discards the old overrides; the undo state keeps a copy so they can be restored.
                AddUndoRedoAction<DMActivityUndoRedoInfo>(
                    "data process project",
                    x =>
                    {
                        SetUndoRedoDetails(x);
                    },
                    new DMActivityUndoRedoInfo { Project = _dmProject, ParameterOverrides = new List<ParameterBasic>(this.ParameterOverrides) },
                    new DMActivityUndoRedoInfo { Project = value, ParameterOverrides = new List<ParameterBasic>() });
                _dmProject = value;
                RaisePropertyChanged("DMProject");

                // While loading, the overrides arrive after the project (Order 2 after Order 1)
                // and must not be wiped.
                if (!this.IsDeserializing)
                {
                    // only reset the overrides if we've changed the project.
                    if (_dmProject == null ||
                        !oldProject.HasValue ||
                        (oldProject.HasValue && _dmProject.ID != oldProject.Value))
                    {
                        this._ParameterOverrides.Clear();
                        this.SetLocalParameters();
                    }
                }
                this.ValidationStateChanged();
            }
        }

        public ParameterList<ParameterBasic> ProjectVariables
        {
            get
            {
                return _ProjectVariables;
            }
            set
            {
                if (_ProjectVariables == value)
                {
                    return;
                }
                // Detach from the previous list before switching, so that old list no longer
                // drives this activity's edit status or override flags.
                if (_ProjectVariables != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_ProjectVariables);
                    _ProjectVariables.OnValueChange -= _ProjectVariables_OnValueChange;
                }
                _ProjectVariables = value;
                if (_ProjectVariables != null)
                {
                    _ProjectVariables.InitializeUndoRedo(this, "project parameters", false, true);
                    MonitorChildObjectEditStatusEvents(_ProjectVariables);
                    _ProjectVariables.OnValueChange += _ProjectVariables_OnValueChange;
                }
                RaisePropertyChanged("ProjectVariables");
            }
        }

        /// <summary>
        /// Keeps each parameter's IsOverridden flag equal to the inverse of IsDefault whenever a
        /// value changes.
        /// </summary>
        private void _ProjectVariables_OnValueChange(object sender, EventArgs e)
        {
            if (sender is ParameterBasic)
            { 
                ParameterBasic paramBasic = (ParameterBasic)sender;
                if (paramBasic.IsDefault)
                {
                    paramBasic.IsOverridden = false;
                }
                else
                {
                    paramBasic.IsOverridden = true;
                }
            }
        }

        [SerializorProperty("prmOv", Order = 2)]
        public List<ParameterBasic> ParameterOverrides
        {
            get
            {
                // Each read builds a new list from the parameters whose values are not default and
                // stores it in the field. Callers that mutate the result therefore change the
                // field only until the next read.
                _ParameterOverrides = new List<ParameterBasic>();
                if (_ProjectVariables != null)
                {
                    foreach (ParameterBasic variable in _ProjectVariables)
                    {
                        if (!variable.IsDefault)
                        {
                            _ParameterOverrides.Add(variable);
                        }
                    }
                    return _ParameterOverrides;
                }
                return _ParameterOverrides;
                
            }
            set
            {
                if (_ParameterOverrides != value)
                {
                    _ParameterOverrides = value;
                    RaisePropertyChanged("ParameterOverrides");
                }
            }
        }

        /// <summary>
        /// Applies a snapshot: the project goes through the DMProject setter, then the saved
        /// overrides are appended and pushed back onto the rebuilt parameters by name.
        /// </summary>
        public void SetUndoRedoDetails(DMActivityUndoRedoInfo info)
        {
            this.DMProject = info.Project;
            if (info.ParameterOverrides != null)
            {
                this.ParameterOverrides.Clear();
                this.ParameterOverrides.AddRange(info.ParameterOverrides);
                this.SetLocalParameters();
            }
        }

        /// <summary>
        /// The activity can be placed with no inbound connection.
        /// </summary>
        public override bool SupportsNoInputs
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Handles the restoration of parameter overrides from the serialized state.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                base.PropertiesXML = value;
                // The base setter restores the serialized project and overrides; the local
                // parameters must then be re-cloned from the project with those overrides applied.
                this.SetLocalParameters();
            }
        }

        /// <summary>
        /// Propogates the save/load status from this object to any children it owns.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            if (_ProjectVariables != null) _ProjectVariables.PropogateSaveStatus();
        }

        /// <summary>
        /// Assigns the local variable lists to be the identical list as in the imported project.
        /// Replaces existing values with overrides applied.
        /// </summary>
        private void SetLocalParameters()
        {
            try
            {
                // Copied first because both lists are emptied next.
                var overrides = new List<ParameterBasic>(_ParameterOverrides);
                _ProjectVariables.Clear();
                _ParameterOverrides.Clear();
                // With no project, or a project without parameters, both lists end up empty.
                if (_dmProject == null)
                    return;
                if (_dmProject.ProjectVariables == null)
                    return;
                foreach (var projectVariable in _dmProject.ProjectVariables)
                {
                    // The constraint settings are copied explicitly onto each clone.
                    var localVariable = (ParameterBasic)projectVariable.Clone();
                    localVariable.IsConstrainedByList = projectVariable.IsConstrainedByList;
                    localVariable.ConstrainedValueList = projectVariable.ConstrainedValueList;
                    _ProjectVariables.Add(localVariable);

                    // For example, project parameters A and B with a saved override B=5 give
                    // clones A and B, with B set to 5 and B alone in the overrides.
                    var overr = overrides.Where(param => param.Name == localVariable.Name).FirstOrDefault();
                    if (overr != null)
                    {
                        localVariable.Value = overr.Value;
                        _ParameterOverrides.Add(localVariable);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Logged, then rethrown so the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// The base may replace the project from session storage, so the parameters are rebuilt
        /// against it afterwards.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);

            this.SetLocalParameters();
        }

        public override List<IFulfillmentActivity> FulfillmentActvities
        {
            // A new empty list is returned on each read.
            get { return new List<IFulfillmentActivity>(); }
        }

        public override bool IsFulfillmentActivity
        {
            get { return false; }
        }

        public override bool IsPassInputActivity
        {
            get { return true; }
        }

        protected override string ReportObjectDescription
        {
            get { return string.Empty; }
        }

        protected override string ReportObjectName
        {
            get { return string.Empty; }
        }

        public override List<IActionDataflow> BuildActions()
        {
            // Rebuilt first so the action receives overrides matching the current project
            // definition. Without a project the result is an empty action list.
            // Reading ParameterOverrides first refreshes the backing list from the current values.
            _ParameterOverrides = this.ParameterOverrides;
            SetLocalParameters();
            var actions = new List<IActionDataflow>();
            if (_dmProject != null)
            {
                // VariableOverrides reads the getter again, so it holds the rebuilt local
                // parameters whose values are not default.
                var exec = new ActionDataManagement
                {
                    Name = this.Name,
                    Description = this.Description,
                    DMProject = _dmProject,
                    VariableOverrides = this.ParameterOverrides,
                    ActivityName = this.Name,
                    ActivityID = this.ID
                };
                actions.Add(exec);
            }
            return actions;
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                // Adds to the base issues and reports when no project is selected.
                var errors = base.ActivityOnlyValidationIssues;

                if (_dmProject == null)
                {
                    errors.Add(ValidationIssue.PleaseSelectADataManagementProjectSentenceCase());
                }

                return errors;
            }
        }
    }

    /// <summary>
    /// Snapshot for undo/redo: a project plus a separate copy of the override list.
    /// </summary>
    public class DMActivityUndoRedoInfo
    {
        public DataManagementProject Project { get; set; }
        public List<ParameterBasic> ParameterOverrides { get; set; }
    }
}
