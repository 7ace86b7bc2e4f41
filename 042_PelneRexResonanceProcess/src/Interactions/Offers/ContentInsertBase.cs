using System;
using System.Collections.Generic;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Base of the objects that can be inserted into content (links, social buttons, ...). A
    /// subclass says where it is valid and which forms (HTML, text) it can generate; what it does
    /// not support is refused here.
    /// </summary>
    public abstract class ContentInsertBase : SerializorBase, IContentInsert
    {
        private bool _isEntireContentShared;
        private bool _isDynamicContentActivated;

        protected ContentInsertBase()
        {
            _isEntireContentShared = true;
        }

        /// <summary>
        /// The content that hosts this insert; set when the insert is embedded or loaded.
        /// </summary>
        public ITextContent Content { get; set; }

        /// <summary>
        /// The type part of the tag an insert has in its content's text.
        /// </summary>
        public virtual string EmbeddedTag
        {
            get { return "Insert"; }
        }

        public virtual bool IsHTMLGenerationSupported
        {
            get { return false; }
        }

        public virtual HTMLContent GenerateHTML()
        {
            throw new NotSupportedException(string.Format("{0} does not generate HTML.", this.TypeName));
        }

        /// <summary>
        /// The generated HTML wrapped in a single div, as the previewer shows it.
        /// </summary>
        public virtual HTMLContent GeneratePreviewHTML()
        {
            var html = this.GenerateHTML();
            if (html != null)
            {
                html.Content = "<div>" + html.Content + "</div>";
            }
            return html;
        }

        public virtual bool IsTextGenerationSupported
        {
            get { return false; }
        }

        public virtual TextContent GenerateText()
        {
            throw new NotSupportedException(string.Format("{0} does not generate text.", this.TypeName));
        }

        public virtual IDigitalContent ImageResource
        {
            get { return null; }
        }

        /// <summary>
        /// Inserts that belong to a cell of the layout find it here; others have no cell.
        /// </summary>
        public virtual void SetCell(ContentLayout layout)
        {
        }

        public virtual bool IsShareContentButton
        {
            get { return false; }
        }

        [SerializorProperty("iECS")]
        public bool IsEntireContentShared
        {
            get { return _isEntireContentShared; }
            set
            {
                if (_isEntireContentShared == value)
                {
                    return;
                }
                _isEntireContentShared = value;
                this.RaisePropertyChanged("IsEntireContentShared");
            }
        }

        public virtual bool IsValidInEmail
        {
            get { return false; }
        }

        public virtual bool IsValidInWebPage
        {
            get { return false; }
        }

        public virtual bool IsValidInSms
        {
            get { return false; }
        }

        public virtual bool AreMultiplePerWebPagePermitted
        {
            get { return true; }
        }

        /// <summary>
        /// Inserts that need script on the page return it here; the others need none.
        /// </summary>
        public virtual IWebPageCodeInsert GetWebPageCodeInsert()
        {
            return null;
        }

        public virtual bool IsOutboundWebAdapterSupported
        {
            get { return false; }
        }

        public virtual void AddOutboundWebAdapter(OfferContext context)
        {
            throw new NotSupportedException(string.Format("{0} has no outbound web adapter.", this.TypeName));
        }

        public virtual bool IsDynamicContentSupported
        {
            get { return false; }
        }

        [SerializorProperty("iDCA")]
        public bool IsDynamicContentActivated
        {
            get { return _isDynamicContentActivated; }
            set
            {
                if (_isDynamicContentActivated == value)
                {
                    return;
                }
                _isDynamicContentActivated = value;
                this.RaisePropertyChanged("IsDynamicContentActivated");
            }
        }

        public bool IsInPublishMode { get; set; }

        public virtual bool IsPersonalizeDataContentSupported
        {
            get { return false; }
        }

        public virtual string GeneratePersonalizeDataContent(int channelExecutionID, string opsConnectionString, Dictionary<string, object> data)
        {
            throw new NotSupportedException(string.Format("{0} does not personalize data content.", this.TypeName));
        }

        /// <summary>
        /// The attributes the insert reads to build its content; none unless a subclass says so.
        /// </summary>
        public virtual List<IAttribute> GetContentInsertAttributeList()
        {
            return new List<IAttribute>();
        }

        public string GenerateAttributeName()
        {
            return ContentInsertHelper.GenerateAttributeName(this);
        }
    }
}
