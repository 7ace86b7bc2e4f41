/*
 * Contract for one dimension of a cell list template: an attribute whose constant values can be
 * loaded as available values, from which a subset and an optional default are selected.
 * Implementations are serialized, validated, persisted and ordered, and carry their own parameter
 * list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow;

public interface ICellCodeDimension : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, IOrderedObject
{
    CellListTemplate ParentTemplate { get; set; }
    List<AttributeConstant> AvailableValues { get; }
    ObservableCollection<AttributeConstant> SelectedValues { get; set; }
    ObservableCollection<AttributeConstant> SelectedValuesIncludingDefault { get; set; }
    void SelectAll();

    IAttribute GetAttribute();

    bool CanAddCustomSelectedValues { get; }
    ColumnDataType DataType { get; }
    bool AreAvailableValuesPopulated { get; }
    /// <summary>
    /// Loads AvailableValues; AreAvailableValuesPopulated reports whether they are present yet.
    /// </summary>
    void SetAvailableValues();
    AttributeConstant DefaultSelectedValue { get; set; }

    /// <summary>
    /// This returns the list of parameters created for this asset
    /// </summary>
    ParameterList<IParameter> Parameters { get; }
}
