using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    /// <summary>
    /// Holds a serializable property map record of a map id, a view name and a name. Setters return
    /// early on unchanged values and otherwise raise a change notification. In
    /// AfterObjectDeserialization a blank name falls back to ViewName.
    /// </summary>
    public class PropertyMapInfo : SerializorBase
    {
        private long _propertyMapId;
        private string _viewName;
        private string _name;

        [SerializorProperty("pMId")]
        public long PropertyMapId
        {
            get
            {
                return _propertyMapId;
            }
            set
            {
                if (_propertyMapId == value)
                    return;

                _propertyMapId = value;
                RaisePropertyChanged(nameof(PropertyMapId));
            }
        }

        [SerializorProperty("pVwN")]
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

        [SerializorProperty("pVNm")]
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

            // Null, "" and whitespace-only names are all replaced. For example, _name "" with
            // ViewName "Contacts" gives "Contacts".
            if (string.IsNullOrWhiteSpace(_name))
            {
                // The field is written directly, so no Name notification fires for this fallback.
                _name = ViewName;
            }
        }
    }
}
