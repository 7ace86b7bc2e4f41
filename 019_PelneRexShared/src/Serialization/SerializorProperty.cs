namespace PelneRex.Shared.Serialization;

using PelneRex.Shared.Configuration;
using System;
using System.Collections.Generic;

/// <summary>
/// Marks an property and determines any options for how this property is to be serialized.
/// <br/>Tag: Name of the element in serialized form.
/// <br/>PreserveCollection: Indicates whether a current collection is to be used.
/// <br/>PerformUTCDataConversion: Indicates whether data is serialized as localtime or UTC time.
/// <br/>IsDynamic: Indicates the object is to be located, not serialized. This allows large objects to be handled without hurting performance.
/// <br/>IsPrimaryReference: Indicates this value should be serialized, it is a primary object.
/// <br/>IsSeperateLoadDependancy: Indicates a dependant object is to have its dependencies resolved after loading of the primary object.
/// <br/>IsLooseDependency: Relates to IsSeperateLoadDependancy, and indicates the traveling object is a loose serialization.
/// <br/>IsIDResetEnabled: Indicates a new ID should be generated for this object.
/// <br/>IsUpdatableFromSession: Only update this object with the reference from session cloud (semi-serialized object with its own ID)
/// <br/>IsGetDynamicReferencesDisabled: Should dynamic depandant objects be not identified.
/// <br/>IsLoadDynamicDependenciesDisabled: Should dependancies for the dynamic dependant objects be identified (as long as IsDynamic == true)
/// <br/>NeverRefDynamicDependencies: Should dynamic dependancies be used? (Last chance)
/// <br/>IsLoadOnDemandDependency: Whether the object is a load on demand dependency.
/// <br/>ResetIDEnabled: This really a double-up with IsUpdatableFromSession and should be used instead.
/// <br/>AssumeAlwaysDynamic: Should dependancies always be treated as dynamic.
/// <br/>Order: The order in which this property is to be serialized in terms of parent/child relationship..
/// <br/>SerializationParameters: Intended for parameters as used by certain components.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class SerializorProperty : Attribute {
    /// <summary>
    /// Starts with empty serialization parameters, as the serializer hands them on to the property's value.
    /// </summary>
    public SerializorProperty() {
        SerializationParameters = new Dictionary<String, Object?>();
    }

    /// <summary>
    /// A property named by its tag is a primary reference (unless it sets IsPrimaryReference = false): its value is
    /// walked for shared objects and dynamic dependencies, and updated from the session.
    /// </summary>
    /// <param name="tag">The name of the element in serialized form.</param>
    public SerializorProperty(string tag) : this() {
        Tag = tag;
        IsPrimaryReference = true;
    }

    /// <summary>
    /// The name of the element in Serialized form.
    /// </summary>
    public string? Tag { get; set; }
    /// <summary>
    /// The name of the element in serialized form, under the names the LuxSci and Marigold channels give it (Tag).
    /// </summary>
    public string? TagName { get => Tag; set => Tag = value; }
    /// <inheritdoc cref="TagName"/>
    public string? PropertyName { get => Tag; set => Tag = value; }
    /// <summary>
    /// Indicates whether a current collection is to be used.
    /// </summary>
    public bool PreserveCollection { get; set; } = false;
    /// <summary>
    /// Indicates whether data is serialized as localtime or UTC time.
    /// </summary>
    public bool PerformUTCDataConversion { get; set; } = false;
    /// <summary>
    /// Indicates the object is to be located, not serialized. This allows large
    /// objects to be handled without hurting performance.
    /// </summary>
    public bool IsDynamic { get; set; } = false;
    /// <summary>
    /// Indicates this value should be serialized, it is a primary object.
    /// </summary>
    public bool IsPrimaryReference { get; set; } = false;
    /// <summary>
    /// Indicates a depandant object is to have its dependancies resolved after loading of the primary object.
    /// </summary>
    public bool IsSeperateLoadDependancy { get; set; } = false;
    /// <summary>
    /// Relates to IsSeperateLoadDependancy, and indicates the traveling object is a loose serialization.
    /// </summary>
    public bool IsLooseDependency { get; set; } = false;
    /// <summary>
    /// Indicates a new ID should be generated for this object.
    /// </summary>
    public bool IsIDResetEnabled { get; set; } = false;
    /// <summary>
    /// Only update this object with the reference from session cloud (semi-serialized object with its own ID)
    /// </summary>
    public bool IsUpdatableFromSession { get; set; } = false;
    /// <summary>
    /// Should dynamic depandant objects be not identified.
    /// </summary>
    public bool IsGetDynamicReferencesDisabled { get; set; } = false;
    /// <summary>
    /// Should dependancies for the dynamic dependant objects be identified (as long as IsDynamic == true)
    /// </summary>
    public bool IsLoadDynamicDependenciesDisabled { get; set; } = false;
    /// <summary>
    /// Should dynamic dependancies be used? (Last chance)
    /// </summary>
    public bool NeverRefDynamicDependencies { get; set; } = false;
    /// <summary>
    /// Whether the object is a load on demand dependency.
    /// </summary>
    public bool IsLoadOnDemandDependency { get; set; } = false;
    /// <summary>
    /// This really a double-up with IsUpdatableFromSession and should be used instead.
    /// </summary>
    public bool ResetIDEnabled { get; set; } = true;
    /// <summary>
    /// Should dependancies always be treated as dynamic.
    /// </summary>
    public bool AssumeAlwaysDynamic { get; set; } = false;
    /// <summary>
    /// The order in which this property is to be serialized in terms of parent/child relationship.
    /// </summary>
    public int Order { get; set; }
    /// <summary>
    /// Intended for parameters as used by certain components.
    /// </summary>
    public Dictionary<String,Object?>? SerializationParameters { get; set; }

    /// <summary>
    /// SerializationParameters in attribute form: "key,value" pairs separated by ';'.
    /// </summary>
    public string? StringParameters {
        get => SerializationParameters == null ? null : string.Join(";", SerializationParameters.Select(p => $"{p.Key},{p.Value}"));
        set {
            SerializationParameters = new Dictionary<String, Object?>();
            foreach (string pair in (value ?? string.Empty).Split(';', StringSplitOptions.RemoveEmptyEntries)) {
                string[] parts = pair.Split(',', 2);
                SerializationParameters[parts[0]] = parts.Length > 1 ? parts[1] : null;
            }
        }
    }

    /// <summary>
    /// Indicates whether the value should have its unprintable characters removed.
    /// </summary>
    public bool RemoveNonPrintables { get; set; } = false;

    /// <summary>
    /// Whether the referenced object is kept when the owning object is updated.
    /// </summary>
    public bool MaintainReferenceOnUpdate { get; set; } = false;

    /// <summary>
    /// Whether the object, if itself being a ISerializor, should be treated as Partial when loading on-demand.
    /// </summary>
    public bool IsPartialLoadDependency { get; set; } = false;

    /// <summary>
    /// If a partial deserialization will load this object, try to complete it as a full one, but don't fail if can't be loaded completed.
    /// </summary>
    public bool IsIgnoreIfPartial { get; set; } = false;

    /// <summary>
    /// Indicates whether this is an encrypted setting.
    /// </summary>
    public bool IsEncryptionRequired { get; set; } = false;

    /// <summary>
    /// Indicates whether a save of the owning object is passed on to this property's value.
    /// </summary>
    public bool PropogateSaveStatus { get; set; } = false;
}
