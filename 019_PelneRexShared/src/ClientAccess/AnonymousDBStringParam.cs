using PelneRex.Shared.Serialization;
using System.Runtime.Serialization;

namespace PelneRex.Shared.ClientAccess
{
    /// <summary>
    /// One entry (an exportable key or a suppression table name) of an anonymous database's
    /// settings; Parent is the settings whose list holds it.
    /// </summary>
    [DataContract]
    public class AnonymousDBStringParam : PersistanceObjectBase
    {
        private string _stringParam;

        public AnonymousDatabaseSettings Parent { get; set; }

        [DataMember]
        public string StringParam
        {
            get { return _stringParam; }
            set
            {
                if (_stringParam == value) return;
                _stringParam = value;
                RaisePropertyChanged(nameof(StringParam));
            }
        }

        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            Parent?.PropogateEditStatus();
        }
    }
}
