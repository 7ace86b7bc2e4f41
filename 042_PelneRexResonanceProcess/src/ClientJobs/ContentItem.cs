using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// A single piece of rendered template content
    /// </summary>
    public class ContentItem : SerializorBase
    {
        #region Fields
        /// <summary>
        /// True when the source content was HTML content; any other text content leaves it false.
        /// </summary>
        private bool _isHTML;
        private string _content;
        #endregion

        /// <summary>
        /// Gets or Sets if this was produced as HTML or Text
        /// </summary>
        [SerializorProperty("iHTM")]
        public bool IsHTML
        {
            get
            {
                return _isHTML;
            }
            set
            {
                if (_isHTML == value)
                {
                    return;
                }

                _isHTML = value;
                RaisePropertyChanged(nameof(IsHTML));
            }
        }

        /// <summary>
        /// Gets or Sets the Content, or preview, of the text
        /// </summary>
        [SerializorProperty("cnt")]
        public string Content
        {
            get
            {
                return _content;
            }

            set
            {
                // Strings are compared by value, so assigning the same text again raises no
                // notification.
                if (_content == value)
                {
                    return;
                }

                _content = value;
                RaisePropertyChanged(nameof(Content));
            }
        }


    }
}
