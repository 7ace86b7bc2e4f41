using Newtonsoft.Json;
using PelneRex.Resonance.AI;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// The result of a NLP search operation defined in the operation definition.
    /// </summary>
    public class SelectionRuleNLPJobResults : SerializorBase, IClientJobResults
    {
        /// <summary>
        /// Backing fields raise property change notifications only on real changes. Reference types
        /// compare by reference or Equals, strings by value.
        /// </summary>
        private IDatabaseRule _selection;
        /// <summary>
        /// The selection rule being processed
        /// </summary>
        [SerializorProperty("sl")]
        public IDatabaseRule Selection
        {
            get
            {
                return this._selection;
            }
            set
            {
                if (object.ReferenceEquals(this._selection, value))
                    return;
                this._selection = value;
                RaisePropertyChanged("Selection");
            }
        }

        private List<IDecisionItem> _decisionItems;
        /// <summary>
        /// The decision items that are added in the selection rule via. AI
        /// </summary>
        [SerializorProperty("dcItm")]
        public List<IDecisionItem> DecisionItems
        {
            get
            {
                return this._decisionItems;
            }
            set
            {
                // object.Equals on lists compares references, so putting back the same list
                // instance after changing it raises no notification.
                if (object.Equals(this._decisionItems, value))
                    return;
                this._decisionItems = value;
                RaisePropertyChanged("DecisionItems");
            }
        }

        private string _userPrompt;
        /// <summary>
        /// The original prompt that the user has entered
        /// </summary>
        [SerializorProperty("UsrPmpt")]
        public string UserPrompt
        {
            get
            {
                return this._userPrompt;
            }
            set
            {
                if (this._userPrompt == value)
                    return;
                this._userPrompt = value;
                RaisePropertyChanged("UserPrompt");
            }
        }

        private string _jsonResponse;
        /// <summary>
        /// The response from the NLP AI Model
        /// </summary>
        [SerializorProperty("jsRsp")]
        public string JsonResponse
        {
            get
            {
                return this._jsonResponse;
            }
            set
            {
                if (this._jsonResponse == value)
                    return;
                this._jsonResponse = value;
                RaisePropertyChanged("JsonResponse");
            }
        }

        private string _searchIndexResults;
        /// <summary>
        /// The results string of the search indexes that were a result of the JobDefinition.ChatMessages
        /// </summary>
        [SerializorProperty("srhRes")]
        public string SearchIndexResults
        {
            get
            {
                return this._searchIndexResults;
            }
            set
            {
                if (this._searchIndexResults == value)
                    return;
                this._searchIndexResults = value;
                RaisePropertyChanged("SearchIndexResults");
            }
        }

        private List<ChatMessage> _chatMessages;
        /// <summary>
        /// The result of the chat response which will be a combination of what was supplied and what was result from the LLM
        /// </summary>
        [SerializorProperty("chtMsgs")]
        public List<ChatMessage> ChatMessages
        {
            get
            {
                return this._chatMessages;
            }
            set
            {
                if (object.Equals(this._chatMessages, value))
                    return;
                this._chatMessages = value;
                RaisePropertyChanged("ChatMessages");
            }
        }

        private List<string> _errorMessages;
        /// <summary>
        /// The error messages that are generate from the AI response
        /// </summary>
        [SerializorProperty("erMsg")]
        public List<string> ErrorMessages
        {
            get
            {
                return this._errorMessages;
            }
            set
            {
                if (object.Equals(this._errorMessages, value))
                    return;
                this._errorMessages = value;
                RaisePropertyChanged("ErrorMessages");
            }
        }

        /// <summary>
        /// Is paging currently supported when viewing these results? No results on this type support paging.
        /// </summary>
        public bool IsPagingSupported => false;

        /// <summary>
        /// Get results for a page number. All results are returned.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // Paging is not supported, so every page number returns this same object with all
            // results.
            return this;
        }


    }

}
