/*
 * Runs every active housekeeper listed in the database for the shared system and for each
 * installed client. It first collects connection strings for installed clients, then loads each
 * housekeeper class by assembly and class name and configures it from stored XML. Client
 * housekeepers run once per client, while shared ones run once with the given connection strings.
 * Failures are logged per client and per housekeeper so the rest still run. Afterwards the task
 * details XML is passed to each client's audit email, and the result is written back into the
 * task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.ClientAccess;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Shared.Housekeeping
{
    /// <summary>
    /// Housekeeper task to cleanup and perform regular system maintenance tasks
    /// </summary>
    public class HousekeeperTask : TaskProcessorBase
    {
        /// <summary>
        /// Performs a task with the given ID (used by the task manager)
        /// </summary>
        /// <param name="clientID">Client ID to run the task against, for shared tasks this will be Guid.Empty</param>
        /// <param name="task">Task to perform</param>
        /// <param name="connectionStrings">Connection strings for databases that should be used for this task</param>
        public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings)
        {
            try
            {
                Dictionary<Guid, ConnectionStrings> clientConnectionStrings = new Dictionary<Guid, ConnectionStrings>();

                // The client list is built in its own context before any housekeeper runs.
                // Dictionary.Add throws on a duplicate ClientID, which ends the whole task through
                // the outer catch.
                using (PulseContext pulseDataModelContext = ContextHelper.GetPulseContext(connectionStrings.ClientAccess))
                {
                    foreach (NortaliaClients currentClient in pulseDataModelContext.NortaliaClients.AsNoTracking())
                    {
                        if (currentClient.Status == ClientStatus.Installed.ToString())
                        {
                            clientConnectionStrings.Add(currentClient.ClientID, ClientAccessHelper.GetConnectionStrings(currentClient.ClientID));
                        }
                    }
                }

                using (PulseContext pulseDataModelContext = ContextHelper.GetPulseContext(connectionStrings.ClientAccess))
                {
                    foreach (OpHousekeeper housekeeper in pulseDataModelContext.OpHousekeepers.AsNoTracking().Where(h => h.IsActive))
                    {
                        try
                        {
                            Assembly assembly = null;
                            try
                            {
                                // An assembly that cannot be loaded is logged at Information level
                                // and skipped rather than failing the run.
                                assembly = Assembly.Load(housekeeper.AssemblyName);
                            }
                            catch (Exception)
                            {
                                LoggerHelper.Log(Globalization.Shared.UnableToLocateAssembly + " " + housekeeper.AssemblyName, TraceEventType.Information, "Business Error");
                                continue;
                            }

                            Type hkType = assembly.GetType(housekeeper.ClassName);
                            if (hkType == null)
                            {
                                LoggerHelper.Log(String.Format(Globalization.Shared.UnableToLocateHousekeeperTypeInAssembly, housekeeper.ClassName, housekeeper.AssemblyName), TraceEventType.Information, "Business Error");
                                continue;
                            }

                            // A class that does not implement IHousekeeper is skipped without any
                            // log entry.
                            var housekeeperClass = assembly.CreateInstance(housekeeper.ClassName);

                            if (housekeeperClass is IHousekeeper)
                            {
                                IHousekeeper housekeeperBase = housekeeperClass as IHousekeeper;

                                if (!string.IsNullOrWhiteSpace(housekeeper.Configuration))
                                {
                                    housekeeperBase.SetConfiguration(XElement.Parse(housekeeper.Configuration));
                                }

                                if (housekeeperBase.IsClientHousekeeper)
                                {
                                    foreach (KeyValuePair<Guid, ConnectionStrings> clientConnStrings in clientConnectionStrings)
                                    {
                                        // The current client's ID is set for the thread during its
                                        // run and reset to Guid.Empty in finally, so it does not
                                        // leak into the next client or the shared housekeepers.
                                        ClientDetails.ThreadClientID = clientConnStrings.Key;

                                        try
                                        {
                                            housekeeperBase.PerformHousekeeping(clientConnStrings.Value, clientConnStrings.Key, this);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure for one client is logged and the loop
                                            // continues with the next client.
                                            LoggerHelper.HandleException(ex, "Business Error");
                                        }
                                        finally
                                        {
                                            ClientDetails.ThreadClientID = Guid.Empty;
                                        }
                                    }
                                }
                                else
                                {
                                    // Shared housekeepers get a null client ID, which
                                    // HousekeeperBase passes to its logger.
                                    housekeeperBase.PerformHousekeeping(connectionStrings, null, this);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }

                XElement taskDetail = null;
                // Blank or unparseable details fall back to an empty "task" element, so every
                // client's audit email still receives an element.
                if (!string.IsNullOrWhiteSpace(task.TaskDetails))
                {
                    taskDetail = ContextHelper.ConvertStringtoXML(task.TaskDetails);
                }
                if (taskDetail == null)
                {
                    taskDetail = new XElement("task");
                }

                foreach (KeyValuePair<Guid, ConnectionStrings> clientConnStrings in clientConnectionStrings)
                {
                    try
                    {
                        // The same element is passed to every client in turn, so any changes one
                        // call makes to it are visible to the next call and end up in the stored
                        // details.
                        RequestAuditHelper.SendAuditEmail(clientConnStrings.Value, taskDetail);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                // The element is stored back after all audit emails, including when individual
                // emails failed.
                task.TaskDetails = ContextHelper.ConvertXMLtoString(taskDetail);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Executes a given business command linked to the task command source
        /// </summary>
        /// <param name="command">Command to process</param>
        /// <param name="exception">Exception that occurred during the command processing, null if no exception occurred</param>
        /// <returns>The result of the task, usually an instance of an IQueryable or ApplicationExceptionBase</returns>
        public object RequestExternalCommand(IWorkflowCommand command, out Exception exception)
        {
            // This exposes the base RequestCommand publicly; HousekeeperBase keeps this task as
            // ParentTask during a run, so a housekeeper can issue commands through it.
            return this.RequestCommand(command, out exception);
        }
    }
}
