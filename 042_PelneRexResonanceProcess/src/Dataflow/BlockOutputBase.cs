using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow;

/// <summary>
/// One output of an audience block: its sample name, its metadata overrides and its place in the
/// output tree (Parent and Children, linked by AudienceBlockBase.BuildOutputHierarchy). An
/// output's metadata is its parent's metadata (the audience's at the top of the tree) with its own
/// overrides applied.
/// </summary>
public abstract class BlockOutputBase : PersistanceObjectBase, IBlockOutput
{
    private string _SampleName;
    private MetaItems _MetadataOverides;
    private BlockOutputList _Children;
    private ObservableCollection<SeedGroup> _SeedGroups;
    private int _Order;
    private bool _IsFixedOrder;

    /// <summary>
    /// Creates an output named sampName of the given block (null for a tree's top node) with a new
    /// output ID and no overrides.
    /// </summary>
    protected BlockOutputBase(string sampName, IAudienceBlock block)
    {
        _SampleName = sampName;
        ProcessBlock = block;
        OutputID = Guid.NewGuid();
        MetadataOverides = new MetaItems();
        Children = new BlockOutputList(block);
        _SeedGroups = new ObservableCollection<SeedGroup>();
    }

    public event EventHandler OnValidationStateChange;

    public string SampleName
    {
        get
        {
            return _SampleName;
        }
        set
        {
            if (_SampleName == value) return;

            _SampleName = value;
            RaisePropertyChanged(nameof(SampleName));
            ValidationStateChanged();
        }
    }

    public MetaItems MetadataOverides
    {
        get
        {
            return _MetadataOverides;
        }
        set
        {
            if (_MetadataOverides == value) return;

            // The handlers move to the new collection, so edits to a replaced collection no longer
            // mark this output as edited.
            if (_MetadataOverides != null)
            {
                _MetadataOverides.PropertyChanged -= MetadataOverides_PropertyChanged;
                _MetadataOverides.CollectionChanged -= MetadataOverides_CollectionChanged;
            }

            _MetadataOverides = value;

            if (_MetadataOverides != null)
            {
                _MetadataOverides.PropertyChanged += MetadataOverides_PropertyChanged;
                _MetadataOverides.CollectionChanged += MetadataOverides_CollectionChanged;
            }

            RaisePropertyChanged(nameof(MetadataOverides));
            ValidationStateChanged();
        }
    }

    public IAudienceBlock ProcessBlock { get; set; }

    /// <summary>
    /// The parent's metadata with this output's overrides applied. A copy: changing it changes
    /// neither the parent nor the overrides.
    /// </summary>
    public virtual MetaItems MetaData
    {
        get
        {
            return ParentMetaData.Copy().AddOverrides(MetadataOverides ?? new MetaItems());
        }
    }

    /// <summary>
    /// The metadata of the parent output; at the top of the tree (no parent, or a parent without a
    /// block such as the "TopNode" root) the metadata of the block's audience; else empty.
    /// </summary>
    public MetaItems ParentMetaData
    {
        get
        {
            if (Parent != null && !ReferenceEquals(Parent, this) && Parent.ProcessBlock != null)
            {
                return Parent.MetaData;
            }

            if (ProcessBlock?.Process is IAudience audience && audience.AudienceDefinition != null)
            {
                return audience.MetaData;
            }

            return new MetaItems();
        }
    }

    public IBlockOutput Parent { get; set; }

    public BlockOutputList Children
    {
        get
        {
            return _Children;
        }
        set
        {
            if (_Children == value) return;

            if (_Children != null)
            {
                _Children.CollectionChanged -= Children_CollectionChanged;
            }

            _Children = value;

            if (_Children != null)
            {
                _Children.CollectionChanged += Children_CollectionChanged;
            }
        }
    }

    public Guid OutputID { get; set; }

    public ObservableCollection<SeedGroup> SeedGroups
    {
        get
        {
            return _SeedGroups;
        }
        set
        {
            if (_SeedGroups == value) return;

            _SeedGroups = value;
            RaisePropertyChanged(nameof(SeedGroups));
        }
    }

    public int Order
    {
        get
        {
            return _Order;
        }
        set
        {
            if (_Order == value) return;

            _Order = value;
            RaisePropertyChanged(nameof(Order));
        }
    }

    public bool IsFixedOrder
    {
        get
        {
            return _IsFixedOrder;
        }
        set
        {
            if (_IsFixedOrder == value) return;

            _IsFixedOrder = value;
            RaisePropertyChanged(nameof(IsFixedOrder));
        }
    }

    public void SilentAddOverride(IMetaItem item)
    {
        if (_MetadataOverides == null)
        {
            _MetadataOverides = new MetaItems();
        }
        else
        {
            _MetadataOverides.PropertyChanged -= MetadataOverides_PropertyChanged;
            _MetadataOverides.CollectionChanged -= MetadataOverides_CollectionChanged;
        }

        _MetadataOverides.Add(item);

        _MetadataOverides.PropertyChanged += MetadataOverides_PropertyChanged;
        _MetadataOverides.CollectionChanged += MetadataOverides_CollectionChanged;
    }

    /// <summary>
    /// The ancestors' overrides come first and this output's replace those of the same name, so
    /// the nearest override wins.
    /// </summary>
    public virtual void CumulateMetaOverrides(ref MetaItems overrides)
    {
        if (overrides == null)
        {
            overrides = new MetaItems();
        }

        if (Parent != null && !ReferenceEquals(Parent, this))
        {
            Parent.CumulateMetaOverrides(ref overrides);
        }

        if (MetadataOverides != null && MetadataOverides.Count > 0)
        {
            overrides = overrides.CombineOverrides(MetadataOverides);
        }
    }

    /// <summary>
    /// Links each ancestor to the node below it, from this output up to the top of the tree.
    /// </summary>
    public void BuildTreeUpwards()
    {
        IBlockOutput node = this;
        var visited = new HashSet<IBlockOutput>();
        while (node.Parent != null && visited.Add(node))
        {
            if (!node.Parent.Children.Contains(node))
            {
                node.Parent.Children.Add(node);
            }
            node = node.Parent;
        }
    }

    /// <summary>
    /// True when no output below this node carries the name. Names are compared trimmed and without
    /// case, as AudienceBlockBase.HasUniqueOutputNames does.
    /// </summary>
    public bool IsSampleNameUnique(string sampName)
    {
        var name = (sampName ?? string.Empty).Trim();
        foreach (var child in Children)
        {
            if (string.Equals((child.SampleName ?? string.Empty).Trim(), name, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (!child.IsSampleNameUnique(sampName))
            {
                return false;
            }
        }

        return true;
    }

    public bool BlockExists(Guid blockID)
    {
        if (ProcessBlock != null && ProcessBlock.ID == blockID)
        {
            return true;
        }

        return Children.Any(c => c.BlockExists(blockID));
    }

    /// <summary>
    /// Searches the nodes below this one depth-first, parent before children; null when none has
    /// the name.
    /// </summary>
    public IBlockOutput FindChildNode(string sampName)
    {
        foreach (var child in Children)
        {
            if (child.SampleName == sampName)
            {
                return child;
            }

            var found = child.FindChildNode(sampName);
            if (found != null)
            {
                return found;
            }
        }

        return null;
    }

    /// <summary>
    /// The managed lists named in this output's metadata (its overrides and what it inherits),
    /// each once, that are not loaded yet.
    /// </summary>
    public List<IManagedList> GetManagedListsForRefresh()
    {
        var lists = new List<IManagedList>();
        foreach (var list in MetaData.GetCustomListsForRefresh().OfType<IManagedList>())
        {
            if (!lists.Contains(list))
            {
                lists.Add(list);
            }
        }

        return lists;
    }

    public override void PropogateSaveStatus()
    {
        base.PropogateSaveStatus();
        MetadataOverides?.PropogateSaveStatus();
    }

    /// <summary>
    /// Tells listeners that this output's validation may have changed.
    /// </summary>
    protected void ValidationStateChanged()
    {
        OnValidationStateChange?.Invoke(this, EventArgs.Empty);
    }

    private void MetadataOverides_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        PropogateEditStatus();
        ValidationStateChanged();
    }

    private void MetadataOverides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        PropogateEditStatus();
        ValidationStateChanged();
    }

    /// <summary>
    /// A node added below this one without a parent (as a sample tree read back from XML) takes
    /// this node as its parent.
    /// </summary>
    private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.NewItems == null) return;

        foreach (IBlockOutput child in e.NewItems)
        {
            if (child != null && child.Parent == null && !ReferenceEquals(child, this))
            {
                child.Parent = this;
            }
        }
    }
}
