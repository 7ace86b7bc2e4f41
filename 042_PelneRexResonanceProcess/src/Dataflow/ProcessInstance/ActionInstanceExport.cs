using PelneRex.Resonance.Process.Base;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
#if !API_BUILD
using PelneRex.Resonance.QueryGenerator;
#endif
using System;
using System.Linq;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public class ActionInstanceExport : ActionInstanceExportBase
    {
        private int _tempTablePersisted; //Value set to number of days

        /// <summary>
        /// Serializor constructor
        /// </summary>
        public ActionInstanceExport()
        {
            _tempTablePersisted = 0;
        }

        /// <summary>
        /// Initialization contructor
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="processInst">The process inst.</param>
        public ActionInstanceExport(PelneRex.Resonance.Process.Base.IAction action, Base.ProcessInstance.IProcessInstance processInst) : base(action, processInst)
        {
            _tempTablePersisted = 0;
        }

        [SerializorProperty("ttPs")]
        public int TempTablePersisted
        {
            get
            {
                return _tempTablePersisted;
            }
            set
            {
                if (_tempTablePersisted == value)
                    return;

                _tempTablePersisted = value;
                RaisePropertyChanged("TempTablePersisted");
            }
        }

        protected override bool ExecuteFufillment()
        {
            try
            {
                var result = base.ExecuteFufillment();

                if(_tempTablePersisted > 0 && DataExport != null && !string.IsNullOrWhiteSpace(DataExport.PersistedTempTableName))
                {
                    try
                    {
                        var action = (ActionChannelExecution)ProcessAction;
                        using (var dbAudit = ContextHelper.GetClientAuditContext(ProcessInstance.ConnectionStrings.AuditDatabase))
                        {
                            var expTable = dbAudit.ExportTempTableLookups.FirstOrDefault(t => t.TempTableName == DataExport.PersistedTempTableName);
                            if(expTable == null)
                            {
                                expTable = new ExportTempTableLookup();
                                dbAudit.ExportTempTableLookups.Add(expTable);
                            }

                            expTable.ActivityName = action.ActivityName;
                            expTable.InteractionName = ((IProcessInstanceDataflow)ProcessInstance).InteractionName;
                            expTable.ChannelExecutionID = ChannelExecutionID;
                            expTable.ExecutionDate = DateTime.Now;
                            expTable.ExpiryDate = DateTime.Now.AddDays(_tempTablePersisted);
                            expTable.TempTableName = DataExport.PersistedTempTableName;
                            expTable.WorkflowAssociationID = ((IProcessInstanceDataflow)ProcessInstance).WorkflowAssociationInstanceID;
                            dbAudit.SaveChanges();

                            LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ExportDataHasBeenPersistedForAuditingInTableWithFormat, DataExport.PersistedTempTableName));                            
                        }
                    }
                    catch(Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        //Dont bother failing the activity as just an issue with the state DB
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override string GetPulseMessage()
        {
            var action = ProcessAction as ActionChannelExecution;

            if (_rowCount == 1)
            {
                if (action.OfferID.HasValue)
                    return string.Format("{0} row has been exported via channel '{1}' as part of offer '{2}' by activity '{3}' in {5} '{4}'", _rowCount.ToString(), action.Channel.Name, action.OfferName, action.ActivityName, ((IProcessInstanceDataflow)ProcessInstance).InteractionName, ((IProcessInstanceDataflow)ProcessInstance).WorkflowType.ToLower());
                else
                    return string.Format("{0} row has been exported to file {1} by activity {2} in {4} '{3}'", _rowCount.ToString(), ExportFileName, action.OriginalActivityName, ((IProcessInstanceDataflow)ProcessInstance).InteractionName, ((IProcessInstanceDataflow)ProcessInstance).WorkflowType.ToLower());
            }
            else
            {
                if (action.OfferID.HasValue)
                    return string.Format("{0} rows have been exported via channel '{1}' as part of offer '{2}' by activity '{3}' in {5} '{4}'", _rowCount.ToString(), action.Channel.Name, action.OfferName, action.ActivityName, ((IProcessInstanceDataflow)ProcessInstance).InteractionName, ((IProcessInstanceDataflow)ProcessInstance).WorkflowType.ToLower());
                else
                    return string.Format("{0} rows have been exported to file {1} by activity {2} in {4} '{3}'", _rowCount.ToString(), ExportFileName, action.OriginalActivityName, ((IProcessInstanceDataflow)ProcessInstance).InteractionName, ((IProcessInstanceDataflow)ProcessInstance).WorkflowType.ToLower());
            }
        }

        protected override bool IsExportRequiredInTestMode
        {
            get
            {
                var action = ((ActionChannelExecution)ProcessAction);
                if (action == null)
                    return false;
                var channel = action.Channel;
                if (channel == null)
                    return false;

                return (channel is ChannelDataExtract && (channel as ChannelDataExtract).IsExportRequiredInTestMode);
            }
        }

        protected override bool IsDatabaseOnlyExport
        {
            get
            {
                var channel = ((ActionChannelExecution)ProcessAction)?.Channel as ChannelDataExtract;

                if(channel != null)
                {
                    if (channel.TargetFileConfiguration?.ExtractLocationType == eExtractLocation.DatabaseTable)
                        return true;
                }

                return false;
            }
        }

        protected override void ApplyDataExportSettings(DataExport dataExport)
        {
            var channel = ((ActionChannelExecution)ProcessAction)?.Channel as ChannelDataExtract;

            if (channel != null)
            {
                if (channel.TargetFileConfiguration?.ExtractLocationType == eExtractLocation.DatabaseTable)
                {
                    dataExport.DisableFileGeneration = true;
                    dataExport.IsPersistTempTableEnabled = true;
                    dataExport.PersistedTempTableName = $"NORTALIA_Export_{ChannelExecutionID}_{Guid.NewGuid().ToString().Replace("-", "")}";
                    if (channel.TargetFileConfiguration.IsFileNameMaskRequired)
                    {
                        var textBuilder = channel.TargetFileConfiguration.FileNameTextBuilder;
                        if (textBuilder != null)
                        {
                            var maskResult = TranslateMask(textBuilder);
                            if (!string.IsNullOrEmpty(maskResult))
                            {
                                dataExport.PersistedTempTableName = QueryGenerator.QueryGeneratorHelper.RemoveIllegalCharacters($"NORTALIA_{maskResult}");
                            }
                        }
                    }

                    if(dataExport.PersistedTempTableName.Length > ProcessInstance.QueryGenerator.MaximumObjectNameLength)
                    {
                        dataExport.PersistedTempTableName = dataExport.PersistedTempTableName.Substring(0, ProcessInstance.QueryGenerator.MaximumObjectNameLength);
                    }

                    if (channel.TargetFileConfiguration.DaysToPersistExportTable > 0)
                        TempTablePersisted = channel.TargetFileConfiguration.DaysToPersistExportTable;
                    else
                        TempTablePersisted = 365;
                }
            }
        }

        protected override bool IsExecuteFulfillmentRequiredInTestMode
        {
            get
            {
                return IsExportRequiredInTestMode;
            }
        }
    }
}
