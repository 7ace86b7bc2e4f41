/*
 * Holds a workspace identifier and name for SerializorBase serialization under the short keys wSId
 * and wSN. Each setter returns early when the value is unchanged, so RaisePropertyChanged fires
 * only on a real change.
 */
using PelneRex.Resonance.WebAdapters.Rebrandly.Api;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api.DataContracts
{
    public class WorkspaceInfo : SerializorBase
    {
        private string _workspaceId;

        [SerializorProperty("wSId")]
        public string WorkspaceId
        {
            get => _workspaceId;
            set
            {
                // String equality compares by value, so assigning an equal string, or null over
                // null, raises nothing.
                if (_workspaceId == value)
                    return;
                _workspaceId = value;
                RaisePropertyChanged(nameof(WorkspaceId));
            }
        }

        private string _workspaceName;

        [SerializorProperty("wSN")]
        public string WorkspaceName
        {
            get => _workspaceName;
            set
            {
                if (_workspaceName == value)
                    return;
                _workspaceName = value;
                RaisePropertyChanged(nameof(WorkspaceName));
            }
        }
    }
}
