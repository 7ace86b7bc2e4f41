/*
 * Describes a recommendation setup as a three-level tree of serializable objects: a
 * RecommendationsProfile holds RecoLookup items, and each RecoLookup holds RecoAdditionalFields
 * items. Each child keeps a back-reference to its owner in a property marked
 * ParentSerializorObject. Scalar properties carry short SerializorProperty keys and raise a change
 * notification only when the stored value differs. The two list properties are
 * ObservableCollections whose CollectionChanged handlers update the back-references on Add and
 * Remove and then call PropogateEditStatus. A new object starts with default values and, at the
 * two upper levels, one default child.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;
using System.Collections.ObjectModel;

namespace PelneRex.Shared.RealtimeProfile
{
    /// <summary>
    /// Root of the tree; its own owner link, ParentRTProfile, is a plain auto-property that nothing
    /// in this class assigns.
    /// </summary>
    public class RecommendationsProfile : SerializorBase
    {
        /* Private Members */
        private string _recoName;
        private string _clientName;
        private bool _persistLkupHash;
        private bool _sendRespToDB;
        private string _respTableName;
        private ObservableCollection<RecoLookup> _recoLookups;

        /* Constructor */
        public RecommendationsProfile()
        {
            // Defaults are written to the fields, not through the setters, so building a profile
            // raises no property-change notifications.
            _recoName = "RecommendationName";
            _clientName = "";
            _persistLkupHash = false;
            _sendRespToDB = false;
            _respTableName = "";
            // Starts with one default lookup. The field is set directly, so the lookup gets its
            // parent link here and the change handler is attached here.
            _recoLookups = new ObservableCollection<RecoLookup> { new RecoLookup() { ParentRecoProfile = this } };
            // The handler is subscribed only after the initializer has added the default lookup,
            // so construction does not run it and PropogateEditStatus is not called from the
            // constructor.
            _recoLookups.CollectionChanged += new NotifyCollectionChangedEventHandler(_recoLookups_CollectionChanged);
        }

        /* Parent Property of RecommendationProfile. */
        [ParentSerializorObject]
        public RealtimeProfile ParentRTProfile { get; set; }

        /* Public Properties of RecommendationsProfile. */
        [SerializorProperty("rN")]
        public string RecoName
        {
            set
            {
                // String equality here is ordinal and handles null on both sides, so setting
                // RecoName to its current value returns early and raises no notification.
                if (this._recoName == value) { return; }
                _recoName = value;

                RaisePropertyChanged("RecoName");
            }

            get { return (this._recoName); }
        }

        [SerializorProperty("clIn")]
        public string ClientName
        {
            set
            {
                if (this._clientName == value) { return; }
                _clientName = value;

                RaisePropertyChanged("ClientName");
            }

            get { return (this._clientName); }
        }

        /// <summary>
        /// PersistLkupHash and SendRespToDB start false; like the string properties, their setters
        /// ignore a set to the current value.
        /// </summary>
        [SerializorProperty("pLkup")]
        public bool PersistLkupHash
        {
            set
            {
                if (this._persistLkupHash == value) { return; }
                _persistLkupHash = value;

                RaisePropertyChanged("PersistLkupHash");
            }

            get { return (this._persistLkupHash); }
        }

        [SerializorProperty("rtDB")]
        public bool SendRespToDB
        {
            set
            {
                if (this._sendRespToDB == value) { return; }
                _sendRespToDB = value;

                RaisePropertyChanged("SendRespToDB");
            }

            get { return (this._sendRespToDB); }
        }

        [SerializorProperty("rspTN")]
        public string RespTableName
        {
            set
            {
                if (this._respTableName == value) { return; }
                _respTableName = value;

                RaisePropertyChanged("RespTableName");
            }

            get { return (this._respTableName); }
        }


        /* List Implementation Starts Here: RecoLookups. */
        [SerializorProperty("recL", PropogateSaveStatus = true)]
        public ObservableCollection<RecoLookup> RecoLookups
        {
            // Moves the change handler from the old collection to the new one, so later edits to a
            // collection this profile no longer holds stop reaching it; a null collection is
            // accepted and simply leaves no handler attached.
            set
            {
                if (this._recoLookups == value) { return; }
                // Removing with a newly built delegate works because two delegates are equal when
                // they wrap the same method on the same target.
                if (this._recoLookups != null) { this._recoLookups.CollectionChanged -= new NotifyCollectionChangedEventHandler(_recoLookups_CollectionChanged); }
                _recoLookups = value;
                // Items already in the incoming collection keep whatever ParentRecoProfile they
                // had, because only later Add and Remove events set the link.
                if (this._recoLookups != null) this._recoLookups.CollectionChanged += new NotifyCollectionChangedEventHandler(_recoLookups_CollectionChanged);

                RaisePropertyChanged("RecoLookups");
            }

            get { return (this._recoLookups); }
        }

        /// <summary>
        /// Only Add and Remove touch the back-references: an Add of one or more lookups points each
        /// at this profile, a Remove sets each to null, and other actions leave links as they are.
        /// </summary>
        private void _recoLookups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
                foreach (RecoLookup rl in e.NewItems)
                    rl.ParentRecoProfile = this;
            else if (e.Action == NotifyCollectionChangedAction.Remove)
                foreach (RecoLookup rl in e.OldItems)
                    rl.ParentRecoProfile = null;

            // Called for every action, after any link updates, not just for Add and Remove.
            PropogateEditStatus();
        }
        /* List Implementation Ends Here: RecoLookups. */
    }

    /// <summary>
    /// Middle level: one lookup owned by a RecommendationsProfile, holding its own AdditionalFields
    /// list with the same parent-link and handler pattern as the profile's RecoLookups.
    /// </summary>
    public class RecoLookup : SerializorBase
    {
        /* Private Member */
        private RecoLkupType _recoLkupType;
        private string _responseName;
        private string _dBId;
        private string _schemaName;
        private string _tableName;
        private int? _refreshMins;
        private string _dfltResponse;
        private string _dBParam;
        private ObservableCollection<RecoAdditionalFields> _additionalFields;

        /* Constructor */
        public RecoLookup()
        {
            _recoLkupType = RecoLkupType.Profile;
            _responseName = "LookupResponseName";
            // DBId is the only string here that starts as null; every other string field gets a
            // non-null default.
            _dBId = null;
            _schemaName = "dbo";
            _tableName = "Recommendation_Table";
            _refreshMins = 10;
            _dfltResponse = "";
            _dBParam = "ResponseParameter";
            // Starts with one default field. The backing field is set directly, so the field gets
            // its parent link and the change handler here.
            _additionalFields = new ObservableCollection<RecoAdditionalFields> { new RecoAdditionalFields() { ParentLookup = this } };
            // As in the profile constructor, the handler is attached after the default field is
            // added, so construction makes no PropogateEditStatus call.
            _additionalFields.CollectionChanged += new NotifyCollectionChangedEventHandler(_additionalFields_CollectionChanged);
        }

        /* Parent Property of RecoLookup. */
        [ParentSerializorObject]
        public RecommendationsProfile ParentRecoProfile { get; set; }

        /* Public Properties of RecoLookup. */
        [SerializorProperty("rlkT")]
        public RecoLkupType RecoLkupType
        {
            set
            {
                if (this._recoLkupType == value) { return; }
                this._recoLkupType = value;

                RaisePropertyChanged("RecoLkupType");
            }

            get { return (this._recoLkupType); }
        }

        [SerializorProperty("rspN")]
        public string ResponseName
        {
            set
            {
                if (this._responseName == value) { return; }
                _responseName = value;

                RaisePropertyChanged("ResponseName");
            }

            get { return (this._responseName); }
        }

        [SerializorProperty("dbId")]
        public string DBId
        {
            set
            {
                // Because string == handles null, setting DBId from null to null returns early,
                // while changing it from null to any text, or back, raises DBId.
                if (this._dBId == value) { return; }
                _dBId = value;

                RaisePropertyChanged("DBId");
            }

            get { return (this._dBId); }
        }

        [SerializorProperty("scNm")]
        public string SchemaName
        {
            set
            {
                if (this._schemaName == value) { return; }
                _schemaName = value;

                RaisePropertyChanged("SchemaName");
            }

            get { return (this._schemaName); }
        }

        [SerializorProperty("tbN")]
        public string TableName
        {
            set
            {
                if (this._tableName == value) { return; }
                _tableName = value;

                 RaisePropertyChanged("TableName");
            }

            get { return (this._tableName); }
        }

        [SerializorProperty("rMns")]
        public int? RefreshMins
        {
            set
            {
                // This is a lifted int? comparison: null == null is true and null == 10 is false.
                // Clearing RefreshMins from its default of 10 therefore raises a notification, and
                // clearing it again does not.
                if (this._refreshMins == value) { return; }
                _refreshMins = value;

                RaisePropertyChanged("RefreshMins");
            }

            get { return (this._refreshMins); }
        }

        [SerializorProperty("dfR")]
        public string DefaultResponse
        {
            set
            {
                if (this._dfltResponse == value) { return; }
                _dfltResponse = value;

                RaisePropertyChanged("DefaultResponse");
            }

            get { return (this._dfltResponse); }
        }

        [SerializorProperty("dPrm")]
        public string DBParam
        {
            set
            {
                if (this._dBParam == value) { return; }
                _dBParam = value;

                RaisePropertyChanged("DBParam");
            }

            get { return (this._dBParam); }
        }

        /* List Property: AdditionalFields. */
        [SerializorProperty("raF", PropogateSaveStatus = true)]
        public ObservableCollection<RecoAdditionalFields> AdditionalFields
        {
            set
            {
                if (this._additionalFields == value) { return; }

                // Same swap as RecoLookups: the handler leaves the old collection and joins the
                // new one, and fields already in the new collection keep their existing
                // ParentLookup.
                if (this._additionalFields != null) { this._additionalFields.CollectionChanged -= new NotifyCollectionChangedEventHandler(_additionalFields_CollectionChanged); }
                _additionalFields = value;
                if (this._additionalFields != null) { this._additionalFields.CollectionChanged += new NotifyCollectionChangedEventHandler(_additionalFields_CollectionChanged); }

                RaisePropertyChanged("AdditionalFields");
            }

            get { return (this._additionalFields); }
        }

        private void _additionalFields_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add points each new field at this lookup and Remove sets each removed field's link
            // to null; other actions change no links.
            if (e.Action == NotifyCollectionChangedAction.Add)
                foreach (RecoAdditionalFields ra in e.NewItems)
                    ra.ParentLookup = this;
            else if (e.Action == NotifyCollectionChangedAction.Remove)
                foreach (RecoAdditionalFields ra in e.OldItems)
                    ra.ParentLookup = null;

            PropogateEditStatus();
        }
        /* List Property: AdditionalFields Ends Here. */

    }

    /// <summary>
    /// Leaf level: it owns no list and no handler, and its ParentLookup is assigned by RecoLookup's
    /// constructor and collection handler.
    /// </summary>
    public class RecoAdditionalFields : SerializorBase
    {
        /* Private Member */
        private string _fieldName;
        private string _defaultValue;

        /* Constructor */
        public RecoAdditionalFields()
        {
            // Placeholder defaults go straight to the fields, so a new field raises no change
            // notifications.
            _fieldName = "FieldName";
            _defaultValue = "DefaultValue";
        }

        /* Parent Property of RecoAdditionalFields. */
        [ParentSerializorObject]
        public RecoLookup ParentLookup { get; set; }

        /* Public Properties of RecoAdditionalFields. */
        [SerializorProperty("fN")]
        public string FieldName
        {
            set
            {
                if (this._fieldName == value) { return; }
                _fieldName = value;

                RaisePropertyChanged("FieldName");
            }

            get { return (this._fieldName); }
        }

        [SerializorProperty("dV")]
        public string DefaultValue
        {
            set
            {
                // The equality test stops a repeated set of DefaultValue from raising a
                // notification; a null is stored like any other value.
                if (this._defaultValue == value) { return; }
                _defaultValue = value;

                RaisePropertyChanged("DefaultValue");
            }

            get { return (this._defaultValue); }
        }
    }
}
