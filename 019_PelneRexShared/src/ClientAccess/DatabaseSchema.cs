/*
 * Wraps one schema name for a client and passes its own edits up to the owning client through
 * Tenant.
 */
using System.Runtime.Serialization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.ClientAccess;

// non generic data schema
[DataContract]
public class DatabaseSchema : PersistanceObjectBase
{
    private string _Schema;
    public ClientFullDetails Tenant { get; set; }

    [DataMember]
    public string Schema
    {
        get { return _Schema; }
        set
        {
            if (_Schema == value) return;
            _Schema = value;
            RaisePropertyChanged(nameof(Schema));
        }
    }

    public override void PropogateEditStatus()
    {
        base.PropogateEditStatus();
        // Tenant is set when the schema is added to a client's AdditionalReadSchema; without a
        // tenant, only this schema is marked.
        Tenant?.PropogateEditStatus();
    }
}
