/*
 * Creates web form elements in two ways: from an attribute column's data type, using its name as
 * the label and its database column name as the field name, or from one of the type names listed
 * in AvailableElementNames. Every listed name has a matching case in CreateElement(string), and
 * unmatched inputs fall back to a default element instead of failing.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// A helper class for creating elements
    /// </summary>
    public static class WebFormElementFactory
    {
        /// <summary>
        /// Available elements that can be used to populate an offer
        /// </summary>
        public static List<string> AvailableElementNames
        {
            get
            {
                // A new list is built on each read, so a caller changing it does not affect later
                // reads.
                var retVal = new List<string>();
                retVal.Add("Static");
                retVal.Add("TextBox");                
                retVal.Add("RadioButton");
                retVal.Add("CheckBox");    
                retVal.Add("DropDownListBox");               
                retVal.Add("ListBox");
                retVal.Add("Email");  
                retVal.Add("Date");
                retVal.Add("Hidden");
                return retVal;
            }
        }

        /// <summary>
        /// Constructs the object based on a conversion of the attribute
        /// </summary>
        /// <param name="attribute">The attribute information</param>
        /// <returns>An object corresponding to the specified attribute</returns>
        public static IWebFormElement CreateElement(AttributeColumn attribute)
        {
            // Bool maps to a check box and Date or DateTime to a date picker. String maps to an
            // email or text box, and any other type maps to a text box.
            switch (attribute.DataType)
            {                
                case ColumnDataType.Bool:
                    return new WebFormElementCheckBox
                    {
                        Name = attribute.Name,
                        FieldName = attribute.DatabaseColumnName
                    };
                case ColumnDataType.DateTime:
                case ColumnDataType.Date:
                    return new WebFormElementDatePicker
                    {
                        Name = attribute.Name,
                        FieldName = attribute.DatabaseColumnName
                    };
                case ColumnDataType.String:
                    // The lowercased substring test makes the match case-insensitive; for example,
                    // "Work EMAIL" and "Emailed On" both yield an email element.
                    if (attribute.Name.ToLower().Contains("email"))
                    {
                        // The initializer runs after the constructor, so the attribute name
                        // replaces the constructor's default "Email Address" label.
                        return new WebFormElementEmail
                        {
                            Name = attribute.Name,
                            FieldName = attribute.DatabaseColumnName
                        };
                    }
                    return new WebFormElementTextBox
                    {
                        Name = attribute.Name,
                        FieldName = attribute.DatabaseColumnName
                    };
                default:
                    return new WebFormElementTextBox
                    {
                        Name = attribute.Name,
                        FieldName = attribute.DatabaseColumnName
                    };
            }
        }

        /// <summary>
        /// Creates an element based on name passed
        /// </summary>
        public static IWebFormElement CreateElement(string elementName)
        {
            // Matching is exact and case-sensitive, so "checkbox" or "Checkbox" falls through to
            // the default case.
            switch (elementName)
            {
                case "Static":
                    // Only this element is given starter content here; the others keep their
                    // constructor defaults.
                    return new WebFormElementStatic {StaticHTML = "Static HTML"};
                case "TextBox":
                    return new WebFormElementTextBox();
                case "RadioButton":
                    return new WebFormElementRadioButton();
                case "CheckBox":
                    return new WebFormElementCheckBox();
                case "DropDownListBox":
                    return new WebFormElementDropDownListBox();             
                case "ListBox":
                    return new WebFormElementListBox();
                case "Email":
                    return new WebFormElementEmail();
                case "Date":
                    return new WebFormElementDatePicker();
                case "Hidden":
                    return new WebFormElementHidden();
                default:
                    // A null or unrecognised name reaches this case and yields a static element
                    // without any HTML set.
                    return new WebFormElementStatic();
            }
        }
    }
}
