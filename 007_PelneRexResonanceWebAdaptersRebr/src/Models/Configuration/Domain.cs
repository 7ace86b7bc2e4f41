/*
 * Holds a domain's id and name as change-notifying properties that the shared serializer writes
 * under short keys.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Models.Configuration;

public class Domain : SerializorBase
{
    private string _domainId;
    [SerializorProperty("dSId")]
    public string DomainId
    {
        get { return _domainId; }
        set
        {
            // Returning early on an equal value means setting the same string raises no change
            // notification.
            if (_domainId == value) { return; }
            _domainId = value;
            RaisePropertyChanged(nameof(DomainId));
        }
    }
    private string _domainName;
    [SerializorProperty("dSN")]
    public string DomainName
    {
        get { return _domainName; }
        set
        {
            if (_domainName == value) { return; }
            _domainName = value;
            RaisePropertyChanged(nameof(DomainName));
        }
    }
}
