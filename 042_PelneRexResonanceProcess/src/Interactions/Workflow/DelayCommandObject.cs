using System;
using PelneRex.Resonance.Execution;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// The command of a DelayActivity: it holds the workflow at this step for Delay, so the
    /// commands after it run only once the delay has passed. The first run records when the
    /// step may resume and asks to be run again then; a run at or after that time completes the
    /// step. The resume time is serialized with the command, so a paused or restarted plan keeps
    /// the original resume time instead of starting the delay again.
    /// </summary>
    public class DelayCommandObject : CommandObjectBase
    {
        private TimeSpan _delay;
        private DateTime? _resumeTime;

        /// <summary>
        /// How long the workflow is held at this step.
        /// </summary>
        [SerializorProperty("d")]
        public TimeSpan Delay
        {
            get { return _delay; }
            set
            {
                if (_delay == value)
                {
                    return;
                }
                _delay = value;
                RaisePropertyChanged(nameof(Delay));
            }
        }

        /// <summary>
        /// When the step may resume (UTC); null until the command first runs.
        /// </summary>
        [SerializorProperty("rT")]
        public DateTime? ResumeTime
        {
            get { return _resumeTime; }
            set { _resumeTime = value; }
        }

        /// <summary>
        /// The resume time is kept, so the command can carry on after a pause.
        /// </summary>
        public override bool SupportsResume => true;

        /// <summary>
        /// A zero delay completes on the first run; otherwise the first run sets ResumeTime to
        /// now plus Delay and asks to be run again at ResumeTime, and a run at or after ResumeTime
        /// completes. For example, a 2 hour delay first run at 10:00 UTC is run again at 12:00 and
        /// then completes.
        /// </summary>
        public override CommandResponse Execute(ExecutionArguments args)
        {
            DateTime now = DateTime.UtcNow;
            if (!_resumeTime.HasValue)
            {
                _resumeTime = now.Add(_delay);
            }
            // A resume time read back from the saved command comes as local time; it is compared
            // with UTC now and handed on as the UTC reset time.
            _resumeTime = _resumeTime.Value.ToUniversalTime();

            var response = new CommandResponse
            {
                ResponseStatus = ExecutionStatus.Completed,
                IsResetRequired = now < _resumeTime.Value,
            };
            if (response.IsResetRequired)
            {
                response.ResetSchedule = _resumeTime.Value;
            }
            return response;
        }

        public override string TypeName
        {
            get
            {
                return "Delay";
            }
        }
    }
}
