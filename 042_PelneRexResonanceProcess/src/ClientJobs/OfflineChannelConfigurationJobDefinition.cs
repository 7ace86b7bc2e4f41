/*
 * Defines a job that runs on the server as well as the client, carrying a channel id, an operation
 * type and an argument string. These values are serialized under short keys and copied into a new
 * OfflineChannelConfigurationJob by CreateJob. Every permission check passes, and GetAuditItem
 * returns null.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Audit;
using System;
namespace PelneRex.Resonance.Process.ClientJobs
{
    public class OfflineChannelConfigurationJobDefinition : SerializorBase, IClientJobDefinition
    {
        string _jobType = "Offline Channel Configuration";
        public string JobType => _jobType;
        string _systemDescription = "Performs offline configuration for all NORTALIA channel connectors";
        public string SystemDescription => _systemDescription;
        public bool IsClientSideOnly => false;
        public int DaysLifetime => 30;
        /// <summary>
        /// The setter returns early when the value is unchanged, so RaisePropertyChanged fires only
        /// on real changes; OperationType and Arguments follow the same pattern.
        /// </summary>
        Guid _channelId;
        [SerializorProperty("chId")]
        public Guid ChannelId { get => _channelId; set { if (_channelId == value) return; _channelId = value; RaisePropertyChanged(nameof(ChannelId)); } }
        string _operationType;
        [SerializorProperty("opT")]
        public string OperationType { get => _operationType; set { if (_operationType == value) return; _operationType = value; RaisePropertyChanged(nameof(OperationType)); } }
        string _arguments;
        [SerializorProperty("arGs")]
        public string Arguments { get => _arguments; set { if (_arguments == value) return; _arguments = value; RaisePropertyChanged(nameof(Arguments)); } }
        public IClientJob CreateJob()
        {
            // Each call builds a new job from the current values, so later changes to this
            // definition do not reach jobs that already exist.
            return new OfflineChannelConfigurationJob
            {
                ChannelId = this.ChannelId,
                OperationType = this.OperationType,
                Arguments = this.Arguments,
            };
        }
        public IAuditItem GetAuditItem()
        {
            return null;
        }
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            // The out parameter has to be assigned. An empty message together with true permits
            // every user in any context.
            informationalMessage = string.Empty;
            return true;
        }
    }
}
