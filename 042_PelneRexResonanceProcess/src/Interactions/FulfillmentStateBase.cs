/*
 * Extends the flow node with the settings of a recorded fulfillment state: its state type, the
 * database field it is stored in, and its lifespan in days. Each setter raises a change
 * notification only when the value changes. IsState reports true for these nodes. GetStateOnDBName
 * finds a state in the subtree by its field name.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A fulfillment state: a metric that is also recorded against each contact, in the field
    /// DBFieldName, for DaysLifespan days.
    /// </summary>
    public abstract class FulfillmentStateBase : FulfillmentMetricBase, IFulfillmentState
    {
        /// <summary>
        /// The state type is serialized under "sT" and changes only when a different value is
        /// assigned.
        /// </summary>
        private eFulfillmentStateType _stateType;
        private string _dbFieldName;
        private int _daysLifespan;

        [SerializorProperty("sT")]
        public eFulfillmentStateType StateType
        {
            get { return this._stateType; }
            set
            {
                if (this._stateType == value)
                {
                    return;
                }
                this._stateType = value;
                this.RaisePropertyChanged("StateType");
            }
        }

        /// <summary>
        /// The field name is compared with ordinary string equality in the setter, so a change in
        /// case alone counts as a change and raises the notification.
        /// </summary>
        [SerializorProperty("dbFN")]
        public string DBFieldName
        {
            get { return this._dbFieldName; }
            set
            {
                if (this._dbFieldName == value)
                {
                    return;
                }
                this._dbFieldName = value;
                this.RaisePropertyChanged("DBFieldName");
            }
        }

        /// <summary>
        /// The lifespan is stored as given, and the setter does not check its range.
        /// </summary>
        [SerializorProperty("dL")]
        public int DaysLifespan
        {
            get { return this._daysLifespan; }
            set
            {
                if (this._daysLifespan == value)
                {
                    return;
                }
                this._daysLifespan = value;
                this.RaisePropertyChanged("DaysLifespan");
            }
        }

        /// <summary>
        /// This override separates states from plain metrics, whose IsState is false in the base
        /// class.
        /// </summary>
        public override bool IsState
        {
            get { return true; }
        }

        /// <summary>
        /// This state or the first following state whose DBFieldName matches, ignoring case.
        /// </summary>
        public IFulfillmentState GetStateOnDBName(string dbFieldName)
        {
            // A null DBFieldName matches a null argument, because string.Equals treats two nulls
            // as equal.
            if (string.Equals(this.DBFieldName, dbFieldName, StringComparison.OrdinalIgnoreCase))
            {
                return this;
            }
            foreach (var state in this.FollowingStates)
            {
                // The search descends only through children that are fulfillment states. A plain
                // metric child is skipped together with everything below it.
                if (state is IFulfillmentState fulfillmentState)
                {
                    var found = fulfillmentState.GetStateOnDBName(dbFieldName);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
