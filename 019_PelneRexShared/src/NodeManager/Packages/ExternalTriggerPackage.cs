/*
 * Serializable package carrying two Guid values, a trigger key and an alias, each tagged with a
 * short SerializorProperty key ("trK", "trAlias"). Both setters ignore assignments that leave the
 * value unchanged; otherwise they store the new value and raise a property-changed notification
 * named after the property, so listeners hear only real changes.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Shared.NodeManager.Packages
{
    public class ExternalTriggerPackage : SerializorBase
    {
        private Guid _TriggerKey;
        [SerializorProperty("trK")]
        public Guid TriggerKey
        {
            get
            {
                return _TriggerKey;
            }
            set
            {
                if (_TriggerKey == value)
                {
                    return;
                }
                _TriggerKey = value;
                this.RaisePropertyChanged("TriggerKey");
            }
        }

        private Guid _TriggerAlias;
        [SerializorProperty("trAlias")]
        public Guid TriggerAlias
        {
            get
            {
                return _TriggerAlias;
            }
            set
            {
                if (_TriggerAlias == value)
                {
                    return;
                }
                _TriggerAlias = value;
                this.RaisePropertyChanged("TriggerAlias");
            }
        }
    }
}
