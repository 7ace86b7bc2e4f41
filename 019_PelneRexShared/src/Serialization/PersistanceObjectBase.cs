/*
 * Tracks property changes and an edit state for persistable objects. Every notification is raised
 * as TrackedPropertyChangedEventArgs. Unless suppressed or excluded, a change on an Unchanged
 * object moves it to Edited and fires OnEdit. Parents subscribe to OnEdit through
 * MonitorChildObjectEditStatusEvents, so edits bubble up an object tree. PropogateSaveStatus
 * returns Added or Edited objects to Unchanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace PelneRex.Shared.Serialization
{
    [DataContract]
    public abstract class PersistanceObjectBase : IPersistanceObject, INotifyPropertyChanged
    {
        /// <summary>
        /// While true, changes still notify listeners but no longer mark the object as edited.
        /// </summary>
        protected bool _IsPropogateEditSuppressed = false;

        protected ePersistanceState _PersistanceState;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual entry point: the single-string overloads route here, so an override sees those
        /// changes.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(this, propertyName);
        }
        /// <summary>
        /// Raises the change of the property the expression reads, e.g. RaisePropertyChanged(() => Values).
        /// </summary>
        protected void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression)
        {
            // The body must be a plain member access such as () => Values; any other expression
            // makes the cast throw.
            RaisePropertyChanged(((System.Linq.Expressions.MemberExpression)propertyExpression.Body).Member.Name);
        }
        /// <summary>
        /// Raises the change of the calling property (the compiler gives its name), e.g.
        /// RaisePropertyChanged() in a setter; without a persistence state change when asked.
        /// </summary>
        protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "", bool causePersistenceStateChange = true)
        {
            // A call with only a name binds to the virtual one-string overload instead of this
            // one. With the flag false, this method bypasses that virtual entirely.
            if (causePersistenceStateChange)
            {
                RaisePropertyChanged(propertyName);
            }
            else
            {
                RaisePropertyChanged(this, propertyName, false);
            }
        }
        protected void RaisePropertyChanged(object sender, string propertyName)
        {
            RaisePropertyChanged(sender, propertyName, true);
        }
        protected void RaisePropertyChanged(object sender, string propertyName, bool causePersistenceStateChange)
        {
            if (PropertyChanged != null)
            { this.PropertyChanged(sender, new TrackedPropertyChangedEventArgs(propertyName, true)); }

            // The exclusions keep the state change itself and validation updates from counting as
            // edits, which also stops the state setter from looping. Example: on an Unchanged
            // object a Name change sets Edited and fires OnEdit. A second change finds Edited and
            // does nothing more.
            if (causePersistenceStateChange && propertyName != nameof(PersistanceState) && propertyName != "IsValid" && propertyName != "ValidationIssues" && PersistanceState == ePersistanceState.Unchanged && !_IsPropogateEditSuppressed)
            {
                this.PropogateEditStatus(propertyName);
            }
        }

        public void ForcePropertyChange(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        public void ForcePropertyChange(string propertyName, bool causePersistenceStateChange)
        {
            RaisePropertyChanged(this, propertyName, causePersistenceStateChange);
        }

        [DataMember]
        public virtual ePersistanceState PersistanceState
        {
            get
            {
                return _PersistanceState;
            }
            set
            {
                if (_PersistanceState == value)
                { return; }
                _PersistanceState = value;
                RaisePropertyChanged(nameof(PersistanceState));
            }
        }

        public virtual void PropogateEditStatus(string propertyNameChanged)
        {
            this.PropogateEditStatus();
        }
        public virtual void PropogateEditStatus()
        {
            // Added stays Added. OnEdit still fires on every call unless the object is a dynamic
            // ISerializor.
            if (this.PersistanceState == ePersistanceState.Unchanged)
            {
                this.PersistanceState = ePersistanceState.Edited;
            }
            if ((this as ISerializor)?.IsDynamic != true)
            {
                if (OnEdit != null)
                {
                    OnEdit(this, EventArgs.Empty);
                }
            }
        }

        public virtual void PropogateSaveStatus()
        {
            // Any other state is left as it is.
            if (this.PersistanceState == ePersistanceState.Added || this.PersistanceState == ePersistanceState.Edited)
            {
                this.PersistanceState = ePersistanceState.Unchanged;
            }
        }

        private void OnChildObjectEdit(object sender, EventArgs e)
        {
            // A dynamic child's edits do not mark this object, but AfterChildObjectEdit runs in
            // both cases.
            if ((sender as ISerializor)?.IsDynamic != true)
            {
                this.PropogateEditStatus();
            }
            this.AfterChildObjectEdit();
        }

        protected virtual void AfterChildObjectEdit()
        {
        }

        protected void MonitorChildObjectEditStatusEvents(IPersistanceObject obj)
        {
            if (obj != null)
            {
                // Subscribing the same child twice makes each edit arrive twice; each unmonitor
                // call removes one subscription.
                obj.OnEdit += OnChildObjectEdit;
            }
        }

        protected void UnmonitorChildObjectEditStatusEvents(IPersistanceObject obj)
        {
            if (obj != null)
            {
                obj.OnEdit -= OnChildObjectEdit;
            }
        }

        public event EventHandler OnEdit;
    }
}
