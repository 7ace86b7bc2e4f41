/*
 * Contract for a serializable, cloneable widget: a title, size settings, display-mode flags and an
 * optional attached object, with ApplyConfiguration taking settings from another widget.
 */
using System;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Personalization
{
    public interface IWidget : ISerializor, ICloneable
    {
        string Title { get; set; }
        WidgetSize WidgetSize { get; set; }
        WidgetSize? WidgetSizeOverride { get; set; }
        /// <summary>
        /// Read-only, unlike WidgetSize and the nullable WidgetSizeOverride, so an implementation
        /// works it out instead of storing it.
        /// </summary>
        WidgetSize DerivedWidgetSize { get; }
        bool IsInPreviewMode { get; set; }
        bool IsEditModeSupported { get; set; }
        bool IsInEditMode { get; set; }
        bool IsReadOnly { get; set; }
        bool IsPendingRefresh { get; set; }
        ItemDropPosition DragOverPosition { get; set; }
        bool IsTitleVisible { get; set; }
        void ApplyConfiguration(IWidget widget);
        bool IsPersistedInFileSystem { get; set; }
        bool IsServerCompatible { get; }
        /// <summary>
        /// A flag kept apart from AttachedObject, so whether the attachment is used can be switched
        /// without clearing it.
        /// </summary>
        bool IsUsingAttachedObject { get; set; }
        bool IsNameHeaderVisible { get; set; }
        bool AreFileOptionsVisible { get; set; }
        ISerializor AttachedObject { get; set; }
    }

    public enum WidgetSize
    {
        Normal,
        Wide,
        FitToWidth,
        Small,
        Minimal,
    }

    /// <summary>
    /// Positions relative to a target for drag and drop, stored in a widget's DragOverPosition.
    /// </summary>
    public enum ItemDropPosition
    {
        None,
        Before,
        After,
        Inside,
    }


}
