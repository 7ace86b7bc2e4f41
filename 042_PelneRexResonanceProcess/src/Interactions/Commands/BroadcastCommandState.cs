using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    /// <summary>
    /// Execution state of a broadcast or subscription group command, saved with its run and read
    /// back when it resumes: whether the plan runs as a test, the workflow run it belongs to and
    /// the user who started it. GetInitialState fills it from the plan's WorkflowPlanState.
    /// </summary>
    public class BroadcastCommandState : SerializorBase
    {
        private bool _isTest;
        private int _workflowAssociationInstanceID;
        private string _userName;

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

        [SerializorProperty("waID")]
        public int WorkflowAssociationInstanceID
        {
            get { return _workflowAssociationInstanceID; }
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
            get { return _userName; }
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
