/*
 * A single suppression: a display name and a decision rule, with a back-reference to the
 * suppression block that owns it. The name setter compares by value and the rule setter by
 * reference, so neither notifies when unchanged. Order notifies on every set. Each notification
 * first marks the owning block as edited, if there is one, and then raises PropertyChanged, which
 * the block's collection relays into re-validation.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.ComponentModel;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class DocumentSuppression : INotifyPropertyChanged, IOrderedObject
    {
        private string _displayName;
        private DocumentDatabaseDecision _suppressionRule;

        /// <summary>
        /// Set by the constructor and by the owning block when the item is added; cleared when it
        /// is removed.
        /// </summary>
        public BlockDocSuppressions SuppressionBlock { get; set; }

        public DocumentSuppression()
        {
        }

        public DocumentSuppression(BlockDocSuppressions suppressionBlock)
        {
            SuppressionBlock = suppressionBlock;
        }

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
        public DocumentDatabaseDecision SuppressionRule
        {
            get
            {
                return _suppressionRule;
            }
            set
            {
                if (!object.ReferenceEquals(_suppressionRule, value))
                {
                    _suppressionRule = value;
                    OnPropertyChanged(nameof(SuppressionRule));
                }
            }
        }

        /// <summary>
        /// Always reports a movable position; assigned values are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get { return false; }
            set { }
        }

        public int _order;

        /// <summary>
        /// Gets or sets the order of the supporession.
        /// </summary>
        /// <value>The order.</value>
        public int Order
        {
            get { return _order; }
            set
            {
                // Unlike the other setters, setting the same value still notifies.
                _order = value;
                OnPropertyChanged(nameof(Order));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // Without an owning block, only PropertyChanged is raised.
            if (SuppressionBlock != null)
            {
                SuppressionBlock.PropogateEditStatus();
            }
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
