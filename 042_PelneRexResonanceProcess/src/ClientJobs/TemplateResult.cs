using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// TemplateResult holds the rendered content of an offer template
    /// </summary>
    public class TemplateResult : SerializorBase
    {
        #region Fields
        /// <summary>
        /// Left empty until the job sets it to the ID of the offer template that was rendered.
        /// </summary>
        private Guid _templateID;
        /// <summary>
        /// Starts out as an empty list, with one entry per text content of the template.
        /// </summary>
        private List<ContentItem> _contentList = new List<ContentItem>();
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or Sets id of this template
        /// </summary>
        [SerializorProperty("tmlId")]
        public Guid TemplateID
        {
            get
            {
                return _templateID;
            }

            set
            {
                // Setting an equal ID raises no change notification.
                if (_templateID == value)
                {
                    return;
                }

                _templateID = value;
                RaisePropertyChanged(nameof(TemplateID));
            }
        }

        /// <summary>
        /// Gets or sets the list of ContentItem
        /// </summary>
        [SerializorProperty("cntL")]
        public List<ContentItem> ContentList
        {
            get
            {
                return _contentList;
            }

            set
            {
                // The comparison is by reference, so changes inside the list do not notify.
                if (_contentList == value)
                {
                    return;
                }

                _contentList = value;
                RaisePropertyChanged(nameof(ContentList));
            }
        }

        #endregion
    }
}
