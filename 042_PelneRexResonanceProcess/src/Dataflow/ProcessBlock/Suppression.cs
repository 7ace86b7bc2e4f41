using System.ComponentModel;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    /// <summary>
    /// One named exclusion rule of a suppression block. The records the rule selects are removed
    /// from the block's input; SuppressionKey, when set, is the attribute the rule's records are
    /// matched on instead of the resolution key.
    /// </summary>
    public class Suppression : INotifyPropertyChanged, IOrderedObject
    {
        private string _displayName;
        private IDatabaseRule _suppressionRule;
        private IAttribute _suppressionKey;
        private int _order;

        public Suppression()
        {
        }

        public Suppression(BlockSuppressions suppressionBlock)
        {
            SuppressionBlock = suppressionBlock;
        }

        public BlockSuppressions SuppressionBlock { get; set; }

        [SerializorProperty("n")]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                if (_displayName != value)
                {
                    _displayName = value;
                    OnPropertyChanged(nameof(DisplayName));
                }
            }
        }

        [SerializorProperty("r", IsDynamic = true)]
        public IDatabaseRule SuppressionRule
        {
            get
            {
                return _suppressionRule;
            }
            set
            {
                if (!ReferenceEquals(_suppressionRule, value))
                {
                    _suppressionRule = value;
                    OnPropertyChanged(nameof(SuppressionRule));
                }
            }
        }

        [SerializorProperty("k")]
        public IAttribute SuppressionKey
        {
            get
            {
                return _suppressionKey;
            }
            set
            {
                if (!ReferenceEquals(_suppressionKey, value))
                {
                    _suppressionKey = value;
                    OnPropertyChanged(nameof(SuppressionKey));
                }
            }
        }

        /// <summary>
        /// Suppressions can always be reordered; values assigned here are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get { return false; }
            set { }
        }

        public int Order
        {
            get { return _order; }
            set
            {
                _order = value;
                OnPropertyChanged(nameof(Order));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The owning block is marked edited before listeners hear of the change.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            SuppressionBlock?.PropogateEditStatus();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
