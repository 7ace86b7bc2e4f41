/*
 * Models a daily recurrence as nullable hour, minute and day-interval values. Each setter skips
 * unchanged values; otherwise it records an undo action holding the old and new values, stores the
 * value and raises change notifications. ExecutionHourLocal is a converted view of the same hour
 * field: it reads and writes through RecurrenceHelper time-zone conversion unless no distinct
 * client zone is set. GetNextFiringTime_Internal turns the trigger start, the last firing and the
 * client's current time into the next firing time. ValidationIssues reports missing or
 * out-of-range values.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Specifies a daily recurrence for a trigger. Every n days at the specified execution hour / minute 
    /// </summary>
    public class RecurrenceDaily : RecurrencePatternBase, IRecurrenceDaily
    {
        /// <summary>
        /// Null means the value is unset; ValidationIssues reports it, and
        /// GetNextFiringTime_Internal throws a user exception for a null hour or minute.
        /// </summary>
        private int? _executionHour = null;
        private int? _executionMinute = null;
        private int? _everyNDays = null;

        /// <summary>
        /// Initializes a default instance.
        /// </summary>
        public RecurrenceDaily()
        {
            // These assignments go through the property setters, so each one records an undo
            // action and raises notifications just as an edit would; Parent-derived arguments are
            // null when there is no parent.
            EveryNDays = 1;
            DateTime current = DateTime.Now;
            // Defaults come from the machine's local clock, so an instance created at 14:37 starts
            // as 14:37 every 1 day.
            ExecutionHour = current.Hour;
            ExecutionMinute = current.Minute;
        }

        #region Serializable Properties

        /// <summary>
        /// The hour during the day at which to execute the workflow.
        /// </summary>
        [SerializorProperty("exH")]
        public int? ExecutionHour
        {
            get => _executionHour;
            set
            {
                // Returning early on an equal value keeps duplicate undo entries and notifications
                // from being recorded.
                if (_executionHour == value)
                {
                    return;
                }
                // The undo action keeps the old and new values and a lambda that reassigns through
                // this same setter.
                this.UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour", x => this.ExecutionHour = x, this._executionHour, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                this._executionHour = value;
                RaisePropertyChanged();
                // ExecutionHourLocal is derived from the same field, so its listeners are notified
                // as well.
                base.RaisePropertyChanged(this, "ExecutionHourLocal");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The hour during the day at which to execute the workflow, in client's specified timezone
        /// </summary>
        public int? ExecutionHourLocal
        {
            get
            {
                if (!_executionHour.HasValue)
                {
                    return null;
                }
                // With no client zone, or one whose id equals the machine's local zone id, the
                // stored hour is returned unchanged.
                if (String.IsNullOrWhiteSpace(this.ClientTimeZone) ||
                    this.ClientTimeZone == System.TimeZoneInfo.Local.Id)
                {
                    return _executionHour;
                }
                else
                {
                    // Conversion uses today's date at the stored hour and minute zero, and only
                    // the resulting hour is kept, so a day wrap is dropped: hour 23 shifted by +2
                    // hours reads as 1.
                    var date = DateTime.Now;
                    try
                    {
                        return RecurrenceHelper
                            .ConvertToServerTime(new DateTime(date.Year, date.Month, date.Day, _executionHour.Value, 0, 0), this.ClientTimeZone)
                            .Hour;
                    }
                    catch (Exception ex)
                    {
                        // When conversion fails, the raw stored hour is returned instead.
                        ex.HandleException();
                        return _executionHour;
                    }
                }
            }
            set
            {
                // Clearing an already-null hour changes nothing and raises no notifications.
                if (!_executionHour.HasValue && !value.HasValue)
                {
                    return;
                }
                if (!value.HasValue)
                {
                    // Reaching this branch means the stored hour has a value, so clearing it is
                    // always a real change and is recorded.
                    this.UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour", x => this.ExecutionHour = x, this._executionHour, null, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                    _executionHour = null;
                }
                else if (String.IsNullOrWhiteSpace(this.ClientTimeZone) ||
                    this.ClientTimeZone == System.TimeZoneInfo.Local.Id)
                {
                    if (_executionHour == value)
                    {
                        return;
                    }
                    this.UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour", x => this.ExecutionHour = x, this._executionHour, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                    _executionHour = value;
                }
                else
                {
                    // The reverse conversion maps the given hour to the stored hour, again on
                    // today's date at minute zero.
                    var date = DateTime.Now;
                    try
                    {
                        var newHour = RecurrenceHelper
                            .ConvertToClientTime(new DateTime(date.Year, date.Month, date.Day, value.Value, 0, 0), this.ClientTimeZone)
                            .Hour;
                        // The comparison is made against the converted hour, so setting the local
                        // hour the stored value already maps to is a no-op.
                        if (_executionHour == newHour)
                        {
                            return;
                        }
                        this.UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour", x => this.ExecutionHour = x, this._executionHour, newHour, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                        _executionHour = newHour;
                    }
                    catch (Exception ex)
                    {
                        // When conversion fails, the given hour is stored unconverted, with the
                        // same duplicate check.
                        ex.HandleException();
                        if (_executionHour == value)
                        {
                            return;
                        }
                        this.UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour", x => this.ExecutionHour = x, this._executionHour, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                        _executionHour = value;
                    }
                }
                // Both property names read the same field, so both are notified.
                this.RaisePropertyChanged();
                base.RaisePropertyChanged(this, "ExecutionHour");
            }
        }

        /// <summary>
        /// The minute during the day at which to execute the workflow.
        /// </summary>
        [SerializorProperty("exM")]
        public int? ExecutionMinute
        {
            get => _executionMinute;
            set
            {
                if (_executionMinute == value)
                {
                    return;
                }
                // Only this property is notified, because ExecutionHourLocal ignores minutes.
                this.UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence minute", x => this.ExecutionMinute = x, this._executionMinute, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                this._executionMinute = value;
                RaisePropertyChanged();
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// How many days between each execution
        /// </summary>
        [SerializorProperty("eND")]
        public int? EveryNDays
        {
            get => _everyNDays;
            set
            {
                if (_everyNDays == value)
                {
                    return;
                }
                // Zero, negative and null values are stored as given; GetNextFiringTime_Internal
                // treats them as 1, and ValidationIssues flags them.
                this.UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence every n days", x => this.EveryNDays = x, this._everyNDays, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                this._everyNDays = value;
                RaisePropertyChanged();
                ValidationStateChanged();
            }
        }
        #endregion

        /// <summary>
        /// Gets the next execution time of the trigger after the last fired time on this pattern.
        /// </summary>
        /// <param name="triggerStartDate">The execution time of the parent trigger.</param>
        /// <param name="lastFired">The last firing time of the trigger. Null if the trigger has never fired.</param>
        /// <param name="clientTimeNow">The current time on the client.</param>
        protected override DateTime GetNextFiringTime_Internal(DateTime triggerStartDate, DateTime? lastFired, DateTime clientTimeNow)
        {
            try
            {
                if (!ExecutionHour.HasValue)
                    throw TriggerUserException.RecurrenceExecutionHourBeen();

                if (!ExecutionMinute.HasValue)
                    throw TriggerUserException.RecurrenceExecutionMinuteBeen();

                DateTime targetTime;
                // When the trigger has never fired, the first candidate day is the trigger's start
                // date.
                if (!lastFired.HasValue)
                {
                    targetTime = triggerStartDate;
                }
                else
                {
                    // The interval falls back to 1 day when it is null or not positive.
                    int numEveryNDays = 1;
                    if (EveryNDays.HasValue)
                    {
                        if (EveryNDays.Value > 0)
                            numEveryNDays = EveryNDays.Value;
                    }
                    // For example, a last firing on 3 March at 09:00 with EveryNDays 2 gives 5
                    // March.
                    targetTime = lastFired.Value.AddDays(numEveryNDays);
                }
                // Clamping to the client's current time keeps missed days from being replayed;
                // only the date part of targetTime is used after this.
                if (targetTime < clientTimeNow)
                {
                    targetTime = clientTimeNow;
                }
                // The hour and minute of targetTime are replaced and seconds are set to zero; the
                // DateTime constructor throws if the hour or minute is out of range.
                DateTime resultDate = new DateTime(targetTime.Year, targetTime.Month, targetTime.Day, ExecutionHour.Value, ExecutionMinute.Value, 0);

                // A slot before the trigger start moves forward. On a first firing with a 10:00
                // start and a 09:00 slot, the slot moves to 09:00 the next day.
                if (resultDate < triggerStartDate)
                {
                    if (!lastFired.HasValue)
                    {
                        resultDate = resultDate.AddDays(1);
                    }
                    else
                    {
                        // Rounding the gap up in whole days gives the first slot at or after the
                        // start. With a start on 5 March at 10:00 and a slot on 3 March at 09:00,
                        // the gap is 2.04 days, which rounds to 3 and gives 6 March at 09:00.
                        var n = (int)System.Math.Ceiling(triggerStartDate.Subtract(resultDate).TotalDays);
                        resultDate = resultDate.AddDays(n);
                    }
                }
                return resultDate;
            }
            catch (Exception ex)
            {
                // The exception is handled and then rethrown, so callers still receive it.
                ex.HandleException();
                throw;
            }
            
        }

        /// <summary>
        /// Returns a list of human-readable issues with the trigger parameters.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Issues found here are appended to the list the base class returns.
                var issues = base.ValidationIssues;

                if (!ExecutionHour.HasValue)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheRecurrenceHourOfExecution());
                }
                else if (ExecutionHour < 0 || ExecutionHour > 23)
                {
                    issues.Add(ValidationIssue.RecurrenceHourOfExecutionShouldBeBetween0And23());
                }

                if (!ExecutionMinute.HasValue)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheRecurrenceMinuteOfExecution());
                }
                else if (_executionMinute < 0 || ExecutionMinute > 59)
                {
                    issues.Add(ValidationIssue.RecurrenceMinuteOfExecutionShouldBeBetween0And59());
                }

                if (!EveryNDays.HasValue)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents());
                }
                else if (EveryNDays <= 0)
                {
                    issues.Add(ValidationIssue.NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero());
                }
                return issues;
            }
        }

    }
}
