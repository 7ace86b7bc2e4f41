/*
 * Holds a serializable database entity record: view name, table name, entity id, an optional view
 * id and a name. Each setter returns early when the value is unchanged and otherwise raises a
 * change notification. In AfterObjectDeserialization a blank name is filled from ViewName, not
 * from TableName.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class DatabaseEntityInfo : SerializorBase
    {
        private string _viewName;
        private string _tableName;
        private long _entityId;
        private long? _viewId;
        private string _name;

        [SerializorProperty("dEVn")]
        public string ViewName
        {
            get
            {
                return _viewName;
            }
            set
            {
                if (_viewName == value)
                    return;

                _viewName = value;
                RaisePropertyChanged(nameof(ViewName));
            }
        }

        [SerializorProperty("dTBn")]
        public string TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                if (_tableName == value)
                    return;

                _tableName = value;
                RaisePropertyChanged(nameof(TableName));
            }
        }

        [SerializorProperty("dEId")]
        public long EntityId
        {
            get
            {
                return _entityId;
            }
            set
            {
                if (_entityId == value)
                    return;

                _entityId = value;
                RaisePropertyChanged(nameof(EntityId));
            }
        }

        [SerializorProperty("dVId")]
        public long? ViewId
        {
            get
            {
                return _viewId;
            }
            set
            {
                // Comparing long? values treats two nulls as equal and treats null against any
                // number as different. So clearing a set ViewId raises a notification, but
                // clearing an empty one does not.
                if (_viewId == value)
                    return;

                _viewId = value;
                RaisePropertyChanged(nameof(ViewId));
            }
        }

        [SerializorProperty("dENm")]
        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value)
                    return;

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            // For example, _name "" with ViewName "Customers" gives "Customers", and if ViewName
            // is also null the name stays null. The field is written directly, so no Name
            // notification fires.
            if (string.IsNullOrWhiteSpace(_name))
            {
                _name = ViewName;
            }
        }
    }
}
