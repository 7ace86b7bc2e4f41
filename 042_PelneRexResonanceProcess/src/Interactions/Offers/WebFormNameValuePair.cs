using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Basic Name value pair class
    /// </summary>
    public class WebFormNameValuePair : SerializorBase, IOrderedObject
    {
        private string _fieldValue;

        private bool _isMultiSelectList;

        private int _order;

        /// <summary>
        /// The parent element
        /// </summary>
        [ParentSerializorObject]
        public IWebFormElement ParentElement { get; set; }

        /// <summary>
        /// The value of the name pair
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // The value follows the name while it is empty or still equal to the old name, so
                // renaming "Red" to "Blue" also changes a value of "Red". A custom value stays as
                // it is.
                bool setFieldValue = this.Name != null && (string.IsNullOrEmpty(FieldValue) || (FieldValue != null && Name.Equals(FieldValue)));
                base.Name = value;
                if (setFieldValue)
                {
                    FieldValue = value;
                }

                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The backing value of the name pair
        /// </summary>
        [SerializorProperty("vl")]
        public string FieldValue
        {
            get
            {
                return _fieldValue;
            }
            set
            {
                if (_fieldValue == value)
                {
                    return;
                }
                _fieldValue = value;
                RaisePropertyChanged("FieldValue");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The value that specifies whether a name pair is multi select list
        /// </summary>
        [SerializorProperty("iMSL")]
        public bool IsMultiSelectList
        {
            get
            {
                return _isMultiSelectList;
            }
            set
            {
                if (_isMultiSelectList == value)
                {
                    return;
                }
                _isMultiSelectList = value;
                RaisePropertyChanged("IsMultiSelectList");
            }
        }

        #region IOrderedObject Members

        /// <summary>
        /// Always returns false
        /// </summary>
        public bool IsFixedOrder
        {
            get { return false; }
            // The setter ignores assignments, so pairs stay reorderable.
            set { }
        }

        /// <summary>
        /// Gets or sets the order in which the name value pair should be output
        /// </summary>
        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order == value)
                {
                    return;
                }
                _order = value;
                RaisePropertyChanged("Order");
            }
        }

        #endregion
    }
}
