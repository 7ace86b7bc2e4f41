/*
 * Base for metadata parameters, adding database-write settings to ParameterBase: whether to write,
 * the column name, and the ID of the parameter this one was copied from. Each setter ignores an
 * unchanged value and raises a property change. Copy() and Clone() delegate to the abstract
 * Copy(bool), and subclasses use CopyBaseMeta there to copy the shared fields and record the
 * copy's origin. Validation checks the column name only when the item is written to the database,
 * and reports at most one column-name problem.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Parameter;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// Base class for a serializable metadata parameter definition.
    /// </summary>
    public abstract class MetaItemBase : ParameterBase, IMetaItem
    {
        /// <summary>
        /// Defaults to true, so a new item fails validation until a DBFieldName is set or writing
        /// is turned off.
        /// </summary>
        private bool _writeToDatabase = true;
        private string _dbFieldName;
        private Guid? _originalParameterID;

        #region Construction

        protected MetaItemBase(string sName, object sDefault, ColumnDataType itemDataType)
            : base(sName, sDefault, itemDataType)
        {
        }

        protected MetaItemBase(string sName, string sDefault)
            : base(sName, sDefault)
        {
        }

        protected MetaItemBase()
        {
        }

        #endregion

        #region Validation
        protected override string ValidationTypeName
        {
            get
            {
                return "Metadata attribute";
            }
        }
        
        /// <summary>
        /// Serialized under the key "w".
        /// </summary>
        [SerializorProperty("w")]
        public bool WriteToDatabase
        {
            get
            {
                return _writeToDatabase;
            }
            set
            {
                if (_writeToDatabase == value)
                {
                    return;
                }

                _writeToDatabase = value;
                RaisePropertyChanged("WriteToDatabase");
            }
        }

        /// <summary>
        /// Serialized under the key "dbf".
        /// </summary>
        [SerializorProperty("dbf")]
        public string DBFieldName
        {
            get
            {
                return _dbFieldName;
            }
            set
            {
                if (_dbFieldName == value)
                {
                    return;
                }

                _dbFieldName = value;
                RaisePropertyChanged("DBFieldName");
                // Validity depends on the field name, so a change also signals that the validation
                // state may have changed.
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// If this parameter copies an existing parameter, set this to
        /// the previous parameter's ID value.
        /// </summary>
        [SerializorProperty("oPI")]
        public Guid? OriginalParameterID
        {
            get
            {
                return _originalParameterID;
            }
            set
            {
                if (_originalParameterID == value)
                {
                    return;
                }
                _originalParameterID = value;
                RaisePropertyChanged("OriginalParameterID");
            }
        }

        public virtual bool IsFilterMetaSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Create a new instance of itself with events enabled.
        /// </summary>
        public virtual IMetaItem Copy()
        {
            // Passes false for suppressEvents, so the copy is created with events enabled.
            return Copy(false);
        }

        /// <summary>
        /// Create a new instance of itself.
        /// </summary>
        public abstract IMetaItem Copy(bool suppressEvents);

        /// <summary>
        /// Copy all properties from this instance to a new instance.
        /// </summary>
        protected IMetaItem CopyBaseMeta(IMetaItem metaItem)
        {
            // Base parameter fields are copied first, then the database-specific ones on top.
            CopyBase(metaItem);
            metaItem.DBFieldName = DBFieldName;
            metaItem.Length = Length;
            metaItem.WriteToDatabase = WriteToDatabase;
            // Origin tracking points every copy at the first parameter in the chain. For example,
            // if A has no original, copying A gives B with OriginalParameterID = A.ID, and copying
            // B gives C with the same A.ID.
            if (_originalParameterID.HasValue)
            {
                metaItem.OriginalParameterID = _originalParameterID;
            }
            else
            {
                metaItem.OriginalParameterID = ID;
            }
            return metaItem;
        }

        public virtual void SetValue(IBlockOutput output, IProcessInstance procInstance)
        {
            // The base GetValue returns the current Value, so here SetValue only reassigns it;
            // subclasses that override GetValue change what is stored.
            this.Value = this.GetValue(output, procInstance);
        }

        public virtual object GetValue(IBlockOutput output, IProcessInstance procInstance)
        {
            return this.Value;
        }

        public override IParameter Clone()
        {
            // Clone goes through Copy(), so a cloned parameter is a full meta item copy with
            // events enabled.
            return Copy();
        }

        private string DBFieldUIName
        {
            get
            {
                // The column label in messages comes from the owning MetaItems collection when
                // there is one, otherwise "Meta".
                if (ParentCollection != null && ParentCollection is MetaItems)
                {
                    return (ParentCollection as MetaItems).DBFieldUIName;
                }
                return "Meta";
            }
        }

        #endregion

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                string displayName = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    displayName = PelneRex.Shared.Globalization.Shared.UnnamedParameter;
                }
                // The checks run in order, and only the first failure is reported. A name that
                // holds illegal characters and also starts with a digit reports only the illegal
                // characters, and a 51-character name reports only the length limit.
                if (WriteToDatabase)
                {
                    if (string.IsNullOrEmpty(DBFieldName))
                    {
                        issues.Add(ValidationIssue.NameIsNotConfiguredWithFormat(displayName, DBFieldUIName));
                    }
                    else if (QueryGenerator.QueryGeneratorHelper.HasIllegalCharacters(DBFieldName))
                    {
                        issues.Add(ValidationIssue.NameContainsIllegalCharactersWithFormat(displayName, DBFieldUIName));
                    }
                    else if (QueryGenerator.QueryGeneratorHelper.StartsWithNumeric(DBFieldName))
                    {
                        issues.Add(ValidationIssue.NameStartsWithANumericValueWithFormat(displayName, DBFieldUIName));
                    }
                    else if (DBFieldName.Length >  50)
                    {
                        issues.Add(ValidationIssue.NameShouldBeAMaximumOf50CharactersWithFormat(displayName, DBFieldUIName));
                    }
                }
                return issues;
            }
        }
    }
}
