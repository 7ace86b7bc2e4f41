/*
 * Holds the outcome of rebuilding the interaction AI model: error messages, the JSON of every
 * vectorised attribute, and whether the vector index accepted the build.
 * UpdateInteractionAIModelJob fills VectorisedAttributesJson and HasUpdatedSuccessfully, while
 * ErrorMessages starts out empty. Setters skip unchanged values and raise change notifications
 * otherwise.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class UpdateInteractionAIModelJobResults : SerializorBase, IClientJobResults
    {
        /// <summary>
        /// Paging is not supported, so GetResultsForPage returns this same instance for any page
        /// number or connection string.
        /// </summary>
        public bool IsPagingSupported => false;

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public UpdateInteractionAIModelJobResults()
        {
            // Starts as an empty list, so readers can enumerate it without a null check unless
            // null is assigned later.
            this.ErrorMessages = new List<string>();
        }

        private List<string> _errorMessages;
        [SerializorProperty("err")]
        public List<string> ErrorMessages
        {
            get
            {
                return this._errorMessages;
            }
            set
            {
                if (this._errorMessages == value)
                {
                    return;
                }
                this._errorMessages = value;
                RaisePropertyChanged("ErrorMessages");
            }
        }

        // must pass variable around as string to optimise against set character limit for transfers of data
        private string _vectorisedAttributesJson;
        [SerializorProperty("vecAttrJson")]
        public string VectorisedAttributesJson
        {
            get
            {
                return this._vectorisedAttributesJson;
            }
            set
            {
                if (this._vectorisedAttributesJson == value)
                    return;
                this._vectorisedAttributesJson = value;
                RaisePropertyChanged("VectorisedAttributesJson");
            }
        }

        /// <summary>
        /// Defaults to false and stays false on every path where the model build returned no
        /// accepted response status.
        /// </summary>
        private bool _hasUpdatedSuccessfully;

        [SerializorProperty("hUS")]
        public bool HasUpdatedSuccessfully
        {
            get
            {
                return this._hasUpdatedSuccessfully;
            }
            set
            {
                if (this._hasUpdatedSuccessfully == value)
                    return;
                this._hasUpdatedSuccessfully = value;
                RaisePropertyChanged("HasUpdatedSuccessfully");
            }
        }
    }
}
