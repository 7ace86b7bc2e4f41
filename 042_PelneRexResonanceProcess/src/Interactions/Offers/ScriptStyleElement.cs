using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Stores HTML for an element that is relevant to the page including CSS and html
    /// </summary>
    public class ScriptStyleElement : SerializorBase, IOrderedObject
    {
        private string _Element;

        /// <summary>
        /// The parent web form content
        /// </summary>
        [ParentSerializorObject]
        public WebFormContent WebForm { get; set; }

        /// <summary>
        /// The element to respond /submit to, for validation
        /// </summary>
        [SerializorProperty("elem")]
        public string Element
        {
            get
            {
                return _Element;
            }
            set
            {
                if (_Element == value)
                {
                    return;
                }
                // Notifications fire only on a real change, so assigning the same value never
                // marks the element as edited or re-runs validation.
                _Element = value;
                RaisePropertyChanged("Element");
                // Validation is re-evaluated after the change notification, so listeners see the
                // new value before issues are recomputed.
                ValidationStateChanged();
            }
        }

        #region IOrderedObject Members

        /// <summary>
        /// Always returns false
        /// </summary>
        public bool IsFixedOrder
        {
            get { return false; }
            // The setter ignores assignments so the interface can be satisfied while the order
            // always stays movable.
            set { }
        }

        /// <summary>
        /// The order for the element
        /// </summary>
        public int Order { get; set; }

        #endregion
    }
}
