/*
 * Holds one client job number under the key "jI"; its setter raises a property-changed
 * notification only when the number actually changes.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Packages;

public class ClientJobPackage : SerializorBase
{
    private int _clientJobID;

    [SerializorProperty("jI")]
    public int ClientJobID
    {
        get
        {
            return _clientJobID;
        }
        set
        {
            if (_clientJobID == value)
            {
                return;
            }
            _clientJobID = value;
            RaisePropertyChanged(nameof(ClientJobID));
        }
    }
}
