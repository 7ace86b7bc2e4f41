/*
 * Holds a block of HTML supplied by the form developer and returns it unchanged from GetHTML, so
 * it adds markup to the form without collecting input. It needs no field name, produces no
 * attribute parameter, and its validation only requires the HTML to be non-empty.
 */
using System.Linq;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Presents the form developer with a block of static HTML.
    /// </summary>
    public class WebFormElementStatic : WebFormElementBase
    {
        /// <summary>
        /// Stays null until StaticHTML is assigned, and a null value fails validation.
        /// </summary>
        private string _staticHTML;

        public WebFormElementStatic()
        {
        }

        public override string TypeName
        {
            get
            {
                return "Static";
            }
        }

        [SerializorProperty("sH")]
        public string StaticHTML
        {
            get
            {
                return this._staticHTML;
            }
            set
            {
                if (this._staticHTML == value)
                {
                    return;
                }
                this._staticHTML = value;
                this.RaisePropertyChanged("StaticHTML");
                // ValidationIssues depends on this value, so observers are told to re-check after
                // each change.
                this.ValidationStateChanged();
            }
        }

        public override bool IsFieldNameRequired
        {
            get
            {
                return false;
            }
        }

        public override string GetHTML()
        {
            // The stored markup is returned as is, with no encoding, unlike the text values of the
            // other elements.
            return this.StaticHTML;
        }

        public override AttributeParameter? GetAttributeParameter()
        {
            // Returns null because the element has no input field to map to an attribute.
            return null;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // Only null or empty fails this check, so HTML consisting only of whitespace
                // passes.
                if (string.IsNullOrEmpty(this._staticHTML))
                {
                    issues.Add(ValidationIssue.ElementNoStaticHTMLHasBeenConfigured(this.Order));
                }
                return issues;
            }
        }
    }
}
