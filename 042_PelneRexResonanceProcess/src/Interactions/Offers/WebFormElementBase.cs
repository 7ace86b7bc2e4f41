using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Base class for all web form elements
    /// </summary>
    public abstract class WebFormElementBase : SerializorBase, IWebFormElement
    {
        private string _fieldName;

        private string _ClassName;

        private int _Order;

        /// <summary>
        /// Gets the HTML that represents the web form element
        /// </summary>
        public abstract string GetHTML();

        /// <summary>
        /// Gets the attribute parameter that represents the web form element
        /// </summary>
        public abstract AttributeParameter GetAttributeParameter();

        /// <summary>
        /// The related WebFormContent that this element is associated with
        /// </summary>
        [ParentSerializorObject]
        public WebFormContent ParentContent { get; set; }

        /// <summary>
        /// The FieldName identifying the field when posted back 
        /// </summary>
        [SerializorProperty("fN")]
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                if (_fieldName == value)
                {
                    return;
                }
                _fieldName = value;
                RaisePropertyChanged("FieldName");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The HTML Element ID for the element
        /// </summary>
        public string ElementID
        {
            get
            {
                // The form identifier prefix keeps IDs distinct when several forms share one page,
                // e.g. "offer1" and "email" give "offer1_email".
                if (!string.IsNullOrWhiteSpace(ParentContent?.FormIdentifier))
                {
                    return ParentContent.FormIdentifier + "_" + _fieldName;
                }
                return _fieldName;
            }
        }

        /// <summary>
        /// The class name to use when rendering the element
        /// </summary>
        [SerializorProperty("clsN")]
        public string ClassName
        {
            get
            {
                return _ClassName;
            }
            set
            {
                if (_ClassName == value)
                {
                    return;
                }
                _ClassName = value;
                RaisePropertyChanged("ClassName");
            }
        }

        /// <summary>
        /// Gets a dictionary with the lists of scripts required for the individual element
        /// </summary>
        public virtual Dictionary<Guid, string> ElementScripting { get { return new Dictionary<Guid, string>(); } }

        /// <summary>
        /// Gets a value indicating whether a field name is required
        /// </summary>
        public virtual bool IsFieldNameRequired { get { return true; } }

        /// <summary>
        /// Gets a value indicating whether a single line list
        /// </summary>
        public virtual bool IsSingleLineList { get { return false; } }

        /// <summary>
        /// Gets a list of information to show the user in relation to this element
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> retVal = base.ValidationIssues;

                if (IsFieldNameRequired)
                {
                    // The length limit applies to the trimmed name, so surrounding spaces do not
                    // count towards the 50 characters.
                    if (string.IsNullOrWhiteSpace(_fieldName))
                    {
                        retVal.Add(ValidationIssue.ElementNoFieldNameHasBeenConfigured(this.Order));
                    }
                    else if (_fieldName.Trim().Length > 50)
                    {
                        retVal.Add(ValidationIssue.ElementTheFieldNameShouldBeNoMoreThan50CharactersInLength(this.Order));
                    }
                }
                return retVal;
            }
        }

        #region IOrderedObject Members

        /// <summary>
        /// Always returns false
        /// </summary>
        public bool IsFixedOrder
        {
            // The setter ignores assignments, so elements can always be reordered.
            get { return false; }
            set { }
        }

        /// <summary>
        /// The order to display the element in the webform-content
        /// </summary>
        public int Order
        {
            get
            {
                return _Order;
            }
            set
            {
                if (_Order == value)
                {
                    return;
                }
                _Order = value;
                RaisePropertyChanged("Order");
            }
        }

        #endregion
    }
}
