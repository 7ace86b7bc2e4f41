using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Base of the tree nodes shown in the client's tree views. A node keeps its children, its
    /// parent, and the expanded, selected, checked and edit states that the tree binds to. A node
    /// built with lazy loading holds one placeholder child until it is first expanded; then the
    /// placeholder is removed and LoadChildren runs. Requests for children and notices of changed
    /// nodes travel up to the root node, whose events the tree view listens to.
    /// </summary>
    public class TreeViewItemViewModel : INotifyPropertyChanged, ISelectable
    {
        private static readonly TreeViewItemViewModel DummyChild = new TreeViewItemViewModel();

        private readonly ObservableCollection<TreeViewItemViewModel> _children;
        private readonly TreeViewItemViewModel _parent;

        private bool _isExpanded;
        private bool _isSelected;
        private bool? _isChecked = false;
        private bool _isInEditMode;
        private string _name;
        private string _description;

        public TreeViewItemViewModel(TreeViewItemViewModel parent, bool lazyLoadChildren)
        {
            _parent = parent;
            _children = new ObservableCollection<TreeViewItemViewModel>();

            if (lazyLoadChildren)
            {
                _children.Add(DummyChild);
            }

            if (_parent != null)
            {
                _parent.PropertyChanged += (sender, e) => OnParentPropertyChanged(sender, e);
            }
        }

        protected TreeViewItemViewModel(TreeViewItemViewModel parent)
            : this(parent, false)
        {
        }

        private TreeViewItemViewModel()
        {
            _children = new ObservableCollection<TreeViewItemViewModel>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised on the root node when a node below it needs its children.
        /// </summary>
        public event EventHandler<RequestViewModelChildrenEventArgs> RequestViewModelChildren;

        /// <summary>
        /// Raised on the root node when a node below it has changed (for instance a child was created).
        /// </summary>
        public event EventHandler<ViewModelEventArgs> AfterViewModelChanged;

        public ObservableCollection<TreeViewItemViewModel> Children => _children;

        public TreeViewItemViewModel Parent => _parent;

        /// <summary>
        /// True while the children have not been loaded yet.
        /// </summary>
        public bool HasDummyChild => _children.Count == 1 && _children[0] == DummyChild;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (value != _isExpanded)
                {
                    _isExpanded = value;
                    RaisePropertyChanged(nameof(IsExpanded));
                }

                // Expanding a node expands the nodes above it too.
                if (_isExpanded && _parent != null)
                {
                    _parent.IsExpanded = true;
                }

                if (_isExpanded && HasDummyChild)
                {
                    _children.Remove(DummyChild);
                    LoadChildren();
                }
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    RaisePropertyChanged(nameof(IsSelected));
                }
            }
        }

        public bool? IsChecked
        {
            get => _isChecked;
            set
            {
                if (value != _isChecked)
                {
                    _isChecked = value;
                    RaisePropertyChanged(nameof(IsChecked));
                    OnIsCheckedChanged();
                }
            }
        }

        public bool IsInEditMode
        {
            get => _isInEditMode;
            set
            {
                if (value != _isInEditMode)
                {
                    _isInEditMode = value;
                    RaisePropertyChanged(nameof(IsInEditMode));
                }
            }
        }

        public virtual string Name
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// The name the node had when a rename started.
        /// </summary>
        public string OriginalName { get; set; }

        /// <summary>
        /// The name typed in the rename box, for the rename command to apply.
        /// </summary>
        public string NameAfterRename { get; set; }

        /// <summary>
        /// The object the node stands for (e.g. a SQL definition's database, table or attribute, which picks its template).
        /// </summary>
        public object Tag { get; set; }

        public virtual string Description
        {
            get => _description ?? string.Empty;
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged(nameof(Description));
                }
            }
        }

        public virtual string TypeName => string.Empty;

        /// <summary>
        /// The key the trees sort by before TypeName and Name.
        /// </summary>
        public virtual string InnerTypeName => string.Empty;

        public string DisplayText => GetDisplayText();

        protected virtual string GetDisplayText()
        {
            return Name;
        }

        /// <summary>
        /// Runs when a lazily loaded node is first expanded.
        /// </summary>
        protected virtual void LoadChildren()
        {
        }

        /// <summary>
        /// Makes sure the children are loaded (a lazily loaded node that was never expanded loads them now).
        /// </summary>
        public void VerifyChildren()
        {
            if (HasDummyChild)
            {
                _children.Remove(DummyChild);
                LoadChildren();
            }
        }

        protected virtual void OnIsCheckedChanged()
        {
        }

        protected internal virtual void OnParentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public TreeViewItemViewModel Root
        {
            get
            {
                var node = this;
                while (node._parent != null)
                {
                    node = node._parent;
                }
                return node;
            }
        }

        /// <summary>
        /// Asks the root's listeners for this node's children; the listener fills the arguments.
        /// </summary>
        protected RequestViewModelChildrenEventArgs RaiseRequestViewModelChildren()
        {
            var args = new RequestViewModelChildrenEventArgs(this);
            Root.RequestViewModelChildren?.Invoke(this, args);
            return args;
        }

        /// <summary>
        /// Tells the root's listeners that this node changed; createdViewModel is the child that was created, if any.
        /// </summary>
        public void RaiseAfterViewModelChanged(TreeViewItemViewModel createdViewModel)
        {
            Root.AfterViewModelChanged?.Invoke(this, new ViewModelEventArgs(this, createdViewModel));
        }

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return GetDisplayText() ?? base.ToString();
        }
    }
}
