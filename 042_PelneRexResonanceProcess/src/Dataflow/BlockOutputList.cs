using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;

namespace PelneRex.Resonance.Process.Dataflow;

/// <summary>
/// The outputs of an audience block (or the children of an output, or a block's exclusions).
/// Outputs are found by sample name or by output ID. While SuppressChangeEvents is set, no change
/// is announced; lifting it announces one reset when anything changed in between.
/// </summary>
public class BlockOutputList : ObservableCollection<IBlockOutput>
{
    private bool _suppressChangeEvents;
    private bool _changedWhileSuppressed;

    /// <summary>
    /// Creates an empty list owned by the given block (null for a list outside any block).
    /// </summary>
    public BlockOutputList(IAudienceBlock block)
    {
        ProcessBlock = block;
    }

    /// <summary>
    /// Block that owns this list.
    /// </summary>
    public IAudienceBlock ProcessBlock { get; }

    /// <summary>
    /// While true, adds, removes and moves raise no CollectionChanged or PropertyChanged events.
    /// </summary>
    public bool SuppressChangeEvents
    {
        get
        {
            return _suppressChangeEvents;
        }
        set
        {
            if (_suppressChangeEvents == value) return;

            _suppressChangeEvents = value;

            if (!_suppressChangeEvents && _changedWhileSuppressed)
            {
                _changedWhileSuppressed = false;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
                OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }

    /// <summary>
    /// The output with the given sample name, or null.
    /// </summary>
    public IBlockOutput GetCampaignSampleDefinition(string sampleName)
    {
        return this.FirstOrDefault(o => o != null && o.SampleName == sampleName);
    }

    /// <summary>
    /// The output with the given output ID, or null.
    /// </summary>
    public IBlockOutput GetCampaignSampleDefinition(Guid outputID)
    {
        return this.FirstOrDefault(o => o != null && o.OutputID == outputID);
    }

    /// <summary>
    /// Removes the output with the given sample name. Returns whether one was removed.
    /// </summary>
    public bool Remove(string sampleName)
    {
        var output = GetCampaignSampleDefinition(sampleName);
        return output != null && Remove(output);
    }

    /// <summary>
    /// Removes the output itself or, failing that, the output with its ID. Returns whether one was
    /// removed.
    /// </summary>
    public bool RemoveOutput(IBlockOutput output)
    {
        if (output == null) return false;

        if (Remove(output))
        {
            return true;
        }

        var sameID = GetCampaignSampleDefinition(output.OutputID);
        return sameID != null && Remove(sameID);
    }

    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        if (_suppressChangeEvents)
        {
            _changedWhileSuppressed = true;
            return;
        }

        base.OnCollectionChanged(e);
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        if (_suppressChangeEvents)
        {
            return;
        }

        base.OnPropertyChanged(e);
    }
}
