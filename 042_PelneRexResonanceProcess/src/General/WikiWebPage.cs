/*
 * A serializable wiki page that holds its body as an HTMLContent child named "Wiki". It can be
 * built empty or copied from a WikiPage. Replacing the content moves edit and validation event
 * monitoring from the old child to the new one. Validation combines the base issues, a name check
 * and the content's own issues.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.General
{
    public class WikiWebPage : SerializorBase
    {
        /// <summary>
        /// A new page always starts with an empty content object, so Content is not null after
        /// construction.
        /// </summary>
        public WikiWebPage()
        {
            Content = new HTMLContent
            {
                Name = "Wiki"
            };
        }

        /// <summary>
        /// Copies identity, name, description, storage and version fields from the WikiPage, and
        /// wraps its content and raw HTML flag in a new HTMLContent.
        /// </summary>
        public WikiWebPage(WikiPage wiki)
        {
            ID = wiki.ID;
            Name = wiki.Name;
            Description = wiki.Description;
            StorageItem = wiki.StorageItem;
            VersionControlID = wiki.VersionControlID;

            Content = new HTMLContent
            {
                Name = "Wiki",
                Content = wiki.Content,
                IsRawHTML = wiki.IsRawHTML
            };

            PropogateSaveStatus();
        }

        private HTMLContent _Content;

        [SerializorProperty("ct", PropogateSaveStatus = true)]
        public HTMLContent Content
        {
            get
            {
                return _Content;
            }
            // Setting the same object again does nothing. Otherwise the old child is unmonitored
            // before the new one is monitored, so this page stops tracking the content it no
            // longer owns.
            set
            {
                if (_Content == value)
                {
                    return;
                }

                if (_Content != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_Content);
                    UnmonitorChildObjectValidationStatusEvents(_Content);
                }

                _Content = value;

                if (_Content != null)
                {
                    MonitorChildObjectEditStatusEvents(_Content);
                    MonitorChildObjectValidationStatusEvents(_Content);
                }

                RaisePropertyChanged("Content");
            }
        }

        #region SerializorBase Members

        public override string TypeName => "Wiki Page";

        #endregion

        #region IValidatableObject Members

        /// <summary>
        /// Each read builds the issue list afresh, adding a name issue when _Name is null or empty.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;

                if (string.IsNullOrEmpty(_Name))
                {
                    issues.Add(ValidationIssue.PleaseSpecifyNameForTheWikiPage());
                }

                if (_Content != null)
                {
                    issues.AddRange(_Content.ValidationIssues);
                }

                return issues;
            }
        }

        /// <summary>
        /// A Name change triggers ValidationStateChanged because the name check in ValidationIssues
        /// depends on it.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            switch (propertyName)
            {
                case "Name":
                    ValidationStateChanged();
                    break;
            }
        }

        #endregion
    }
}
