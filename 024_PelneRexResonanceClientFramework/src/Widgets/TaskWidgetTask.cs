/*
 * Models one task button inside TaskWidget: its target (a control, an option, or a storage item
 * given by type, subtype and ID), its icon and its titles. Title and Description each keep a
 * custom and a default value, and UseDefaultTitle picks which one the getter returns. Setters
 * raise notices for every property whose visible value depends on them. Title and Description
 * edits also tell the parent widget, so its edit status and name check stay current.
 * TaskControlName maps one legacy name, and DefaultTitle trims a leading "Open " before certain
 * suffixes.
 */
using PelneRex.Client.Validation;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class TaskWidgetTask : SerializorBase, IOrderedObject, ICloneable
    {
        /// <summary>
        /// Not serialized; TaskWidget sets it when the task joins its collection.
        /// </summary>
        private TaskWidget _parentWidget;
        private string _imageSource;
        private string _iconURLOverride;
        private string _taskControlName;
        private string _taskOptionName;
        private bool _isStorageItemOnly;
        private string _taskStorageItemTypeName;
        private string _taskStorageItemSubTypeName;
        private Guid? _taskStorageItemID;
        private string _title;
        private string _defaultTitle;
        private string _defaultDescription;
        private bool _useDefaultTitle;
        private int _order;

        public TaskWidgetTask()
        {
            // With the default title on and set to empty, a new task's Title reads as empty, so
            // the parent's name check flags it until a default or custom title is given.
            this.UseDefaultTitle = true;
            this.DefaultTitle = string.Empty;
            this.IconURLOverride = string.Empty;
        }

        public TaskWidget ParentWidget
        {
            get
            {
                return _parentWidget;
            }
            set
            {
                if (_parentWidget == value)
                {
                    return;
                }

                _parentWidget = value;
                RaisePropertyChanged(nameof(ParentWidget));
            }
        }

        [SerializorProperty("imS")]
        public string ImageSource
        {
            get
            {
                return _imageSource;
            }
            set
            {
                if (_imageSource == value)
                {
                    return;
                }

                _imageSource = value;
                RaisePropertyChanged(nameof(ImageSource));
            }
        }

        [SerializorProperty("iUO")]
        public string IconURLOverride
        {
            get
            {
                return _iconURLOverride;
            }
            set
            {
                if (_iconURLOverride == value)
                {
                    return;
                }

                _iconURLOverride = value;
                RaisePropertyChanged(nameof(IconURLOverride));
            }
        }

        [SerializorProperty("tCN")]
        public string TaskControlName
        {
            get
            {
                return _taskControlName;
            }
            set
            {
                if (_taskControlName == value)
                {
                    return;
                }

                _taskControlName = value;
                // The check uses the incoming value, so setting the legacy name again passes the
                // equality guard, because the stored value differs from it, and raises a change
                // each time.
                if (_taskControlName == "Digital Asset")
                {
                    // Migrated from old "Digital Asset" interface page to "Asset".
                    _taskControlName = "Asset";
                }
                RaisePropertyChanged(nameof(TaskControlName));
            }
        }

        [SerializorProperty("tON")]
        public string TaskOptionName
        {
            get
            {
                return _taskOptionName;
            }
            set
            {
                if (_taskOptionName == value)
                {
                    return;
                }

                _taskOptionName = value;
                RaisePropertyChanged(nameof(TaskOptionName));
            }
        }

        [SerializorProperty("iSIO")]
        public bool IsStorageItemOnly
        {
            get
            {
                return _isStorageItemOnly;
            }
            set
            {
                if (_isStorageItemOnly == value)
                {
                    return;
                }

                _isStorageItemOnly = value;
                RaisePropertyChanged(nameof(IsStorageItemOnly));
            }
        }

        [SerializorProperty("tSITN")]
        public string TaskStorageItemTypeName
        {
            get
            {
                return _taskStorageItemTypeName;
            }
            set
            {
                if (_taskStorageItemTypeName == value)
                {
                    return;
                }

                _taskStorageItemTypeName = value;
                RaisePropertyChanged(nameof(TaskStorageItemTypeName));
            }
        }

        [SerializorProperty("tSISTN")]
        public string TaskStorageItemSubTypeName
        {
            get
            {
                return _taskStorageItemSubTypeName;
            }
            set
            {
                if (_taskStorageItemSubTypeName == value)
                {
                    return;
                }

                _taskStorageItemSubTypeName = value;
                RaisePropertyChanged(nameof(TaskStorageItemSubTypeName));
            }
        }

        [SerializorProperty("tSID")]
        public Guid? TaskStorageItemID
        {
            get
            {
                return _taskStorageItemID;
            }
            set
            {
                if (_taskStorageItemID == value)
                {
                    return;
                }

                _taskStorageItemID = value;
                RaisePropertyChanged(nameof(TaskStorageItemID));
            }
        }

        [SerializorProperty("tl")]
        public string Title
        {
            get
            {
                // Returns the default title while UseDefaultTitle is on, so a custom title set
                // meanwhile stays stored but hidden.
                if (UseDefaultTitle)
                {
                    return _defaultTitle;
                }

                return _title;
            }
            set
            {
                // The guard compares with the stored custom title, not with the value the getter
                // returns.
                if (_title == value)
                {
                    return;
                }

                _title = value;

                // The parent is told before this task raises its own notice, so its edit status
                // and empty-title check are refreshed.
                if (ParentWidget != null)
                {
                    ParentWidget.PropogateEditStatus();
                    ParentWidget.ValidationStateChanged();
                }

                RaisePropertyChanged(nameof(Title));
            }
        }

        [SerializorProperty("desc")]
        public string Description
        {
            get
            {
                // As with Title, UseDefaultTitle decides whether the default or the custom
                // description is returned.
                if (UseDefaultTitle)
                {
                    return _defaultDescription;
                }

                return _Description;
            }
            set
            {
                if (_Description == value)
                {
                    return;
                }

                if (ParentWidget != null)
                {
                    ParentWidget.PropogateEditStatus();
                    ParentWidget.ValidationStateChanged();
                }

                _Description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        [SerializorProperty("dfT")]
        public string DefaultTitle
        {
            get
            {
                return _defaultTitle;
            }
            set
            {
                if (_defaultTitle == value)
                {
                    return;
                }

                _defaultTitle = value;

                // Example: "Open Data Designer" becomes "Data Designer" by cutting the five
                // characters of "Open ", while "Open Settings" stays unchanged because it ends
                // with none of the listed suffixes.
                if (!string.IsNullOrEmpty(_defaultTitle) && _defaultTitle.StartsWith("Open "))
                {
                    if (_defaultTitle.EndsWith(" Designer") ||
                        _defaultTitle.EndsWith(" Interface") ||
                        _defaultTitle.EndsWith(" Workbench") ||
                        _defaultTitle.EndsWith(" Data Connectors"))
                    {
                        _defaultTitle = _defaultTitle.Substring(5);
                    }
                }

                // Title is announced too, because its getter returns this value while
                // UseDefaultTitle is on.
                RaisePropertyChanged(nameof(DefaultTitle));
                RaisePropertyChanged(nameof(Title));
            }
        }

        [SerializorProperty("dfD")]
        public string DefaultDescription
        {
            get
            {
                return _defaultDescription;
            }
            set
            {
                if (_defaultDescription == value)
                {
                    return;
                }

                _defaultDescription = value;
                // Description is announced as well, since its getter can return this value.
                RaisePropertyChanged(nameof(DefaultDescription));
                RaisePropertyChanged(nameof(Description));
            }
        }

        [SerializorProperty("uDT")]
        public bool UseDefaultTitle
        {
            get
            {
                return _useDefaultTitle;
            }
            set
            {
                if (_useDefaultTitle == value)
                {
                    return;
                }

                // Switching modes changes what both Title and Description return, so both are
                // announced.
                _useDefaultTitle = value;
                RaisePropertyChanged(nameof(UseDefaultTitle));
                RaisePropertyChanged(nameof(Title));
                RaisePropertyChanged(nameof(Description));
            }
        }

        [SerializorProperty("oR")]
        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order == value)
                {
                    return;
                }

                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }

        /// <summary>
        /// Always reports false and ignores assignments, so the task never claims a fixed position.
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

        public object Clone()
        {
            // Shallow copy: every field, ParentWidget included, is copied as it stands.
            // TaskWidget.Clone places the copy in a new collection.
            return this.MemberwiseClone();
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Adds no checks of its own; the parent widget performs the empty-title check.
                return base.ValidationIssues;
            }
        }
    }
}
