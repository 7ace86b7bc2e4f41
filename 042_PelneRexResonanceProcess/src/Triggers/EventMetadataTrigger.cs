/*
 * Holds one metadata setting of a trigger: either a fixed string value or a reference to an
 * adapter metadata item, with a flag choosing between them. Each setter returns early on an
 * unchanged value. Otherwise it records an undo/redo action on the parent trigger when one is
 * attached, stores the value and raises a change notification. After session objects are loaded,
 * UpdateFromSessionObjects looks up the stored metadata item by ID in the session's metadata lists
 * for the parent trigger's web adaptor. If it finds a match, it points the property at that
 * instance.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;

namespace PelneRex.Resonance.Process.Triggers
{
    public class EventMetadataTrigger : SerializorBase
    {
        #region Variables
        private bool _isUsingParameter = false;
        private IMetaItem _adapterMetadataParameter = null;
        private string _value = null;
        #endregion

        #region Properties
        /// <summary>
        /// Marked as the serialization parent. While it is null, the setters below record no undo
        /// actions and UndoRedoManager falls back to the base manager.
        /// </summary>
        [ParentSerializorObject]
        public TriggerOperational ParentTrigger { get; set; }
        /// <summary>
        /// Edits made while attached go into the parent trigger's undo history, so they are undone
        /// together with the trigger's other changes.
        /// </summary>
        public override UndoRedoManager UndoRedoManager
        {
            get
            {
                if (ParentTrigger != null)
                {
                    return ParentTrigger.UndoRedoManager;
                }
                return base.UndoRedoManager;
            }
        }

        [SerializorProperty("iUP")]
        public bool IsUsingParameter
        {
            get
            {
                return _isUsingParameter;
            }
            set
            {
                if (_isUsingParameter == value)
                {
                    return;
                }
                if (ParentTrigger != null)
                {
                    // The recorded lambda re-enters this setter, so undo and redo pass through the
                    // same equality check, recording and notification as a direct edit.
                    ParentTrigger.AddUndoRedoAction<bool>("event metadata type", (x) => { IsUsingParameter = x; }, _isUsingParameter, value);
                }
                _isUsingParameter = value;
                RaisePropertyChanged("IsUsingParameter");
            }
        }

        [SerializorProperty("aMP")]
        public IMetaItem AdapterMetadataParameter
        {
            get
            {
                return _adapterMetadataParameter;
            }
            set
            {
                // IMetaItem is an interface, so this is a reference comparison: a different object
                // with the same ID counts as a change and is recorded.
                if (_adapterMetadataParameter == value)
                {
                    return;
                }
                if (ParentTrigger != null)
                {
                    ParentTrigger.AddUndoRedoAction<IMetaItem>("event metadata", (x) => { AdapterMetadataParameter = x; }, _adapterMetadataParameter, value);
                }
                _adapterMetadataParameter = value;
                RaisePropertyChanged("AdapterMetadataParameter");

            }
        }
        [SerializorProperty("val")]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value)
                {
                    return;
                }
                if (ParentTrigger != null)
                {
                    ParentTrigger.AddUndoRedoAction<string>("event metadata value", (x) => { Value = x; }, _value, value);
                }
                _value = value;
                RaisePropertyChanged("Value");
                // Value feeds validation, so a change re-runs it; the flag and parameter setters
                // above do not.
                ValidationStateChanged();
            }
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }

            set
            {
                base.Name = value;
                // The name also takes part in validation, so a rename re-runs it after the base
                // setter stores it.
                ValidationStateChanged();
            }
        }
        #endregion
        #region Methods
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);
            try
            {
                // Only parameter mode with an item already set is re-linked, because the current
                // item's ID is the lookup key.
                if (_isUsingParameter && _adapterMetadataParameter != null)
                {
                    if (ParentTrigger?.WebAdaptor?.EventMetadata != null)
                    {
                        MetadataListsCollection metadataObjects = cloud.GetSerializationCollection(typeof(MetadataListsCollection)) as MetadataListsCollection;
                        if (metadataObjects != null)
                        {
                            MetaItems items = metadataObjects.GetObject(ParentTrigger.WebAdaptor.EventMetadata.ID);
                            if (items != null)
                            {
                                // If the ID is not in the list, or the entry is not an IMetaItem,
                                // the existing reference is kept.
                                if (items.GetItem(_adapterMetadataParameter.ID) is IMetaItem adapterEventMetaData)
                                {
                                    // Assigned through the property, so a different instance with
                                    // the same ID records an undo action and raises
                                    // PropertyChanged.
                                    AdapterMetadataParameter = adapterEventMetaData;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed re-link keeps the earlier
                // reference and leaves the base update in place.
                LoggerHelper.HandleException(ex);
            }
        }
        #endregion
    }
}
