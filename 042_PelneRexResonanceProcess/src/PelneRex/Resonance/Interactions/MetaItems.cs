/*
 * Holds an ordered set of metadata items and merges it with an overrides list, matching items by
 * name or, when MatchOverridesOnID is set, by ID first. The merged items feed attribute constants
 * for database inserts, JSON and XML file metadata, and search-field definitions. The list also
 * validates itself and acts as one item of MetadataListsCollection, depending on the managed lists
 * its managed-list items use. CopyAddOverrides and CopyUpdateOverrides apply overrides to a deep
 * copy, built with Copy(true) on each item, so the source list is left unchanged.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions
{
    public class MetaItems : ParameterList<IMetaItem>, IMetadataList, ISerializationCollectionItem
    {
        /// <summary>
        /// Backing field of IsRuleParameterList; when set, validation demands an attribute folder
        /// and IsAttributeFolderResynchRequired can become true.
        /// </summary>
        private bool _isRuleParameterListOnly;

        private Guid? _attributeFolderID;

        public MetaItems()
            :
            this(true)
        {

        }

        /// <summary>
        /// The public constructor passes true; CreateDetached passes false for lists built outside
        /// the usual tracking.
        /// </summary>
        protected MetaItems(bool trackItems)
            : base(trackItems)
        {

        }

        public static MetaItems CreateDetached()
        {
            return new MetaItems(false);
        }

        /// <summary>
        /// Detached list whose GetMetaItem lookups use IDs when matchOverridesOnID is true, as
        /// needed when it serves as an overrides list.
        /// </summary>
        public static MetaItems CreateDetached(bool matchOverridesOnID)
        {
            return new MetaItems(false)
            {
                MatchOverridesOnID = matchOverridesOnID
            };
        }

        /// <summary>
        /// Serialized under the key "iRPL"; PropertyChanged is raised only when the value actually
        /// changes.
        /// </summary>
        [SerializorProperty("iRPL", Order = 8)]
        public bool IsRuleParameterList
        {
            get { return _isRuleParameterListOnly; }
            set
            {
                if (_isRuleParameterListOnly != value)
                {
                    _isRuleParameterListOnly = value;
                    RaisePropertyChanged("IsRuleParameterList");
                }
            }
        }

        /// <summary>
        /// True while the list has not been saved yet (added in this session).
        /// </summary>
        public bool IsNew => PersistanceState == ePersistanceState.Added;

        /// <summary>
        /// True only for a rule-parameter list with a folder that is Added or Edited; for example,
        /// a rule-parameter list with a folder that was loaded and left unchanged gives false.
        /// </summary>
        public bool IsAttributeFolderResynchRequired
        {
            get
            {
                return _isRuleParameterListOnly
                    && _attributeFolderID != null
                    && (PersistanceState == ePersistanceState.Edited || PersistanceState == ePersistanceState.Added);
            }
        }

        [SerializorProperty("aFI", Order = 9)]
        public Guid? AttributeFolderID
        {
            get { return _attributeFolderID; }
            set
            {
                if (_attributeFolderID != value)
                {
                    _attributeFolderID = value;
                    RaisePropertyChanged("AttributeFolderID");
                }
            }
        }

        private bool _matchOverridesOnID;

        /// <summary>
        /// Chooses how GetMetaItem finds a matching item: by the ID chain when true, by name alone
        /// when false.
        /// </summary>
        [SerializorProperty("mOOI")]
        public bool MatchOverridesOnID
        {
            get { return _matchOverridesOnID; }
            set
            {
                if (_matchOverridesOnID != value)
                {
                    _matchOverridesOnID = value;
                    RaisePropertyChanged("MatchOverridesOnID");
                }
            }
        }

        /// <summary>
        /// Copies the three fields straight into the backing fields, so no PropertyChanged events
        /// fire for them; a non-MetaItems source only reaches the base update.
        /// </summary>
        public override void UpdateObject(ISerializor updateObject, SessionObjects cloud)
        {
            MetaItems mi = updateObject as MetaItems;
            if (mi != null)
            {
                _isRuleParameterListOnly = mi.IsRuleParameterList;
                _matchOverridesOnID = mi.MatchOverridesOnID;
                _attributeFolderID = mi.AttributeFolderID;
            }

            base.UpdateObject(updateObject, cloud);
        }

        /// <summary>
        /// Merges the overrides first, then turns each merged item into a constant keyed by its
        /// DBFieldName, using the run-time value from GetValue rather than Value.
        /// </summary>
        public List<AttributeConstant> GetAsConstantList(MetaItems overrides, IBlockOutput output, IProcessInstance procInstance, IQueryGenerator qGenerator, IDatabaseAccess mainDBAccess, IDatabaseAccess opsDBAccess)
        {
            List<AttributeConstant> constantList = new List<AttributeConstant>();

            foreach (IMetaItem mdi in AddOverrides(overrides))
            {
                object val = mdi.GetValue(output, procInstance);

                var attrConst = new AttributeConstant(mdi.DBFieldName, val, mdi.DataType);
                // A null non-string value is flagged InsertAsNull; a null string value gets no
                // flag.
                if (val == null && mdi.DataType != ColumnDataType.String)
                {
                    attrConst.InsertAsNull = true;
                }

                constantList.Add(attrConst);
            }

            return constantList;
        }

        public bool IsEmpty
        {
            get
            {
                return !this.Any();
            }
        }

        /// <summary>
        /// The result holds one copy per item of this list, in this order; overrides with no match
        /// here are dropped. The match uses overrides.GetMetaItem, so the overrides list's
        /// MatchOverridesOnID decides the rule, and overrides must not be null.
        /// </summary>
        public MetaItems AddOverrides(MetaItems overrides)
        {
            MetaItems outMeta = new MetaItems();

            foreach (IMetaItem item in this)
            {
                IMetaItem oItem = overrides.GetMetaItem(item);
                if (oItem == null)
                {
                    // An item with no override is copied as is and marked not overridden.
                    var newItem = item.Copy(true);
                    newItem.IsOverridden = false;
                    outMeta.Add(newItem);
                }
                else
                {
                    var newItem = oItem.Copy(true);

                    // An override matched by ID may carry another name; it takes the base item's
                    // name so later name lookups still find it.
                    if (overrides.MatchOverridesOnID && newItem.Name != item.Name)
                    {
                        newItem.Name = item.Name;
                    }

                    newItem.IsOverridden = true;
                    // The base item's DBFieldName wins when it is not blank; otherwise the
                    // override keeps its own.
                    if (!String.IsNullOrWhiteSpace(item.DBFieldName))
                    {
                        newItem.DBFieldName = item.DBFieldName;
                    }
                    // For basic items the constraint setting and list always come from the base
                    // item, never from the override.
                    if (item is MetaItemBasic && newItem is MetaItemBasic)
                    {
                        var bItem = item as MetaItemBasic;
                        var bnItem = newItem as MetaItemBasic;
                        bnItem.IsConstrainedByList_Silent = bItem.IsConstrainedByList_Silent;

                        if (!bItem.IsConstrainedByList_Silent)
                        {
                            bnItem.ConstrainedValueList = new ObservableCollection<ContrainedValueItem>();
                        }
                        else
                        {
                            bnItem.ConstrainedValueList = new ObservableCollection<ContrainedValueItem>(bItem.ConstrainedValueList);
                            // A constrained override keeps its value even when the base list lacks
                            // it: the value is appended as a string. For example, base list
                            // {"A","B"} and override value "C" give {"A","B","C"}, while the value
                            // 5 against an entry "5" adds nothing.
                            if (bnItem.Value != null)
                            {
                                var newVal = String.Empty;

                                if (bnItem.Value != null)
                                {
                                    newVal = bnItem.Value.ToString();
                                }

                                if (!bnItem.ConstrainedValueList.Where(cvi => cvi.Value != null && cvi.Value.ToString() == newVal).Any())
                                {
                                    bnItem.ConstrainedValueList.Add(new ContrainedValueItem{ 
                                        Value = newVal,
                                        Parent = bnItem
                                    });
                                }
                            }
                        }
                    }
                    outMeta.Add(newItem);
                }
            }

            return outMeta;
        }

        /// <summary>
        /// Adapts the general interface: input that is not an IMetaItem yields null here and is
        /// ignored by the add and remove methods.
        /// </summary>
        public IMetadataListItem GetMetadataListItem(IMetadataListItem metaItem)
        {
            var mdi = metaItem as IMetaItem;
            if (mdi != null)
            {
                return GetMetaItem(mdi);
            }
            return null;
        }

        public void AddMetadataListItem(IMetadataListItem metaItem)
        {
            var mdi = metaItem as IMetaItem;
            if (mdi != null)
            {
                Add(mdi);
            }
        }

        public void RemoveMetadataListItem(IMetadataListItem metaItem)
        {
            var mdi = metaItem as IMetaItem;
            if (mdi != null)
            {
                Remove(mdi);
            }
        }

        /// <summary>
        /// With ID matching the lookup order is: by the item's ID, by its OriginalParameterID used
        /// as an ID, by any item sharing that OriginalParameterID, then by name. A null item yields
        /// null; any exception is logged and rethrown.
        /// </summary>
        public IMetaItem GetMetaItem(IMetaItem mdi)
        {
            try
            {
                if (mdi == null)
                {
                    return null;
                }

                if (_matchOverridesOnID)
                {
                    var item = Item(mdi.ID);
                    if (item == null && mdi.OriginalParameterID != null)
                        item = Item(mdi.OriginalParameterID.Value);
                    if (item == null && mdi.OriginalParameterID != null)
                        item = this.FirstOrDefault(p =>
                        {
                            if (p.OriginalParameterID != null)
                                return mdi.OriginalParameterID.Value == p.OriginalParameterID.Value;
                            return false;
                        });
                    if (item == null)
                        item = Item(mdi.Name);
                    return item;
                }
                else
                {
                    return Item(mdi.Name);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Changes matched items in place, setting only Value and IsOverridden; overrides with no
        /// match are ignored.
        /// </summary>
        public void UpdateExistingMetaWithOverrides(MetaItems overrides)
        {
            foreach (IMetaItem mdi in overrides)
            {
                var oItem = GetMetaItem(mdi);
                if (oItem != null)
                {
                    oItem.IsOverridden = true;
                    oItem.Value = mdi.Value;
                }
            }
        }

        /// <summary>
        /// Matches by name only, whatever MatchOverridesOnID says. Items of newList replace
        /// same-named items in their place, then newList-only items are appended: this {A,B} with
        /// newList {B',C} gives {A,B',C}.
        /// </summary>
        public MetaItems CombineOverrides(MetaItems newList)
        {
            MetaItems output = new MetaItems();

            foreach (var item in this)
            {
                IMetaItem aItem = newList.Item(item.Name);
                if (aItem == null)
                {
                    IMetaItem nItem = item.Copy();
                    output.Add(nItem);
                }
                else
                {
                    IMetaItem nItem = aItem.Copy();
                    output.Add(nItem);
                }
            }

            foreach (var item in newList)
            {
                if (this.Item(item.Name) == null)
                {
                    IMetaItem nItem = item.Copy();
                    output.Add(nItem);
                }
            }

            return output;
        }

        /// <summary>
        /// Adds the item, or a copy of it (made as Copy makes its copies) when cloneItems is set, so
        /// the list does not share it with its source.
        /// </summary>
        public void Add(IMetaItem item, bool cloneItems)
        {
            Add(cloneItems ? item.Copy(true) : item);
        }

        /// <summary>
        /// The copy keeps MatchOverridesOnID but not IsRuleParameterList, AttributeFolderID,
        /// WikiPageID or Order.
        /// </summary>
        public MetaItems Copy()
        {
            MetaItems newMeta = new MetaItems { MatchOverridesOnID = _matchOverridesOnID };

            foreach (IMetaItem mdi in this)
            {
                newMeta.Add(mdi.Copy(true));
            }


            return newMeta;
        }

        public IMetadataList CopyList()
        {
            return Copy();
        }

        /// <summary>
        /// A null or non-MetaItems overrides argument gives a plain copy.
        /// </summary>
        public IMetadataList CopyAddOverrides(IMetadataList overrides)
        {
            try
            {
                MetaItems copy = Copy();

                if (overrides == null) return copy;
                if (!(overrides is MetaItems)) return copy;

                var meta = (MetaItems)overrides;
                copy = copy.AddOverrides(meta);

                return copy;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public IMetadataList CopyUpdateOverrides(IMetadataList overrides)
        {
            try
            {
                MetaItems copy = Copy();

                if (overrides == null) return copy;
                if (!(overrides is MetaItems)) return copy;

                var meta = (MetaItems)overrides;
                copy.UpdateExistingMetaWithOverrides(meta);

                return copy;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Items with a null value are skipped, and a failure on one item is swallowed so the rest
        /// are still written under their DBFieldName. Returns true if at least one item was
        /// written.
        /// </summary>
        public bool AddToFilemeta(XElement fileMeta)
        {
            try
            {
                bool didAny = false;

                foreach (IMetaItem item in this)
                {
                    try
                    {
                        if (item.Value != null)
                        {
                            SerializationHelper.SerializeValue(fileMeta, item.Value, item.Value.GetType(), item.DBFieldName, false, false, "yyyy-MM-dd HH:mm:ss", false);
                            didAny = true;
                        }
                    }
                    catch (Exception) { }
                }

                return didAny;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same as GetCustomLists, but keeps only lists that are not loaded yet; each list appears
        /// once even when several items share it.
        /// </summary>
        public List<ICustomList> GetCustomListsForRefresh()
        {
            List<ICustomList> output = new List<ICustomList>();

            foreach (IMetaItem mdi in this)
            {
                if (mdi is MetaItemManagedList)
                {
                    IManagedList list = (mdi as MetaItemManagedList).List;
                    if (list != null && !output.Contains(list)
                        && list.LoadStatus == ListState.NotLoaded)
                    {
                        output.Add(list);
                    }
                }
            }

            return output;
        }

        public List<ICustomList> GetCustomLists()
        {
            List<ICustomList> output = new List<ICustomList>();

            foreach (IMetaItem mdi in this)
            {
                if (mdi is MetaItemManagedList)
                {
                    IManagedList list = (mdi as MetaItemManagedList).List;
                    if (list != null && !output.Contains(list))
                    {
                        output.Add(list);
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Column types with no mapping become String search fields, and no UTC conversion is
        /// requested for any field.
        /// </summary>
        public List<SearchField> GetFileSearchFields()
        {
            try
            {
                List<SearchField> output = new List<SearchField>();

                foreach (IMetaItem item in this)
                {
                    SearchField sf = new SearchField
                    {
                        Name = item.Name,
                        FieldName = item.DBFieldName,
                        FieldDataType = item.DataType switch
                        {
                            ColumnDataType.Integer or ColumnDataType.BigInteger => FieldDataType.Integer,
                            ColumnDataType.Decimal or ColumnDataType.Money => FieldDataType.Decimal,
                            ColumnDataType.DateTime or ColumnDataType.Date => FieldDataType.DateTime,
                            ColumnDataType.Bool => FieldDataType.Boolean,
                            ColumnDataType.GUID => FieldDataType.Guid,
                            _ => FieldDataType.String
                        },
                        PerformUTCDataConversion = false
                    };

                    // Only constrained string items carry their allowed values; list entries whose
                    // value is not a string are left out.
                    if (item as MetaItemBasic != null && (item as MetaItemBasic).IsConstrainedByList &&
                        (item as MetaItemBasic).DataType == ColumnDataType.String)
                    {
                        sf.ConstrainedValues = new List<string>();
                        foreach (var cvi in (item as MetaItemBasic).ConstrainedValueList)
                        {
                            if (cvi.Value is string v)
                            {
                                sf.ConstrainedValues.Add(v);
                            }
                        }
                    }

                    output.Add(sf);
                }

                return output;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds compact JSON with an optional "desc" property, then one property per item that
        /// has a value and a DBFieldName. JObject.Add throws on a repeated name, so duplicate field
        /// names make the call fail after logging.
        /// </summary>
        public string GetJSONMetaString(string description = null)
        {
            try
            {
                var jobj = new JObject();

                if (!string.IsNullOrWhiteSpace(description))
                {
                    jobj.Add(new JProperty("desc", description));
                }

                foreach (IMetaItem item in this)
                {
                    if (item.Value != null && !string.IsNullOrWhiteSpace(item.DBFieldName))
                    {
                        object val = item.Value;
                        // Text values are converted to the item's type when they parse: "42" on an
                        // Integer item becomes 42, while "4x" stays the text "4x". Empty text is
                        // skipped. Decimal and Money values are parsed as double with the current
                        // culture.
                        if (val as string != null)
                        {
                            var valStr = val as string;
                            if (string.IsNullOrEmpty(valStr))
                            {
                                continue;
                            }

                            switch (item.DataType)
                            {
                                case ColumnDataType.Integer:
                                    {
                                        int intVal;
                                        if (!int.TryParse(valStr, out intVal))
                                        {
                                            break;
                                        }
                                        val = intVal;
                                        break;
                                    }
                                case ColumnDataType.Decimal:
                                case ColumnDataType.Money:
                                    {
                                        double doubleVal;
                                        if (!double.TryParse(valStr, out doubleVal))
                                        {
                                            break;
                                        }
                                        val = doubleVal;
                                        break;
                                    }
                                case ColumnDataType.Bool:
                                    {
                                        bool boolVal;
                                        if (!bool.TryParse(valStr, out boolVal))
                                        {
                                            break;
                                        }
                                        val = boolVal;
                                        break;
                                    }
                                case ColumnDataType.BigInteger:
                                    {
                                        long intVal;
                                        if (long.TryParse(valStr, out intVal))
                                        {
                                            val = intVal;
                                        }
                                        break;
                                    }
                            }
                        }

                        jobj.Add(new JProperty(item.DBFieldName, val));
                    }
                }
                return jobj.ToString(Newtonsoft.Json.Formatting.None);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// "Key" for a list held by a collection, "Meta" otherwise.
        /// </summary>
        internal string DBFieldUIName => this.SerializationCollection != null ? "Key" : "Meta";

        /// <summary>
        /// Adds a folder requirement for rule-parameter lists, then one message for each
        /// DBFieldName shared by two or more items.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var result = base.ValidationIssues;

                if (_isRuleParameterListOnly && _attributeFolderID == null)
                {
                    result.Add(ValidationIssue.PleaseProvideAFolderToStoreThePlaceholderAttributes());
                }

                var duplicateFieldNames =
                    from metaItem in this
                    group metaItem by metaItem.DBFieldName into fieldG
                    where fieldG.Count() > 1
                    select fieldG.Key;
                foreach (var duplFieldName in duplicateFieldNames.ToList())
                {
                    result.Add($"The key name '{duplFieldName}' is used more than once");
                }

                return result;
            }
        }

        /// <summary>
        /// Each required item whose value is null, or is a blank or whitespace string, yields one
        /// message with its name.
        /// </summary>
        public List<string> MetadataExecutionIssues
        {
            get
            {
                List<string> strs = new List<string>();

                foreach (var mdi in this)
                {
                    if (mdi.IsRequired && mdi.Value is string && string.IsNullOrWhiteSpace((string)mdi.Value))
                    {
                        strs.Add(ValidationIssue.FileMetaAttributeMustBeProvidedWithAValue(mdi.Name));
                    }
                    else if (mdi.IsRequired && mdi.Value == null)
                    {
                        strs.Add(ValidationIssue.FileMetaAttributeMustBeProvidedWithAValue(mdi.Name));
                    }
                }

                return strs;
            }
        }

        #region Collection item
        // A metadata list is one item (a folder of attributes) of the MetadataListsCollection.

        private Guid? _wikiPageID;
        private int _order;

        /// <summary>The collection holding this list; null for a list not held by one (for example an overrides list).</summary>
        public object SerializationCollection { get; set; }

        public event AfterSessionUpdateEventHandler AfterSessionUpdate;

        /// <summary>
        /// Raises the event with the session; nothing happens when no handler is attached.
        /// </summary>
        public void FireAfterSessionUpdateEvent(SessionObjects session)
        {
            AfterSessionUpdate?.Invoke(this, new AfterSessionUpdateEventArgs() { Session = session });
        }

        public bool IsNameRequired => true;

        /// <summary>Metadata lists carry no attachment.</summary>
        public CollectionAttachment GetAttachment()
        {
            return null;
        }

        /// <summary>
        /// Does nothing, matching GetAttachment, which gives none.
        /// </summary>
        public void ApplyAttachment(CollectionAttachment attachment)
        {
        }

        public Type GetParentCollectionType()
        {
            return typeof(MetadataListsCollection);
        }

        /// <summary>
        /// A list depends on the managed lists its managed-list attributes draw their values from.
        /// </summary>
        public bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            // Matches by ID, so a managed list counts even when its object is not the same
            // instance; a null argument gives false.
            return depObj != null && this.OfType<MetaItemManagedList>().Any(item => item.List != null && item.List.ID == depObj.ID);
        }

        public List<ConfigurationDependency> GetConfigCollectionDependencies()
        {
            var result = new List<ConfigurationDependency>();
            // One dependency per distinct managed list, with that list's own parent collection
            // type.
            foreach (var list in this.OfType<MetaItemManagedList>().Select(item => item.List).Where(list => list != null).Distinct())
            {
                result.Add(new ConfigurationDependency() { CollectionType = list.GetParentCollectionType(), Item = list });
            }
            return result;
        }

        [SerializorProperty("wP")]
        public Guid? WikiPageID
        {
            get { return _wikiPageID; }
            set
            {
                if (_wikiPageID != value)
                {
                    _wikiPageID = value;
                    RaisePropertyChanged("WikiPageID");
                }
            }
        }

        public int Order
        {
            get { return _order; }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    RaisePropertyChanged("Order");
                }
            }
        }

        /// <summary>Lists are always ordered; assignments are ignored.</summary>
        public bool IsFixedOrder
        {
            get { return false; }
            set { }
        }

        #endregion

        /// <summary>
        /// Routes the interface event to the list's own OnValueChange event.
        /// </summary>
        event EventHandler<EventArgs> IMetadataList.OnValueChange
        {
            add { OnValueChange += value; }
            remove { OnValueChange -= value; }
        }

        /// <summary>
        /// Explicit implementation that forwards to the list's own Clear.
        /// </summary>
        void IMetadataList.Clear()
        {
            this.Clear();
        }
    }
}
