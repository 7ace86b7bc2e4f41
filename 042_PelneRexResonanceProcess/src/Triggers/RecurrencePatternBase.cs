using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Base for recurrence rules; subclasses compute the next run in client time while this class
    /// converts to and from server time.
    /// </summary>
    public abstract class RecurrencePatternBase : SerializorBase, IRecurrencePattern
    {
        [ParentSerializorObject]
        public IInteractionWorkflowProperty Parent { get; set; }

        /// <summary>
        /// Raises the change of the calling property; the compiler names it.
        /// </summary>
        protected new void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            base.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Gets the undo/redo manager of the serialized object.
        /// </summary>
        public override UndoRedoManager? UndoRedoManager
        {
            get
            {
                // Shares the parent's undo history so that edits to the pattern undo together with
                // the property that owns it.
                return this.Parent is not null ? this.Parent.UndoRedoManager : base.UndoRedoManager;
            }
        }

        /// <summary>
        /// Gets or sets the time zone of the client.
        /// </summary>
        public string ClientTimeZone { get; set; }

        /// <summary>
        /// Gets whether this recurrence pattern can only execute the interaction by explicit manual execution (e.g. right-click interaction on a file)
        /// </summary>
        public virtual bool IsManualOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the next fire time.
        /// </summary>
        /// <param name="triggerStartDate">Triggers start date in local server time.</param>
        /// <param name="lastFired">Last fired date/time (local time of the server).</param>
        /// <param name="clientTimezoneInfoID">The client timezone information identifier.</param>
        /// <returns>The next fire date/time. (local time of the server)</returns>
        public DateTime GetNextFiringTime(DateTime triggerStartDate, DateTime? lastFired, string clientTimezoneInfoID)
        {
            // client time
            triggerStartDate = RecurrenceHelper.ConvertToClientTime(RecurrenceHelper.ValidateLocalDateTime(triggerStartDate), clientTimezoneInfoID);
            // Dropping the seconds aligns runs to whole minutes: a start of 09:15:42 becomes
            // 09:15:00.
            if (RoundStartDate)
            {
                triggerStartDate = triggerStartDate.Subtract(new TimeSpan(0, 0, triggerStartDate.Second));
            }

            if (lastFired.HasValue)
            {
                lastFired = RecurrenceHelper.ConvertToClientTime(RecurrenceHelper.ValidateLocalDateTime(lastFired.Value), clientTimezoneInfoID);
            }

            var time = RecurrenceHelper.GetClientTimeNow(clientTimezoneInfoID);
            // The client-time result is pushed past any client DST gap before being converted
            // back, so the returned server time is always convertible.
            return RecurrenceHelper.ConvertToServerTime(RecurrenceHelper.ValidateDateTime(this.GetNextFiringTime_Internal(triggerStartDate, lastFired, time), clientTimezoneInfoID), clientTimezoneInfoID);
        }

        /// <summary>
        /// Gets next firing time.
        /// </summary>
        /// <param name="triggerStartDate">Start date/time in client time.</param>
        /// <param name="lastFired">Last fired date/time in client time.</param>
        /// <param name="clientTimeNow">The client time now.</param>
        /// <returns>Returns firing time in client time.</returns>
        protected abstract DateTime GetNextFiringTime_Internal(DateTime triggerStartDate, DateTime? lastFired, DateTime clientTimeNow);

        /// <summary>
        /// Gets whether or not to round the start date time to the nearest min or false if it is just to the second.
        /// </summary>
        protected virtual bool RoundStartDate { get { return true; } }
    }
}
