/*
 * Persisted link between two diagram items, stored as a source Guid and a sink Guid under the
 * short keys "sc" and "sk". Each setter raises a change notification only when the value really
 * differs.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Designer
{
    public class DesignerDiagramConnection : PersistanceObjectBase
    {
        /// <summary>
        /// Both ends are Guid.Empty until set. Nothing here checks that either end names an
        /// existing item.
        /// </summary>
        private Guid _sourceID;
        private Guid _sinkID;

        [SerializorProperty("sc")]
        public Guid SourceID
        {
            get
            {
                return _sourceID;
            }
            set
            {
                if (_sourceID == value)
                {
                    return;
                }

                _sourceID = value;
                RaisePropertyChanged("SourceID");
            }
        }

        [SerializorProperty("sk")]
        public Guid SinkID
        {
            get
            {
                return _sinkID;
            }
            set
            {
                if (_sinkID == value)
                {
                    return;
                }

                _sinkID = value;
                RaisePropertyChanged("SinkID");
            }
        }

        public DesignerDiagramConnection()
            : base()
        {
        }
    }
}
