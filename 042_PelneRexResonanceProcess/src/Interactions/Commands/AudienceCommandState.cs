using System;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    /// <summary>
    /// Execution state of a dataflow command, saved between the steps of a run (ExecutionState) and
    /// read back when the command resumes: the wave and iteration reached, the process instance
    /// being run and the audience it was given. GetInitialState fills wave and test mode from the
    /// plan's WorkflowPlanState.
    /// </summary>
    public class AudienceCommandState : SerializorBase
    {
        private bool _isTest;
        /// <summary>
        /// Waves count from 1, as in WorkflowPlanState.
        /// </summary>
        private int _currentWave = 1;
        private int _iterationNumber;
        private int _processInstanceRefNo;
        private bool _hasRecurrenceInitialized;
        private DateTime? _startDate;
        private IProcessInstanceDataflow _dataflowInstance;
        private IAudience _parentAudience;

        [SerializorProperty("isT")]
        public bool IsTest
        {
            get { return _isTest; }
            set
            {
                if (_isTest == value)
                {
                    return;
                }
                _isTest = value;
                RaisePropertyChanged(nameof(IsTest));
            }
        }

        [SerializorProperty("cW")]
        public int CurrentWave
        {
            get { return _currentWave; }
            set
            {
                if (_currentWave == value)
                {
                    return;
                }
                _currentWave = value;
                RaisePropertyChanged(nameof(CurrentWave));
            }
        }

        /// <summary>
        /// The iteration of a recurring run; set to 1 when the recurrence starts and counted up
        /// for each later iteration.
        /// </summary>
        [SerializorProperty("iN")]
        public int IterationNumber
        {
            get { return _iterationNumber; }
            set
            {
                if (_iterationNumber == value)
                {
                    return;
                }
                _iterationNumber = value;
                RaisePropertyChanged(nameof(IterationNumber));
            }
        }

        /// <summary>
        /// The instance number of the process instance this command runs, carried into later waves.
        /// </summary>
        [SerializorProperty("pIR")]
        public int ProcessInstanceRefNo
        {
            get { return _processInstanceRefNo; }
            set
            {
                if (_processInstanceRefNo == value)
                {
                    return;
                }
                _processInstanceRefNo = value;
                RaisePropertyChanged(nameof(ProcessInstanceRefNo));
            }
        }

        [SerializorProperty("hRI")]
        public bool HasRecurrenceInitialized
        {
            get { return _hasRecurrenceInitialized; }
            set
            {
                if (_hasRecurrenceInitialized == value)
                {
                    return;
                }
                _hasRecurrenceInitialized = value;
                RaisePropertyChanged(nameof(HasRecurrenceInitialized));
            }
        }

        /// <summary>
        /// When a recurring run started: the next firings are counted from it.
        /// </summary>
        [SerializorProperty("sD", PerformUTCDataConversion = true)]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate == value)
                {
                    return;
                }
                _startDate = value;
                RaisePropertyChanged(nameof(StartDate));
            }
        }

        /// <summary>
        /// The process instance being run; null once the run has ended.
        /// </summary>
        [SerializorProperty("dI")]
        public IProcessInstanceDataflow DataflowInstance
        {
            get { return _dataflowInstance; }
            set
            {
                if (_dataflowInstance == value)
                {
                    return;
                }
                _dataflowInstance = value;
                RaisePropertyChanged(nameof(DataflowInstance));
            }
        }

        /// <summary>
        /// The audience handed to the process instance, kept so it can be applied again when the
        /// instance is re-initialised.
        /// </summary>
        [SerializorProperty("pA")]
        public IAudience ParentAudience
        {
            get { return _parentAudience; }
            set
            {
                if (_parentAudience == value)
                {
                    return;
                }
                _parentAudience = value;
                RaisePropertyChanged(nameof(ParentAudience));
            }
        }
    }
}
