/*
 * Exposes one selected attribute parameter, drawn from a source object's parameter list, as
 * previewable text content. Assigning SourceFileObject subscribes to its OnSave event, copies its
 * ID and subtype name into the serialized fields, and rebuilds AvailableParameters; each later
 * save of that source rebuilds the list again. UpdateAvailable matches parameters by ID, keeps the
 * selected Attribute instance inside the list when its ID is still offered, and picks a default by
 * name when nothing is selected. The preview methods then render the selected attribute as at most
 * one PreviewParameter.
 */
using PelneRex.Resonance;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class ParameterAttributeAsset : DigitalContentBase, IParameterContainer
    {
        #region Properties

        private AttributeParameter _attribute;

        [SerializorProperty("atrP")]
        public AttributeParameter Attribute
        {
            get
            {
                return _attribute;
            }
            set
            {
                if (_attribute == value)
                {
                    return;
                }
                _attribute = value;
                RaisePropertyChanged(nameof(Attribute));
            }
        }

        private Guid? _sourceFileID;

        [SerializorProperty("sFID")]
        public Guid? SourceFileID
        {
            get
            {
                return _sourceFileID;
            }
            set
            {
                if (_sourceFileID == value)
                {
                    return;
                }
                _sourceFileID = value;
                RaisePropertyChanged(nameof(SourceFileID));
            }
        }

        private string _sourceFileType;

        [SerializorProperty("sFT")]
        public string SourceFileType
        {
            get
            {
                return _sourceFileType;
            }
            set
            {
                if (_sourceFileType == value)
                {
                    return;
                }
                _sourceFileType = value;
                RaisePropertyChanged(nameof(SourceFileType));
            }
        }

        private IAttributeParameterSource _sourceFileObject;
        /// <summary>
        /// Carries no SerializorProperty, so only its ID and subtype name are stored, through
        /// SourceFileID and SourceFileType.
        /// </summary>
        public IAttributeParameterSource SourceFileObject
        {
            get
            {
                return _sourceFileObject;
            }
            set
            {
                if (_sourceFileObject == value)
                {
                    return;
                }
                // Detaching from the previous source first means its later saves no longer rebuild
                // this asset's list.
                if (_sourceFileObject != null)
                {
                    _sourceFileObject.OnSave -= _SourceFileObject_OnSave;
                }
                _sourceFileObject = value;
                // UpdateAvailable reads _sourceFileObject, so it must run after the assignment;
                // with a null source it empties the list.
                UpdateAvailable();
                if (_sourceFileObject != null)
                {
                    _sourceFileObject.OnSave += _SourceFileObject_OnSave;
                    // Writing the fields directly skips the property setters, so no change
                    // notification is raised for these two values here.
                    _sourceFileID = _sourceFileObject.ID;
                    _sourceFileType = _sourceFileObject.SubTypeName;
                }
            }
        }

        public override bool IsRealtimeSmartAssetEnabled => true;

        /// <summary>
        /// Getter-only: UpdateAvailable edits this list in place and never replaces it.
        /// </summary>
        public List<AttributeParameter> AvailableParameters { get; } = new List<AttributeParameter>();

        #endregion

        #region Instance Methods

        private void _SourceFileObject_OnSave(object? sender, EventArgs e)
        {
            UpdateAvailable();
        }

        /// <summary>
        /// Reconciles AvailableParameters with the source's current parameters by ID: drops missing
        /// ones, refreshes the ones kept, adds new ones, then ensures a selection.
        /// </summary>
        private void UpdateAvailable()
        {
            if (_sourceFileObject == null)
            {
                AvailableParameters.Clear();
                return;
            }

            var newAvailable = _sourceFileObject.GetParameterAttributes();
            // ToList takes a snapshot, because removing items from the live list while enumerating
            // it would throw.
            foreach(var param in AvailableParameters.ToList())
            {
                if(!newAvailable.Where(prm => prm.ID == param.ID).Any())
                {
                    AvailableParameters.Remove(param);
                }
            }
            foreach(var param in newAvailable)
            {
                var existing = AvailableParameters.Where(prm => prm.ID == param.ID).FirstOrDefault();
                if(existing == null)
                {
                    // Adding the selected instance itself, after refreshing it, keeps Attribute
                    // and its list entry as the same object.
                    if(_attribute != null &&
                        _attribute.ID == param.ID)
                    {
                        _attribute.UpdateObject(param, new SessionObjects());
                        AvailableParameters.Add(_attribute);
                    }
                    else
                    {
                        AvailableParameters.Add(param);
                    }
                }
                else
                {
                    // Entries already present are updated in place so existing references stay
                    // valid; each update gets a fresh SessionObjects.
                    existing.UpdateObject(param, new SessionObjects());
                }
            }

            // Runs only when nothing is selected; for names "Zeta" and "Alpha" it selects "Alpha".
            // The field is set directly, so no change notification is raised, and a selected
            // attribute whose ID disappeared stays selected.
            if(AvailableParameters.Any() &&
                _attribute == null)
            {
                _attribute = AvailableParameters.OrderBy(p => p.Name).First();
            }
        }

        #endregion

        #region Overrides

        public override string TypeName => "Asset";

        public override string SubTypeName => "Parameter";

        public override string EmbeddedTag
        {
            get
            {
                // An empty or whitespace source type, such as "  ", falls back to "Parameter".
                if (string.IsNullOrWhiteSpace(_sourceFileType))
                {
                    return "Parameter";
                }
                return _sourceFileType;
            }
        }

        public bool HasEmbeddedAttributes => _attribute != null;

        public override bool IsTextContent => true;

        /// <summary>
        /// Only the selected attribute counts as embedded; any other ID, or no selection, gives
        /// null.
        /// </summary>
        public ISerializor? GetEmbeddedObject(Guid id)
        {
            if (_attribute != null &&
                _attribute.ID == id)
            {
                return _attribute;
            }

            return null;
        }

        /// <summary>
        /// Returns an empty list for every T.
        /// </summary>
        public List<T> GetEmbeddedObjects<T>() where T : ISerializor
        {
            return new List<T>();
        }

        /// <summary>
        /// Both parameterless overloads use the design-time path with no resolution level or
        /// audience definition.
        /// </summary>
        public List<PreviewParameter> GetPreviewParameters()
        {
            return GetPreviewParameters(null, null, false);
        }

        public List<PreviewParameter> GetRealtimeContentPreviewParameters()
        {
            return GetPreviewParameters(null, null, false);
        }

        /// <summary>
        /// Picks the preview text in order: outside run time a non-empty PreviewValue of "42" gives
        /// "[42]"; otherwise a non-blank string Value "Hi" gives "Hi" and a bool gives itself;
        /// anything else, such as Value 5, gives "[Name]". At run time PreviewValue is ignored.
        /// </summary>
        public List<PreviewParameter> GetPreviewParameters(IDatabaseResolution? defaultResolutionLevel, IAudienceDefinition? dataflowDefinition, bool isRunTime)
        {
            try
            {
                List<PreviewParameter> toReturn = new List<PreviewParameter>();

                if (_attribute != null)
                {
                    PreviewParameter preview = new PreviewParameter(_attribute);
                    preview.PreviewValue = _attribute.Value;
                    if (!isRunTime && !String.IsNullOrEmpty(_attribute.PreviewValue?.ToString()))
                    {
                        preview.PreviewValue = String.Format("[{0}]", _attribute.PreviewValue);
                    }
                    else if ((_attribute.Value is String && !String.IsNullOrWhiteSpace((String)_attribute.Value)) ||
                             _attribute.Value is bool)
                    {
                        // Only preview these 2 types of values, because HTML constants return too much UI.
                        preview.PreviewValue = _attribute.Value;
                    }
                    else
                    {
                        preview.PreviewValue = String.Format("[{0}]", _attribute.Name);
                    }
                    toReturn.Add(preview);
                }

                return toReturn;
            }
            catch (Exception ex)
            {
                // Logs under a fixed category, then rethrows with the original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion
    }
}
