/*
 * Builds a data-management command for a dataflow process instance, sends it through the instance
 * and copies the command's log messages into the calling activity's log. RunCommand fills the
 * command's project parameters from configuration, the instance's identifiers, its sandbox flag,
 * its storage mode and its audience. It then takes the project and variable overrides from either
 * an action instance or a block instance and sets the project path for a normal run or a rollback
 * run. Any exception is logged and rethrown unchanged.
 */
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public class DataManagementHelper
    {
        /// <summary>
        /// The instance is expected to be an ActionInstanceDataManagement or a
        /// BlockInstanceDataProcessing, because dmProject is only assigned in those two branches
        /// and is used without a null check from the output-table step on.
        /// </summary>
        public static void RunCommand(IProcessInstanceDataflow processInstance, Base.ProcessInstance.IInstance instance, string inputQuery, string outputTableName, bool isRollback = false)
        {
            try
            {
                // Two settings are read from the operational database, but only
                // DataManagementDataConnection is used below.
                var values = ConfigurationHelper.GetValues(processInstance.OperationalDatabase.ConnectionString, new List<string>() { "DataManagementUploadDirectory", "DataManagementDataConnection" });
                var command = processInstance.DatabaseObjects.GetDataManagementCommand(processInstance.ConnectionStrings, false);
                command.Location = PelneRex.Shared.Commands.Location.ExecutionServer;

                // The connection name is added only when the configuration holds that key, so a
                // missing setting leaves the parameter out instead of failing.
                if (values.ContainsKey("DataManagementDataConnection"))
                    command.ProjectParameters.Add("NORTALIAConnectionName", (string)values["DataManagementDataConnection"]);

                if (processInstance.ClientID != null)
                    command.ProjectParameters.Add("NORTALIAClientID", processInstance.ClientID.Value.ToString());

                command.ProjectParameters.Add("NORTALIAWorkflowID", processInstance.WorkflowAssociationInstanceID.ToString());
                command.ProjectParameters.Add("NORTALIATestFlag", processInstance.IsSandBox.ToString());
                command.ProjectParameters.Add("NORTALIAInteractionID", processInstance.InteractionID.ToString());
                command.ProjectParameters.Add("NORTALIAWorkflowAssociationID", processInstance.WorkflowAssociationID.ToString());

                // In document-database mode the collection name comes from a DocumentAudience's
                // offer history definition. Otherwise the write schema and the default resolution
                // key column are passed, and each is skipped when its source is absent.
                if (processInstance.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    if(processInstance.Audience != null && processInstance.Audience is Process.DocumentAudiences.DocumentAudience && ((processInstance.Audience as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition != null) && ((processInstance.Audience as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition.DocumentDefinition != null))
                        command.ProjectParameters.Add("NORTALIACollectionName", (processInstance.Audience as Process.DocumentAudiences.DocumentAudience).OfferHistoryDefinition.DocumentDefinition.CollectionName);
                }
                else
                {
                    if (processInstance.QueryGenerator != null)
                        command.ProjectParameters.Add("NORTALIASchema", processInstance.QueryGenerator.WriteSchema);
                    if (processInstance.Audience != null && processInstance.Audience is DataflowTemplate && (processInstance.Audience as DataflowTemplate).DefaultResolutionLevel != null)
                        command.ProjectParameters.Add("NORTALIAResolutionKey", (processInstance.Audience as DataflowTemplate).DefaultResolutionLevel.ResolutionKey.ColumnName);
                }
                command.ProjectParameters.Add("NORTALIADataflowID", processInstance.InstanceID.ToString());

                // The sandbox flag is sent twice in two forms: NORTALIATestFlag holds the bool's
                // text ("True" or "False"), while NORTALIAIsTest holds "Y" or "N".
                if(processInstance.IsSandBox)
                    command.ProjectParameters.Add("NORTALIAIsTest", "Y");
                else
                    command.ProjectParameters.Add("NORTALIAIsTest", "N");

                DataManagementProject dmProject = null;
                List<Parameter.ParameterBasic> variableOverrides = new List<Parameter.ParameterBasic>();

                // An action instance passes its own ActivityID, while a block instance passes the
                // process association ID as the activity ID and the block name as the activity
                // name.
                if (instance is ActionInstanceDataManagement)
                {
                    var action = (instance as ActionInstanceDataManagement).ProcessAction as ActionDataManagement;
                    dmProject = action.DMProject;
                    variableOverrides = action.VariableOverrides;
                    command.ProjectParameters.Add("NORTALIAActivityID", action.ActivityID.ToString());
                    command.ProjectParameters.Add("NORTALIAActivityName", action.ActivityName);
                }
                else if (instance is BlockInstanceDataProcessing)
                {
                    var task = (instance as BlockInstanceDataProcessing).ProcessBlock as BlockDataProcessing;
                    dmProject = task.DMProject;
                    variableOverrides = task.ParameterOverrides;
                    command.ProjectParameters.Add("NORTALIAActivityID", processInstance.ProcessAssociationID.ToString());
                    command.ProjectParameters.Add("NORTALIAActivityName", task.Name);
                }

                // The output table is passed only when the project enables dataflow output and the
                // given name is not blank.
                if (dmProject.IsDataflowOutputEnabled && !string.IsNullOrWhiteSpace(outputTableName))
                {
                    command.ProjectParameters.Add("NORTALIAOutputTable", outputTableName);
                }

                // A rollback with no rollback path returns without sending any command, and a
                // rollback run never receives the SQL source query.
                if (isRollback)
                {
                    if (string.IsNullOrEmpty(dmProject.RollbackRepositoryPath))
                        return;

                    command.ProjectPath = dmProject.RollbackRepositoryPath;
                }
                else
                {
                    command.ProjectPath = dmProject.RepositoryPath;

                    command.ProjectParameters.Add("RPISQLSource", inputQuery);
                }

                // When an override with the variable's name exists, it replaces the default even
                // if its value is null. For example, a variable defaulting to 5 with a null
                // override is not sent at all, instead of being sent as 5.
                foreach (var param in dmProject.ProjectVariables)
                {
                    var varOverrides = variableOverrides.Where(ovrr => ovrr.Name == param.Name).FirstOrDefault();

                    string paramValue = null;
                    object paramValueTemp = null;

                    if (varOverrides != null)
                    {
                        if (varOverrides.Value != null)
                            paramValueTemp = varOverrides.Value;
                    }
                    else if (param.Value != null)
                        paramValueTemp = param.Value;

                    if (paramValueTemp != null)
                    {
                        // DateTime values are sent in a fixed time-then-date text format; all
                        // other values use their ToString.
                        if (paramValueTemp is DateTime)
                        {
                            DateTime dt = (DateTime)paramValueTemp;
                            paramValue = dt.ToString("HH:mm:ss dd MMM yyy");
                        }
                        else
                            paramValue = paramValueTemp.ToString();

                        if (paramValue != null)
                            command.ProjectParameters.Add(param.Name, paramValue);
                    }
                }                

                // RequestCommand reports failure through the out parameter. For a
                // DataManagementException, its log messages are copied to the activity log before
                // the exception is thrown.
                var result = processInstance.RequestCommand(command, out var commandException);
                if (commandException != null)
                {
                    if (commandException is DataManagementException && ((DataManagementException)commandException).LogMessages != null)
                    {
                        foreach (var message in ((DataManagementException)commandException).LogMessages)
                        {
                            instance.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.DataProjectLogWithFormat, message));
                        }
                    }
                    throw commandException;
                }

                // Only a result that is a list of strings is logged, one activity log entry per
                // message; any other result is ignored.
                if (result != null && result is List<string>)
                {
                    foreach (var message in (List<string>)result)
                    {                        
                        instance.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.DataProjectLogWithFormat, message));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded as a business error and then rethrown with its
                // original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
