/*
 * Defines the data model for cascade rules. A definition names a history table, a slot lookup
 * table and a key, and holds an ordered set of named slots. A named collection creates definitions
 * with unique default names. Slot messages pair a selection rule and a text value with a block.
 * Child objects keep a reference to their parent, which is set by the parent's collection-change
 * handler. They forward edit status and validation changes upward, so editing a slot or message
 * revalidates its definition or block.
 */
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    public class CascadeRuleSlotMessage : PersistanceObjectBase, IOrderedObject
    {
        /// <summary>
        /// Set by the owning block when the message is added. It stays null for a detached message,
        /// and then no edit status or validation change is forwarded.
        /// </summary>
        public BlockCascadeRule Block { get; set; }

        private SelectionRule _Rule;
        [SerializorProperty("r", IsDynamic = true)]
        public SelectionRule Rule
        {
            get
            {
                return this._Rule;
            }
            set
            {
                if (this._Rule != value)
                {
                    this._Rule = value;
                    this.RaisePropertyChanged("Rule");
                }
            }
        }

        private string _Value;
        [SerializorProperty("v")]
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                if (this._Value != value)
                {
                    this._Value = value;
                    this.RaisePropertyChanged("Value");
                    if (this.Block != null)
                    {
                        // The block's validation inspects every message Value for emptiness and
                        // length, so the block is told to revalidate.
                        this.Block.ValidationStateChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Chains the edit status up to the owning block, so editing a message marks the block as
        /// edited.
        /// </summary>
        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            if (this.Block != null)
            {
                this.Block.PropogateEditStatus();
            }
        }

        #region IOrderedObject

        /// <summary>
        /// Always reports a free order, and assignments are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        private int _Order;
        public int Order
        {
            get
            {
                return this._Order;
            }
            set
            {
                if (this._Order != value)
                {
                    this._Order = value;
                    this.RaisePropertyChanged("Order");
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds the configuration shared by cascade blocks, and its Slots count drives the sizing of
    /// each block's message list.
    /// </summary>
    public class CascadeRuleDefinition : SerializationCollectionItem
    {
        public CascadeRuleDefinition()
            : base()
        {
            Slots = new OrderedCollection<CascadeRuleSlot>();
        }

        public override Type GetParentCollectionType()
        {
            return null;
        }

        private string _HistoryTableName;
        [SerializorProperty("ht")]
        public string HistoryTableName
        {
            get
            {
                return this._HistoryTableName;
            }
            set
            {
                if (this._HistoryTableName != value)
                {
                    this._HistoryTableName = value;
                    this.RaisePropertyChanged("HistoryTableName");
                    // The name feeds the validation in ValidationIssues, so every change triggers
                    // revalidation. The same holds for SlotLookupTableName and Key.
                    this.ValidationStateChanged();
                }
            }
        }

        private string _SlotLookupTableName;
        [SerializorProperty("lt")]
        public string SlotLookupTableName
        {
            get
            {
                return this._SlotLookupTableName;
            }
            set
            {
                if (this._SlotLookupTableName != value)
                {
                    this._SlotLookupTableName = value;
                    this.RaisePropertyChanged("SlotLookupTableName");
                    this.ValidationStateChanged();
                }
            }
        }

        private string _Key;
        [SerializorProperty("k")]
        public string Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                if (this._Key != value)
                {
                    this._Key = value;
                    this.RaisePropertyChanged("Key");
                    this.ValidationStateChanged();
                }
            }
        }

        private OrderedCollection<CascadeRuleSlot> _Slots;
        [SerializorProperty("s", PropogateSaveStatus=true)]
        public OrderedCollection<CascadeRuleSlot> Slots
        {
            get
            {
                return this._Slots;
            }
            set
            {
                if (this._Slots != value)
                {
                    // Detaching the handler from the old collection stops its changes from marking
                    // this definition as edited.
                    if (this._Slots != null)
                    {
                        this._Slots.CollectionChanged -= _Slots_CollectionChanged;
                    }
                    this._Slots = value;
                    if (this._Slots != null)
                    {
                        this._Slots.CollectionChanged += _Slots_CollectionChanged;
                    }
                    this.RaisePropertyChanged("Slots");
                }
            }
        }

        /// <summary>
        /// Sets Definition on each added slot so slot edits reach this definition. Then it marks
        /// the definition edited and revalidates it.
        /// </summary>
        void _Slots_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CascadeRuleSlot item in e.NewItems)
                {
                    item.Definition = this;
                }
            }
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Picks the first free name in the sequence "New Slot", "New Slot 2", "New Slot 3", and so
        /// on. For example, with "New Slot" and "New Slot 2" already present it returns "New Slot
        /// 3". The match is case-sensitive, unlike the lower-cased duplicate check in
        /// ValidationIssues.
        /// </summary>
        public CascadeRuleSlot AddNewSlot()
        {
            var name = "New Slot";
            var number = 1;
            while (this._Slots.Where(slot => slot.Name == name).Any())
            {
                number++;
                name = $"New Slot {number}";
            }
            var slot = new CascadeRuleSlot()
            {
                Name = name
            };
            this._Slots.Add(slot);
            return slot;
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Each name field uses an if/else chain, so only the first failing check per field
                // is reported. For example, an over-50-character name that also has illegal
                // characters yields only the length issue.
                var issues = new List<string>();
                if (!String.IsNullOrEmpty(this.Description) && this.Description.Length > 1000)
                {
                    issues.Add(ValidationIssue.DescriptionMustBeAMaximumOf1000CharactersIssue());
                }
                if (String.IsNullOrEmpty(this.HistoryTableName))
                {
                    issues.Add(ValidationIssue.ACascadeDefinitionHistoryTableNameIsRequired());
                }
                else if (this.HistoryTableName.Length > 50)
                {
                    issues.Add(ValidationIssue.CascadeDefinitionHistoryTableNameMustBeAMaximumOf50Characters());
                }
                else if (QueryGeneratorHelper.HasIllegalCharacters(this.HistoryTableName))
                {
                    issues.Add(ValidationIssue.CascadeDefinitionHistoryTableContainsIllegalCharacters());
                }
                else if (QueryGeneratorHelper.StartsWithNumeric(this.HistoryTableName))
                {
                    issues.Add(ValidationIssue.CascadeDefinitionHistoryTableStartsWithANumericValue());
                }
                else if (this.HistoryTableName.Substring(0, 1).IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }) >= 0)
                {
                    issues.Add(ValidationIssue.CascadeDefinitionHistoryTableCannotStartWithANumericCharacter());
                }
                if (String.IsNullOrEmpty(this.SlotLookupTableName))
                {
                    issues.Add(ValidationIssue.ASlotLookUpTableNameIsRequired());
                }
                else if (this.SlotLookupTableName.Length > 50)
                {
                    issues.Add(ValidationIssue.SlotLookUpTableNameMustBeAMaximumOf50Characters());
                }
                else if (QueryGeneratorHelper.HasIllegalCharacters(this.SlotLookupTableName))
                {
                    issues.Add(ValidationIssue.SlotLookUpTableContainsIllegalCharacters());
                }
                else if (QueryGeneratorHelper.StartsWithNumeric(this.SlotLookupTableName))
                {
                    issues.Add(ValidationIssue.SlotLookUpTableStartsWithANumericValue());
                }
                else if (this.SlotLookupTableName.Substring(0, 1).IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }) >= 0)
                {
                    issues.Add(ValidationIssue.SlotLookUpTableCannotStartWithANumericCharacter());
                }
                if (String.IsNullOrEmpty(this.Key))
                {
                    issues.Add(ValidationIssue.ACascadeDefinitionKeyIsRequired());
                }
                else if (this.Key.Length > 100)
                {
                    issues.Add(ValidationIssue.CascadeDefinitionKeyMustBeAMaximumOf100Characters());
                }
                else if (QueryGeneratorHelper.HasIllegalCharacters(this.Key))
                {
                    issues.Add(ValidationIssue.CascadeDefinitionKeyContainsIllegalCharacters());
                }
                else if (QueryGeneratorHelper.StartsWithNumeric(this.Key))
                {
                    issues.Add(ValidationIssue.CascadeDefinitionKeyStartsWithANumericValue());
                }
                else if (this.Key.Substring(0, 1).IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }) >= 0)
                {
                    issues.Add(ValidationIssue.CascadeDefinitionKeyCannotStartWithANumericCharacter());
                }
                // The comparison is case-insensitive: "Hist" and "hist" count as identical.
                if (!String.IsNullOrEmpty(this.HistoryTableName) && !String.IsNullOrEmpty(this.SlotLookupTableName) && 
                    this.HistoryTableName.ToLower() == this.SlotLookupTableName.ToLower())
                {
                    issues.Add(ValidationIssue.TheHistoryAndLookupTablesHaveIdenticalNames());
                }
                if (this.Slots.Count == 0)
                {
                    issues.Add(ValidationIssue.AtLeastOneSlotMustBeConfigured());
                }
                else
                {
                    var slotKeys = new List<string>();
                    bool slotNameDuplicates = false;
                    bool slotNamesNotSpecified = false;
                    bool slotNamesExceedHundredCharacters = false;
                    // Names are lower-cased before the duplicate lookup, so "A" and "a" count as
                    // duplicates. A name longer than 100 characters is never added to slotKeys, so
                    // a second copy of it is flagged again as over-long, not as a duplicate. Each
                    // issue kind is added at most once.
                    foreach (var slot in this.Slots)
                    {
                        if (String.IsNullOrEmpty(slot.Name))
                        {
                            slotNamesNotSpecified = true;
                        }
                        else if (slotKeys.Contains(slot.Name.ToLower()))
                        {
                            slotNameDuplicates = true;
                        }
                        else if (slot.Name.Length > 100)
                        {
                            slotNamesExceedHundredCharacters = true;
                        }
                        else
                        {
                            slotKeys.Add(slot.Name.ToLower());
                        }
                    }
                    if (slotNameDuplicates)
                    {
                        issues.Add(ValidationIssue.SlotsHaveDuplicateNames());
                    }
                    if (slotNamesNotSpecified)
                    {
                        issues.Add(ValidationIssue.SlotsHaveNotBeenProvidedAName());
                    }
                    if (slotNamesExceedHundredCharacters)
                    {
                        issues.Add(ValidationIssue.SlotsHaveNamesThatExceed100Characters());
                    }
                }
                return issues;
            }
        }
    }

    public class CascadeRuleDefinitions : BaseSerializationCollection<CascadeRuleDefinition>
    {
        /// <summary>
        /// Tries "New Definition", then "New Definition 2", "New Definition 3", and so on, until
        /// Item returns null for the name.
        /// </summary>
        public CascadeRuleDefinition AddNewDefinition()
        {
            string name = "New Definition";
            int increment = 1;
            while (this.Item(name) != null)
            {
                increment++;
                name = $"New Definition {increment}";
            }
            var newDef = new CascadeRuleDefinition()
            {
                Name = name,
                PersistanceState = ePersistanceState.Edited
            };
            this._Objects.Add(newDef);
            return newDef;
        }
    }

    /// <summary>
    /// A named slot of a definition, and its Definition back-reference is set when it is added to
    /// the definition's Slots.
    /// </summary>
    public class CascadeRuleSlot : PersistanceObjectBase, IOrderedObject
    {
        public CascadeRuleDefinition Definition { get; set; }

        private string _Name;
        [SerializorProperty("n")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (this._Name != value)
                {
                    this._Name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        private Guid? _DigitalAssetID;
        [SerializorProperty("i")]
        public Guid? DigitalAssetID
        {
            get
            {
                return this._DigitalAssetID;
            }
            set
            {
                if (this._DigitalAssetID != value)
                {
                    this._DigitalAssetID = value;
                    this.RaisePropertyChanged("DigitalAssetID");
                }
            }
        }

        /// <summary>
        /// Forwards the edit status to the parent definition and revalidates it, because slot names
        /// take part in the definition's duplicate, empty and length checks.
        /// </summary>
        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            if (this.Definition != null)
            {
                this.Definition.PropogateEditStatus();
                this.Definition.ValidationStateChanged();
            }
        }

        #region IOrderedObject

        /// <summary>
        /// Always reports a free order, and assignments are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        private int _Order;
        /// <summary>
        /// Only stores the value and raises a change notification. Nothing here reorders the
        /// collection.
        /// </summary>
        public int Order
        {
            get
            {
                return this._Order;
            }
            set
            {
                if (this._Order != value)
                {
                    this._Order = value;
                    this.RaisePropertyChanged("Order");
                }
            }
        }

        #endregion
    }
}
