using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels;

/// <summary>
/// One row of a cell summary grid: a block output with an editor view model for each metadata
/// column. Edits go to the output's metadata overrides; while the overrides' events are registered,
/// a change to them refreshes the row's editors.
/// </summary>
public class BlockOutputViewModel : INotifyPropertyChanged
{
    private bool _overridesEventsRegistered;

    public BlockOutputViewModel(IBlockOutput blockOutput, IEnumerable<IMetadataListItem> columns)
    {
        BlockOutput = blockOutput;
        MetadataViewModels = columns
            .Select(column => new BlockMetadataViewModel(
                column,
                blockOutput.ParentMetaData?.GetMetadataListItem(column),
                blockOutput.MetadataOverides))
            .ToList();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public IBlockOutput BlockOutput { get; }

    public string SampleName => BlockOutput.SampleName;

    /// <summary>
    /// One editor a metadata column, in the grid's column order.
    /// </summary>
    public List<BlockMetadataViewModel> MetadataViewModels { get; }

    public void RegisterOverridesEvents()
    {
        if (!_overridesEventsRegistered && BlockOutput.MetadataOverides != null)
        {
            BlockOutput.MetadataOverides.CollectionChanged += Overrides_CollectionChanged;
            BlockOutput.MetadataOverides.OnValueChange += Overrides_ValueChange;
            _overridesEventsRegistered = true;
        }
    }

    public void UnregisterOverridesEvents()
    {
        if (_overridesEventsRegistered && BlockOutput.MetadataOverides != null)
        {
            BlockOutput.MetadataOverides.CollectionChanged -= Overrides_CollectionChanged;
            BlockOutput.MetadataOverides.OnValueChange -= Overrides_ValueChange;
        }
        _overridesEventsRegistered = false;
    }

    private void Overrides_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        RefreshEditors();
    }

    private void Overrides_ValueChange(object? sender, EventArgs e)
    {
        RefreshEditors();
    }

    private void RefreshEditors()
    {
        foreach (var editor in MetadataViewModels)
        {
            editor.RaisePropertyChanged(nameof(BlockMetadataViewModel.Value));
            editor.RaisePropertyChanged(nameof(BlockMetadataViewModel.SelectedListItem));
            editor.RaisePropertyChanged(nameof(BlockMetadataViewModel.ManualValueText));
        }
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MetadataViewModels)));
    }

    public override string ToString()
    {
        return SampleName;
    }
}
