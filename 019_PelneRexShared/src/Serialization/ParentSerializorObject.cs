using System;

namespace PelneRex.Shared.Serialization;

/// <summary>
/// Marks a property that holds the object's parent. SerializorBase passes validation and edit
/// state changes on to the parent held in such a property, each when its flag is set.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ParentSerializorObject : Attribute
{
    /// <summary>
    /// Whether a change of this object's validation state is passed on to the parent.
    /// </summary>
    public bool NotifyValidationStateChange { get; set; } = true;

    /// <summary>
    /// Whether an edit of this object is passed on to the parent.
    /// </summary>
    public bool NotifyEditStateChange { get; set; } = true;
}
