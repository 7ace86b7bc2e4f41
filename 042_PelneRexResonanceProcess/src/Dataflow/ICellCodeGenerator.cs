/*
 * Contract for producing cell codes from a cell list template's dimension values. Codes are built
 * at design time from a dataflow template or during execution from a dataflow instance, each given
 * a row number; OnDimensionChange receives dimension collection changes.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow;

public interface ICellCodeGenerator : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation
{
    CellListTemplate CellListTemplate { get; set; }
    string GetCellCodeInDesign(DataflowTemplate dataflowTemplate, List<CellCodeDimensionValue> dimensionValues, int rowNumber);
    string GetCellCodeInExecution(ProcessInstance.DataflowInstance dataflowInstance, List<CellCodeDimensionValue> dimensionValues, int rowNumber);
    void OnDimensionChange(NotifyCollectionChangedAction action, ICellCodeDimension dimension);
}
