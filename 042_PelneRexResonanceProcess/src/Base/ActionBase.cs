/*
 * Defines the state and rules shared by process actions: the owning process, run order, pause and
 * default flags, validation, and loading from XML. Each property setter raises a change
 * notification only when the value actually changes. A change to Name or Description also
 * refreshes the validation state, because those two values feed ValidationIssues. Concrete actions
 * supply GetInstance and Comments. When loaded from XML, an action takes its process from the
 * shared param dictionary and registers itself there under its ID.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Base;

public abstract class ActionBase : CommonObjectBase, IAction
    {
        private bool _pauseBeforePlay;

        protected ActionBase()
        {

        }

        public abstract IActionInstance GetInstance(IProcessInstance processInstance);

        public abstract string Comments { get; }

        [ParentSerializorObject]
        public IProcess Process { get; set; }

        [SerializorProperty("pbp")]
        public bool PauseBeforePlay
        {
            get { return _pauseBeforePlay; }
            set
            {
                if (_pauseBeforePlay != value)
                {
                    _pauseBeforePlay = value;
                    RaisePropertyChanged(nameof(PauseBeforePlay));
                }
            }
        }

        private int _order;
        public int Order
        {
            get { return _order; }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    RaisePropertyChanged(nameof(Order));
                }
            }
        }

        private bool _isFixedOrder;
        public bool IsFixedOrder
        {
            get { return _isFixedOrder; }
            set
            {
                _isFixedOrder = true;
            }
        }

        /// <summary>
        /// Produces the copy through the serialization machinery and casts it, so a result that is
        /// not an IAction throws InvalidCastException.
        /// </summary>
        public virtual IAction Copy()
        {
            return (IAction)CopySerializorObject(true, true, false);
        }

        /// <summary>
        /// Copies only Name, Description and PauseBeforePlay; Order, IsDefault, IsFixedOrder and
        /// Process keep the target's own values.
        /// </summary>
        protected virtual void CopyBase(IAction action)
        {
            // You should call this first to copy the base properties of this Action.
            action.Name = Name;
            action.Description = Description;
            action.PauseBeforePlay = PauseBeforePlay;
        }

        private bool _isDefault;
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                if (_isDefault == value)
                {
                    return;
                }

                _isDefault = value;
                RaisePropertyChanged(nameof(IsDefault));
            }
        }

        /// <summary>
        /// Builds a fresh list on every read. An empty name yields only the no-name issue, reported
        /// under the localized unnamed label. Otherwise a name over 100 characters is flagged, so
        /// exactly 100 passes. Example: a 101-character name plus a 1001-character description
        /// gives two issues, both tagged with that name.
        /// </summary>
        public override List<String> ValidationIssues
        {
            get
            {
                var issues = new List<String>();

                string name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedAction;
                    issues.Add(ValidationIssue.NoNameProvidedForAction(name));
                }
                else if (Name.Length > 100)
                {
                    issues.Add(ValidationIssue.NameMustBeAMaximumOf100Characters(name));
                }

                if (!string.IsNullOrEmpty(Description) &&
                    Description.Length > 1000)
                {
                    issues.Add(ValidationIssue.DescriptionMustBeAMaximumOf1000Characters(name));
                }

                return issues;
            }
        }

        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(this, propertyName);
            if (propertyName == "Name" ||
                propertyName == "Description")
            {
                ValidationStateChanged();
            }
        }
        public override void LoadXML(XElement elemRoot, Dictionary<String, object> param, SharedSerializedObjectList sharedObjects)
        {
            try {
                base.LoadXML(elemRoot, param, sharedObjects);

                if (param.ContainsKey("process"))
                {
                    Process = (IProcess)param["process"];
                }
                // Stores this action in param keyed by its ID text, replacing any earlier entry
                // with that key.
                param[ID.ToString()] = this;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // Rethrows with throw; so the caller sees the original exception and stack trace
                // after it has been logged.
                throw;
            }
        }
    }
