/*
 * Describes a channel validation job. CreateJob builds a ValidateChannelsJob carrying the
 * ValidateSystemTasks flag, while the remaining members supply fixed metadata, no audit item and a
 * permission check that grants every user.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class ValidateChannelsDefinition : SerializorBase, IClientJobDefinition
    {
        private bool _validateSystemTasks;

        public IClientJob CreateJob()
        {
            // The flag is copied at creation time, so later changes to this definition do not
            // reach a job already built.
            return new ValidateChannelsJob()
            {
                ValidateSystemTasks = ValidateSystemTasks,
            };
        }

        public string JobType => "Validate channels";

        public bool IsClientSideOnly => false;

        public string SystemDescription => "Validates that all database objects required by the configured channels are available";

        public int DaysLifetime => 28;

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        [SerializorProperty("vST")]
        public bool ValidateSystemTasks
        {
            get => _validateSystemTasks;
            set
            {
                if (_validateSystemTasks == value) {
                    return;
                }

                _validateSystemTasks = value;
                RaisePropertyChanged(nameof(ValidateSystemTasks));
            }
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
