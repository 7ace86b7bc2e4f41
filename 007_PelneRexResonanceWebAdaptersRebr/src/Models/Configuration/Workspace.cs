/*
 * Holds a workspace's id and name as change-notifying properties serialized under short keys,
 * mirroring the domain model.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Models.Configuration;

public class Workspace : SerializorBase
{
    private string _workspaceId;
    [SerializorProperty("wSId")]
    public string WorkspaceId
    {
        get { return _workspaceId; }
        set
        {
            // Equal values, including null set over null, leave the field untouched and raise no
            // notification.
            if (_workspaceId == value) { return; }
            _workspaceId = value;
            RaisePropertyChanged(nameof(WorkspaceId));
        }
    }
    private string _workspaceName;
    [SerializorProperty("wSN")]
    public string WorkspaceName
    {
        get { return _workspaceName; }
        set
        {
            if (_workspaceName == value) { return; }
            _workspaceName = value;
            RaisePropertyChanged(nameof(WorkspaceName));
        }
    }

}
