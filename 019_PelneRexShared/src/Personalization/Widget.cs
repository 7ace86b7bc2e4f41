/*
 * Holds the settings shared by all dashboard widgets and reports every change through
 * RaisePropertyChanged. Every setter goes through Set, which writes and notifies only when the
 * value differs. Properties that feed a derived one also raise that one: UseDefaultTitle raises
 * Title, and WidgetSize and WidgetSizeOverride raise DerivedWidgetSize. Properties marked
 * SerializorProperty are written under their short keys, while the rest exist only at run time. A
 * subclass supplies its default title through GetCurrentDefaultTitle and calls UpdateDefaultTitle
 * when that text changes.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Personalization
{
    /// <summary>
    /// Base of the dashboard widgets: the title (the widget's default title while UseDefaultTitle
    /// is set), the size and the display switches, stored with the dashboard. The view states (edit,
    /// preview, read-only, refresh, drag position) are not stored.
    /// </summary>
    public class Widget : SerializorBase, IWidget
    {
        private string _Title;
        private bool _UseDefaultTitle;
        private WidgetSize _WidgetSize;
        private WidgetSize? _WidgetSizeOverride;
        private bool _IsTitleVisible;
        private bool _IsNameHeaderVisible;
        private bool _AreFileOptionsVisible;
        private bool _IsEditModeSupported;
        private bool _IsPersistedInFileSystem;
        private bool _IsUsingAttachedObject;
        private ISerializor _AttachedObject;
        private bool _IsInPreviewMode;
        private bool _IsInEditMode;
        private bool _IsReadOnly;
        private bool _IsPendingRefresh;
        private ItemDropPosition _DragOverPosition;

        [SerializorProperty("t")]
        public string Title
        {
            // Without an override of GetCurrentDefaultTitle, both branches return _Title, so
            // UseDefaultTitle only changes the shown text in a widget type that overrides it.
            get { return _UseDefaultTitle ? GetCurrentDefaultTitle() : _Title; }
            // The setter always stores into _Title, even while the default title is shown, so the
            // typed title comes back when UseDefaultTitle is cleared.
            set { Set(ref _Title, value, nameof(Title)); }
        }

        [SerializorProperty("uDT")]
        public bool UseDefaultTitle
        {
            get { return _UseDefaultTitle; }
            set
            {
                // Flipping the switch changes what the Title getter returns without touching
                // _Title, so Title is raised as well, but only on a real change.
                if (Set(ref _UseDefaultTitle, value, nameof(UseDefaultTitle)))
                {
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }

        [SerializorProperty("wS")]
        public virtual WidgetSize WidgetSize
        {
            get { return _WidgetSize; }
            set
            {
                if (Set(ref _WidgetSize, value, nameof(WidgetSize)))
                {
                    RaisePropertyChanged(nameof(DerivedWidgetSize));
                }
            }
        }

        [SerializorProperty("wSO")]
        public WidgetSize? WidgetSizeOverride
        {
            get { return _WidgetSizeOverride; }
            set
            {
                if (Set(ref _WidgetSizeOverride, value, nameof(WidgetSizeOverride)))
                {
                    RaisePropertyChanged(nameof(DerivedWidgetSize));
                }
            }
        }

        /// <summary>
        /// The override wins whenever it has a value: WidgetSize A with override null gives A, and
        /// override B gives B. Clearing the override falls back to WidgetSize, which is why both
        /// setters raise this property.
        /// </summary>
        public WidgetSize DerivedWidgetSize => WidgetSizeOverride ?? WidgetSize;

        [SerializorProperty("iTV")]
        public bool IsTitleVisible
        {
            get { return _IsTitleVisible; }
            set { Set(ref _IsTitleVisible, value, nameof(IsTitleVisible)); }
        }

        [SerializorProperty("iNHV")]
        public bool IsNameHeaderVisible
        {
            get { return _IsNameHeaderVisible; }
            set { Set(ref _IsNameHeaderVisible, value, nameof(IsNameHeaderVisible)); }
        }

        [SerializorProperty("aFOV")]
        public bool AreFileOptionsVisible
        {
            get { return _AreFileOptionsVisible; }
            set { Set(ref _AreFileOptionsVisible, value, nameof(AreFileOptionsVisible)); }
        }

        [SerializorProperty("iEMS")]
        public bool IsEditModeSupported
        {
            get { return _IsEditModeSupported; }
            set { Set(ref _IsEditModeSupported, value, nameof(IsEditModeSupported)); }
        }

        [SerializorProperty("iPFS")]
        public bool IsPersistedInFileSystem
        {
            get { return _IsPersistedInFileSystem; }
            set { Set(ref _IsPersistedInFileSystem, value, nameof(IsPersistedInFileSystem)); }
        }

        [SerializorProperty("iUAO")]
        public bool IsUsingAttachedObject
        {
            get { return _IsUsingAttachedObject; }
            set { Set(ref _IsUsingAttachedObject, value, nameof(IsUsingAttachedObject)); }
        }

        [SerializorProperty("aO")]
        public ISerializor AttachedObject
        {
            get { return _AttachedObject; }
            set { Set(ref _AttachedObject, value, nameof(AttachedObject)); }
        }

        public bool IsInPreviewMode
        {
            get { return _IsInPreviewMode; }
            set { Set(ref _IsInPreviewMode, value, nameof(IsInPreviewMode)); }
        }

        public bool IsInEditMode
        {
            get { return _IsInEditMode; }
            set { Set(ref _IsInEditMode, value, nameof(IsInEditMode)); }
        }

        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set { Set(ref _IsReadOnly, value, nameof(IsReadOnly)); }
        }

        public bool IsPendingRefresh
        {
            get { return _IsPendingRefresh; }
            set { Set(ref _IsPendingRefresh, value, nameof(IsPendingRefresh)); }
        }

        public ItemDropPosition DragOverPosition
        {
            get { return _DragOverPosition; }
            set { Set(ref _DragOverPosition, value, nameof(DragOverPosition)); }
        }

        /// <summary>
        /// Widgets that need the client's controls say false; only server-compatible widgets let a
        /// container run on the server.
        /// </summary>
        public virtual bool IsServerCompatible => false;

        /// <summary>
        /// Whether the widget validates its settings; a widget that does overrides this.
        /// </summary>
        public virtual bool SupportsValidation => false;

        /// <summary>
        /// The fixed default title that a widget type sets in its constructor (its GetCurrentDefaultTitle gives the same text).
        /// </summary>
        protected string DefaultTitle { get; set; }

        /// <summary>
        /// The title shown while UseDefaultTitle is set.
        /// </summary>
        protected virtual string GetCurrentDefaultTitle()
        {
            return _Title;
        }

        /// <summary>
        /// Tells listeners that the default title may have changed.
        /// </summary>
        protected void UpdateDefaultTitle()
        {
            RaisePropertyChanged(nameof(Title));
        }

        /// <summary>
        /// Copies the common settings of the given widget.
        /// </summary>
        public virtual void ApplyConfiguration(IWidget widget)
        {
            // A null widget leaves every setting as it is.
            if (widget == null)
            {
                return;
            }

            // Title is read through the other widget's getter, so when that widget shows its
            // default title, that text becomes this widget's stored title.
            Title = widget.Title;
            WidgetSize = widget.WidgetSize;
            WidgetSizeOverride = widget.WidgetSizeOverride;
            IsTitleVisible = widget.IsTitleVisible;
            IsNameHeaderVisible = widget.IsNameHeaderVisible;
            AreFileOptionsVisible = widget.AreFileOptionsVisible;
            // Only a Widget exposes UseDefaultTitle here, so any other IWidget leaves this
            // widget's switch unchanged; it is copied after Title, so the title is already stored
            // when the switch changes.
            if (widget is Widget other)
            {
                UseDefaultTitle = other.UseDefaultTitle;
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same AttachedObject instance, carries
        /// the current view states along, and raises no change notifications because no setter
        /// runs.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Uses the default equality of T, so two nulls count as equal; the return value lets
        /// callers raise dependent properties only when something really changed.
        /// </summary>
        private bool Set<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }
}
