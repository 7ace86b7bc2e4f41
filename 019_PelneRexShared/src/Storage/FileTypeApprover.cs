/*
 * Holds the approval settings for one file type: the type string, an enabled flag, an email
 * content staging flag and the approver that handles requests. Each setter returns early when the
 * value is unchanged and otherwise raises change notifications. Assigning an approver moves edit
 * and validation status monitoring from the old approver to the new one. Validation issues are
 * reported only while the item is enabled.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// Represents an approver for a specific file type (as defined by FileStorageItem.GetTypeData(), or <code>File.filename</code>).
    /// </summary>
    public class FileTypeApprover : SerializationCollectionItem
    {
        private string fileType;
        private bool _IsEnabled;
        private bool _EnforceEmailContentStaging;
        private IFileApprover _Approver;

        public FileTypeApprover()
            : base()
        {
            // Staging enforcement starts off; the type, enabled flag and approver keep their
            // defaults of null, false and null.
            this._EnforceEmailContentStaging = false;
        }

        /// <summary>
        /// Gets the type of the parent collection.
        /// </summary>
        /// <returns></returns>
        public override Type GetParentCollectionType()
        {
            return null;
        }

        [SerializorProperty("fT")]
        public string FileType
        {
            get
            {
                return this.fileType;
            }
            set
            {
                // Returning on an equal value means repeated assignments raise no change
                // notifications.
                if (this.fileType == value)
                    return;
                this.fileType = value;
                RaisePropertyChanged("FileType");
                // The checkbox flag is computed from FileType, so it has to be announced again
                // whenever FileType changes, or bound views keep the old value.
                RaisePropertyChanged(this, "IsEnforceEmailContentStagingCheckboxEnabled");
            }
        }

        [SerializorProperty("iE")]
        public bool IsEnabled
        {
            get
            {
                return this._IsEnabled;
            }
            set
            {
                if (this._IsEnabled == value)
                    return;
                this._IsEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        public bool IsEnforceEmailContentStagingCheckboxEnabled
        {
            get
            {
                // Only the exact, case-sensitive text "Offer" gives true; for example "offer" or
                // "Interaction" give false. The stored staging flag is left as it is when this
                // turns false.
                return this.FileType == "Offer";
            }
        }

        [SerializorProperty("eECS")]
        public bool IsEnforceEmailContentStagingEnabled
        {
            get
            {
                return this._EnforceEmailContentStaging;
            }
            set
            {
                if (this._EnforceEmailContentStaging == value)
                    return;
                this._EnforceEmailContentStaging = value;
                RaisePropertyChanged("IsEnforceEmailContentStagingEnabled");
            }
        }

        [SerializorProperty("apr", PropogateSaveStatus = true)]
        public IFileApprover Approver
        {
            get
            {
                return this._Approver;
            }
            set
            {
                if (this._Approver == value)
                    return;
                // The old approver's events are detached first, so a replaced approver no longer
                // changes this item's edit or validation status.
                if (this._Approver != null)
                {
                    UnmonitorChildObjectEditStatusEvents(this._Approver);
                    UnmonitorChildObjectValidationStatusEvents(this._Approver);
                }
                this._Approver = value;
                if (this._Approver != null)
                {
                    MonitorChildObjectEditStatusEvents(this._Approver);
                    MonitorChildObjectValidationStatusEvents(this._Approver);
                }
                RaisePropertyChanged("Approver");
            }
        }

        #region INamedSerializationCollectionItem Members

        public override string Name
        {
            get
            {
                // The getter reads fileType and not the value the setter passes to base.Name, so
                // an assigned Name reads back as the file type.
                return this.fileType;
            }
            set
            {
                base.Name = value;
            }
        }

        public override bool IsNameRequired
        {
            get
            {
                return false;
            }
        }

        #endregion

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // A disabled item returns an empty list and skips the base issues too, so a
                // missing approver only counts once approval is enabled.
                if (this._IsEnabled)
                {
                    List<string> issues = base.ValidationIssues;

                    if (this._Approver == null)
                    {
                        // An enabled item with no approver gets one issue added to the base
                        // issues; otherwise the approver's own issues are appended to that list.
                        issues.Add(ValidationIssue.NoFileApproverHasBeenAssigned());
                    }
                    else
                    {
                        issues.AddRange(this._Approver.ValidationIssues);
                    }

                    return issues;
                }
                else
                {
                    return new List<string>();
                }
            }
        }
    }
}
