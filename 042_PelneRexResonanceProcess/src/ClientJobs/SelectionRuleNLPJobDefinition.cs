/*
 * Defines a job that creates a selection rule from a natural-language query with AI. It stores the
 * query, a model index name, an optional chat history with a flag to use it, and a selection, all
 * serializable under short keys with change notifications. CreateJob hands the whole definition to
 * a SelectionRuleNLPJob. The job lives one day, runs server-side, allows every user and produces
 * no audit item.
 */
using PelneRex.Resonance.AI;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class SelectionRuleNLPJobDefinition : SerializorBase, IClientAIJobDefinition
    {
        public string JobType => "Rule NLP creation";

        /// <summary>
        /// Empty for a null or empty query; otherwise the query text follows a fixed English
        /// prefix.
        /// </summary>
        public string SystemDescription => string.IsNullOrEmpty(_query) ? string.Empty : $"Create Selection Rule using AI for query '{_query}";

        public bool IsClientSideOnly => false;

        public int DaysLifetime => 1;

        private IDatabaseRule _selection;
        [SerializorProperty("sl")]
        public IDatabaseRule Selection
        {
            get => _selection;
            set
            {
                if (_selection == value)
                    return;
                _selection = value;
                RaisePropertyChanged(nameof(Selection));
            }
        }

        private string _query;
        [SerializorProperty("qry")]
        public string Query
        {
            get => _query;
            set
            {
                if (_query == value) return;
                _query = value;
                RaisePropertyChanged(nameof(Query));
            }
        }

        private string _modelIndexName;
        [SerializorProperty("mInNm")]
        public string ModelIndexName
        {
            get => _modelIndexName;
            set
            {
                if (_modelIndexName == value) return;
                _modelIndexName = value;
                RaisePropertyChanged(nameof(ModelIndexName));
            }
        }

        /// <summary>
        /// Starts as an empty list so messages can be added without a null check; the setter can
        /// still replace or null it.
        /// </summary>
        private List<ChatMessage> _chatMessages = new List<ChatMessage>();
        [SerializorProperty("chtMsgs")]
        public List<ChatMessage> ChatMessages
        {
            get => _chatMessages;
            set
            {
                if (_chatMessages == value)
                    return;
                _chatMessages = value;
                RaisePropertyChanged(nameof(ChatMessages));
            }
        }

        private bool _useChat;
        [SerializorProperty("useCht")]
        public bool UseChat
        {
            get => _useChat;
            set
            {
                if (_useChat == value)
                    return;

                _useChat = value;
                RaisePropertyChanged(nameof(UseChat));
            }
        }

        public IClientJob CreateJob()
        {
            // The job holds a reference to this definition rather than a snapshot, so it reads the
            // current Query, ChatMessages, UseChat and Selection values.
            return new SelectionRuleNLPJob
            {
                JobDefinition = this
            };
        }

        /// <summary>
        /// No check is made: every user is allowed and the message is always empty.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }
    }
}
