/*
 * Serializable plan-wide state for a workflow run: whether it is a test, the current wave, the
 * workflow association instance ID and the executing user. Each value is saved under a short key
 * and raises a change notification only when a new value differs.
 * SubscriptionGroupCommand.GetInitialState copies the test flag, association ID and user name from
 * it into that command's own state.
 */
using PelneRex.Shared.Audit;
using PelneRex.Shared.Serialization;
using System.Security;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    public class WorkflowPlanState : SerializorBase
    {
        /// <summary>
        /// Defaults to true, so a plan state that never sets IsTest makes SubscriptionGroupCommand
        /// finish its step without broadcasting.
        /// </summary>
        private bool _isTest = true;
        /// <summary>
        /// Starts at 1 rather than 0.
        /// </summary>
        private int _currentWave = 1;
        private int _workflowAssociationInstanceID;
        private string _userName;

        [SerializorProperty("isT")]
        public bool IsTest
        {
            get
            {
                return _isTest;
            }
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
            get
            {
                return _currentWave;
            }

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

        [SerializorProperty("waID")]
        public int WorkflowAssociationInstanceID
        {
            get
            {
                return _workflowAssociationInstanceID;
            }

            set
            {
                if (_workflowAssociationInstanceID == value)
                {
                    return;
                }
                _workflowAssociationInstanceID = value;
                RaisePropertyChanged(nameof(WorkflowAssociationInstanceID));

            }
        }

        [SerializorProperty("usNm")]
        public string UserName
        {
            get
            {
                return _userName;
            }

            set
            {
                if (_userName == value)
                {
                    return;
                }
                _userName = value;
                RaisePropertyChanged(nameof(UserName));
            }
        }
    }
}
