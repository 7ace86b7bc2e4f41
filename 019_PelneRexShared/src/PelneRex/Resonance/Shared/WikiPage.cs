/*
 * Stores a wiki page's content and a raw-HTML flag as serializable properties and works out the
 * page's validation issues. Each setter ignores a value equal to the current one. Otherwise it
 * raises a change notification and then signals a validation state change, and a change to Name
 * does the same through the RaisePropertyChanged override. ValidationIssues adds to the base list
 * a missing-name issue and an empty-content issue. Empty content is found from the raw text or,
 * when the content is not raw HTML, by parsing it as XML and searching BODY for a non-empty
 * paragraph.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Shared
{
    public class WikiPage : SerializorBase
    {
        public WikiPage()
            : base()
        {
            // New pages start as non-raw, so ValidationIssues parses their content as XML.
            IsRawHTML = false;
        }

        private string _content = null;
        [SerializorProperty("c")]
        public string Content
        {
            get
            {
                return this._content;
            }
            set
            {
                if (this._content == value)
                {
                    return;
                }
                this._content = value;
                RaisePropertyChanged("Content");
                ValidationStateChanged();
            }
        }

        private bool _isRawHTML = false;
        [SerializorProperty("iRH")]
        public bool IsRawHTML
        {
            get
            {
                return _isRawHTML;
            }
            set
            {
                if (_isRawHTML == value)
                {
                    return;
                }
                _isRawHTML = value;
                RaisePropertyChanged("IsRawHTML");
                ValidationStateChanged();
            }
        }

        public override string TypeName
        {
            get
            {
                return "Wiki Page";
            }
        }
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            if (propertyName == "Name")
            {
                this.ValidationStateChanged();
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> returnMe = base.ValidationIssues;
                if (string.IsNullOrEmpty(this._Name))
                {
                    returnMe.Add(ValidationIssue.PleaseSpecifyNameForTheWikiPage());
                }
                // The comparison uses ToUpper, so "<html></html>" in any letter case also counts
                // as empty content.
                if(string.IsNullOrEmpty(this.Content) || this.Content.ToUpper()=="<HTML></HTML>")
                {
                    returnMe.Add(ValidationIssue.PleaseProvideSomeContent());
                }
                else if (!this.IsRawHTML)
                {
                    try
                    {
                        // Content that is not well-formed XML throws here, and the catch below
                        // then adds no issue for it.
                        XElement xml = XElement.Parse(this.Content);

                        // Only a BODY child of the root is examined, matched by its exact
                        // upper-case name; if there is none, no issue is added.
                        XElement currentBodyElem = xml.Element("BODY");

                        if (currentBodyElem != null && !HasContent(currentBodyElem))
                        {
                            returnMe.Add(ValidationIssue.PleaseProvideSomeContent());
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                return returnMe;
            }

        }

        /// <summary>
        /// Searches DIV children recursively for a P with non-empty text, so paragraphs outside any
        /// DIV do not count. Example: BODY/DIV/DIV/P with text "x" returns true through the
        /// recursive call, while BODY/P with "x" returns false and the empty-content issue is
        /// added.
        /// </summary>
        private bool HasContent(XElement elemCurrentBody)
        {
            foreach (XElement curentDiv in elemCurrentBody.Elements("DIV"))
            {
                foreach (XElement curentParagraph in curentDiv.Elements("P"))
                {
                    if (!string.IsNullOrEmpty(curentParagraph.Value))
                    {
                        return true;
                    }
                }
                if (HasContent(curentDiv))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
