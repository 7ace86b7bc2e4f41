/*
 * Holds the settings of one data intake project and reports what is wrong with them. Each settable
 * property stores to a backing field and raises a change notification only when the value differs;
 * two of them also signal a validation state change. The constructor gives each new project a
 * fresh identifier, uses it as the server folder name, and attaches an empty file instance that
 * points back to this project. InitFileSchemaSnapshot copies the instance's schema at a moment the
 * caller chooses. ValidationIssues later compares the current schema against that copy field by
 * field, alongside table join and attribute column rules.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.DataIntake.Project
{
    public class DataProject : SerializorBase
    {
        #region Fields

        private string _fileName;

        private string _serverFolderName;

        private DateTime _lastStatusUpdated;

        /// <summary>
        /// Current file instance; the Instance setter keeps its ParentDataProject pointing at this
        /// project.
        /// </summary>
        private FileInstance _instance;

        private bool _isAnalyzeInstanceApplied;

        private DataProjectTableJoin _tableJoin;

        private bool _isRequiredTableJoin;

        private bool _isCreateAttributeColumns;

        private string _attribueColumnsFolderId;

        private IStorageItem _attributeColumnsFolderLocation;

        private DateTime? _expiryDate;

        /// <summary>
        /// Copy of the schema taken by InitFileSchemaSnapshot; null until then, and while null
        /// ValidationIssues skips the schema comparison.
        /// </summary>
        private FileSchema _fileSchemaSnapshot;

        #endregion

        #region Constructor

        public DataProject()
        {
            this.VersionControlID = Guid.NewGuid();

            // The new identifier's string form also names the server folder, so both start equal
            // until either is changed.
            this.ServerFolderName = this.VersionControlID.ToString();

            // Assigned through the property so the new instance's ParentDataProject is set to this
            // project.
            this.Instance = new FileInstance();
        }

        #endregion

        #region Properties

        public override String TypeName => "Data Project";

        [SerializorProperty("fN")]
        public String FileName
        {
            get
            {
                return this._fileName;
            }

            set
            {
                // The inequality check keeps a repeated assignment of the same value from raising
                // a change notification.
                if (this._fileName != value)
                {
                    this._fileName = value;

                    this.RaisePropertyChanged("FileName");
                }
            }
        }

        /// <summary>
        /// Reads .Value of the nullable VersionControlID, so it throws if that has no value; the
        /// constructor assigns one.
        /// </summary>
        public Guid ProjectID => this.VersionControlID.Value;

        [SerializorProperty("sFN")]
        public String ServerFolderName
        {
            get
            {
                return this._serverFolderName;
            }

            set
            {
                if (this._serverFolderName != value)
                {
                    this._serverFolderName = value;

                    this.RaisePropertyChanged("ServerFolderName");
                }
            }
        }

        [SerializorProperty("lsu")]
        public DateTime LastStatusUpdated
        {
            get
            {
                return this._lastStatusUpdated;
            }

            set
            {
                if (this._lastStatusUpdated != value)
                {
                    this._lastStatusUpdated = value;

                    this.RaisePropertyChanged("LastStatusUpdated");

                    // Unlike most setters here, this one also signals a validation state change.
                    this.ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("inst", PropogateSaveStatus = true)]
        public FileInstance Instance
        {
            get
            {
                return this._instance;
            }
            set
            {
                if (this._instance != value)
                {
                    // Detach the previous instance first so it no longer points back to this
                    // project once replaced.
                    if (this._instance != null)
                    {
                        this._instance.ParentDataProject = null;
                    }

                    this._instance = value;

                    // Null is allowed; then no back-reference is set, and validation that reads
                    // Instance through null checks treats it as absent.
                    if (this._instance != null)
                    {
                        this._instance.ParentDataProject = this;
                    }

                    this.RaisePropertyChanged("Instance");
                    // ValidationIssues reads Instance, so listeners are told its result may have
                    // changed.
                    this.ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("iAIA")]
        public bool IsAnalyzeInstanceApplied
        {
            get
            {
                return _isAnalyzeInstanceApplied;
            }

            set
            {
                if (this._isAnalyzeInstanceApplied != value)
                {
                    this._isAnalyzeInstanceApplied = value;

                    this.RaisePropertyChanged("IsAnalyzeInstanceApplied");
                }
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Issues from the base class come first; the rules below append to the same list.
                List<string> validationIssues = base.ValidationIssues;

                // Only delimited files (type name compared ignoring case) contribute the
                // instance's own issues.
                if (Instance?.Options != null &&
                    String.Equals(Instance.Options.TypeName, "Delimited", StringComparison.InvariantCultureIgnoreCase))
                {
                    validationIssues.AddRange(Instance.ValidationIssues);
                }

                // Join rules apply only when a join is required; otherwise a null or incomplete
                // TableJoin raises no issue.
                if (this.IsRequiredTableJoin)
                {
                    // Table1 missing and Table1 present are exclusive, so at most one of these two
                    // issues is added; a null JoinKeys counts as empty.
                    if (this.TableJoin?.CurrentJoin?.Table1 == null)
                    {
                        validationIssues.Add(ValidationIssue.SimpleTableJoinIsRequired());
                    }

                    if (this.TableJoin?.CurrentJoin?.Table1 != null)
                    {
                        if (this.TableJoin.JoinKeys == null || !this.TableJoin.JoinKeys.Any())
                        {
                            validationIssues.Add(ValidationIssue.AtLeastOneJoinKeyIsRequiredForSimpleTableJoin());
                        }
                    }

                    // Table2 is checked on its own: any second table whose DatabaseID differs from
                    // the main database ID is reported, even when Table1 is missing.
                    if (this.TableJoin?.CurrentJoin?.Table2 != null && this.TableJoin.CurrentJoin.Table2.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                    {
                        validationIssues.Add(ValidationIssue.AuxiliaryDatabaseTableIsNotAllowed());
                    }
                }

                // The schema comparison also runs only for delimited files, and only after
                // InitFileSchemaSnapshot has captured a snapshot.
                if (Instance?.Options != null &&
                    String.Equals(Instance.Options.TypeName, "Delimited", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (this._fileSchemaSnapshot != null)
                    {
                        // Fields are matched by position: snapshot field i is compared with
                        // current field i, using this counter as the index.
                        int filefromloopcount = 0;
                        bool isPrimaryKeyAvailableinOriginalFile = false;
                        // Any non-excluded key field in the snapshot switches on the later
                        // String-to-other and size-decrease rules.
                        List<FileField> currentkeyFieldsCount = _fileSchemaSnapshot.Fields.Where(x => x.IsKey && !x.IsExcluded).ToList();
                        if (currentkeyFieldsCount.Count > 0)
                        {
                            isPrimaryKeyAvailableinOriginalFile = true;
                        }

                        foreach (var @field in _fileSchemaSnapshot.Fields)
                        {
                            // Stops when the current schema has fewer fields than the snapshot;
                            // extra fields in the current schema are never checked.
                            if (filefromloopcount >= Instance.Schema.Fields.Count)
                            {
                                break;
                            }
                            // Changing a non-key field from any non-string type to String is
                            // accepted and skips every later rule for that field.
                            if (!Instance.Schema.Fields[filefromloopcount].IsKey
                        && @field.Type != FileField.FieldType.String
                        && Instance.Schema.Fields[filefromloopcount].Type == FileField.FieldType.String)
                            {
                                filefromloopcount += 1;
                                continue;
                            }
                            // Each rule below can add an issue independently, so one field may
                            // produce several; Time may become only Time or DateTime.
                            if (@field.Type == FileField.FieldType.Time && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.Time && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.DateTime)
                            {
                                validationIssues.Add(ValidationIssue.DataTypeOfCannotBeConvertedTo(@field.Type.ToString(), @field.DisplayName, Instance.Schema.Fields[filefromloopcount].Type.ToString()));
                            }
                            if (@field.Type == FileField.FieldType.Date && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.Date && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.DateTime)
                            {
                                validationIssues.Add(ValidationIssue.DataTypeOfCannotBeConvertedTo(@field.Type.ToString(), @field.DisplayName, Instance.Schema.Fields[filefromloopcount].Type.ToString()));
                            }
                            // Integer and Decimal may become each other or String; for example
                            // Integer to Date is reported here.
                            if (@field.Type == FileField.FieldType.Integer && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.Integer && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.String && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.Decimal)
                            {
                                validationIssues.Add(ValidationIssue.DataTypeOfCannotBeConvertedTo(@field.Type.ToString(), @field.DisplayName, Instance.Schema.Fields[filefromloopcount].Type.ToString()));
                            }
                            if (@field.Type == FileField.FieldType.Decimal && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.Decimal && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.String && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.Integer)
                            {
                                validationIssues.Add(ValidationIssue.DataTypeOfCannotBeConvertedTo(@field.Type.ToString(), @field.DisplayName, Instance.Schema.Fields[filefromloopcount].Type.ToString()));
                            }
                            // When a field is a key in both schemas, any change of type is
                            // reported; for example key Integer to key String adds this issue even
                            // though the Integer rule allowed String.
                            if ((@field.Type != Instance.Schema.Fields[filefromloopcount].Type) && Instance.Schema.Fields[filefromloopcount].IsKey && @field.IsKey)
                            {
                                validationIssues.Add(ValidationIssue.FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChanged(@field.DisplayName));
                            }
                            // Applies only when the snapshot had a key field: String may then not
                            // change to another type.
                            if (@field.Type == FileField.FieldType.String && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.String && isPrimaryKeyAvailableinOriginalFile)
                            {
                                validationIssues.Add(ValidationIssue.DataTypeOfCannotBeConvertedTo(@field.Type.ToString(), @field.DisplayName, Instance.Schema.Fields[filefromloopcount].Type.ToString()));
                            }
                            // A smaller MaxLength is checked only when the snapshot had a key
                            // field.
                            if (@field.MaxLength > Instance.Schema.Fields[filefromloopcount].MaxLength && isPrimaryKeyAvailableinOriginalFile)
                            {
                                // && binds before ||, so this reports unless the snapshot field is
                                // Decimal or the current one is Integer with matching types. For
                                // example String 50 to String 20 is reported, Integer 10 to
                                // Integer 8 or Decimal 10 to Decimal 8 is not, and any type change
                                // with a smaller MaxLength is.
                                if (@field.Type != FileField.FieldType.Decimal && Instance.Schema.Fields[filefromloopcount].Type != FileField.FieldType.Integer || @field.Type != Instance.Schema.Fields[filefromloopcount].Type)
                                {
                                    validationIssues.Add(ValidationIssue.FieldDecreasingOfFieldSizeIsNotAllowed(@field.DisplayName));
                                }
                            }
                            // The skip branch above advances the counter too, so the index stays
                            // in step with the snapshot loop.
                            filefromloopcount += 1;
                        }
                    }
                }

                // Attribute columns need a folder that does not come from a content management
                // connector; the root and folder item types are refused.
                if (this.IsCreateAttributeColumns && this.AttributeColumnsFolderLocation != null)
                {
                    if (this.AttributeColumnsFolderLocation is ContentManagementConnectorRoot || this.AttributeColumnsFolderLocation is ContentManagementFolderItem)
                    {
                        validationIssues.Add(ValidationIssue.ExternalContentProviderFoldersCannotBeUsed());
                    }
                }

                // Requesting attribute columns without a resolved folder location is reported; the
                // folder id alone does not satisfy this check.
                if (this.IsCreateAttributeColumns && this.AttributeColumnsFolderLocation == null)
                {
                    validationIssues.Add(ValidationIssue.FolderIsRequired());
                }

                return validationIssues;
            }
        }

        [SerializorProperty("cTJ")]
        public DataProjectTableJoin TableJoin
        {
            get
            {
                return this._tableJoin;
            }
            set
            {
                if (this._tableJoin != value)
                {
                    this._tableJoin = value;

                    this.RaisePropertyChanged("TableJoin");
                }
            }
        }

        [SerializorProperty("iSR")]
        public bool IsRequiredTableJoin
        {
            get
            {
                return this._isRequiredTableJoin;
            }

            set
            {
                if (this._isRequiredTableJoin != value)
                {
                    this._isRequiredTableJoin = value;

                    this.RaisePropertyChanged("IsRequiredTableJoin");
                }
            }
        }

        [SerializorProperty("ica")]
        public bool IsCreateAttributeColumns
        {
            get
            {
                return this._isCreateAttributeColumns;
            }

            set
            {
                if (this._isCreateAttributeColumns != value)
                {
                    this._isCreateAttributeColumns = value;

                    this.RaisePropertyChanged("IsCreateAttributeColumns");
                }
            }
        }

        [SerializorProperty("acF")]
        public String AttribueColumnsFolderId
        {
            get
            {
                return this._attribueColumnsFolderId;
            }

            set
            {
                if (this._attribueColumnsFolderId != value)
                {
                    this._attribueColumnsFolderId = value;

                    this.RaisePropertyChanged("AttribueColumnsFolderId");
                }
            }
        }

        /// <summary>
        /// Resolved folder object used by validation; unlike AttribueColumnsFolderId it has no
        /// SerializorProperty.
        /// </summary>
        public IStorageItem AttributeColumnsFolderLocation
        {
            get
            {
                return this._attributeColumnsFolderLocation;
            }

            set
            {
                if (this._attributeColumnsFolderLocation != value)
                {
                    this._attributeColumnsFolderLocation = value;

                    this.RaisePropertyChanged("AttributeColumnsFolderLocation");
                }
            }
        }

        [SerializorProperty("eD")]
        [FileMetaProperty("Expiry Date", "expiryDate")]
        public DateTime? ExpiryDate
        {
            get
            {
                return this._expiryDate;
            }

            set
            {
                if (this._expiryDate != value)
                {
                    this._expiryDate = value;

                    this.RaisePropertyChanged("ExpiryDate");
                }
            }
        }

        /// <summary>
        /// Read-only, has no SerializorProperty, and is set only by InitFileSchemaSnapshot.
        /// </summary>
        public FileSchema FileSchemaSnapshot
        {
            get { return _fileSchemaSnapshot; }
        }

        /// <summary>
        /// Captures the current schema once; later calls do nothing unless force is true, which
        /// discards the old copy and captures again. If Instance or its Schema is null the snapshot
        /// stays null, even after force. Call it before the schema is edited so ValidationIssues
        /// compares the edits against the original.
        /// </summary>
        public void InitFileSchemaSnapshot(bool force = false)
        {
            if (force)
            {
                _fileSchemaSnapshot = null;
            }
            if (_fileSchemaSnapshot == null)
            {
                if (Instance?.Schema != null)
                {
                    _fileSchemaSnapshot = new FileSchema();
                    foreach (var field in Instance.Schema.Fields)
                    {
                        // New FileField objects are built so later edits to the instance's field
                        // objects do not reach the snapshot.
                        _fileSchemaSnapshot.Fields.Add(new FileField(field.Name)
                        {
                            Type = field.Type,
                            Size = field.Size,
                            Scale = field.Scale,
                            IsKey = field.IsKey,
                            IsNullable = field.IsNullable,
                            DisplayName = field.DisplayName,
                            IsExcluded = field.IsExcluded
                        });
                    }
                }
            }
        }

        #endregion
    }
}
