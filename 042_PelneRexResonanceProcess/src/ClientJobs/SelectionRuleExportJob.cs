/*
 * Runs a selection-rule export on the server by building a one-block process around
 * BlockDataExport and running it through a ProcessManager. Before that it refuses demo licenses,
 * PII vaults and vault-sourced template attributes. On anonymous databases it allows only one
 * permitted field per export and only rules matching at least the configured minimum count. Output
 * goes to a new GUID-named folder under the job's OutputWriter, and commands the process raises
 * are routed back to the job. The results carry that folder, the produced assets and the export
 * count, and the process log is copied to the job on success and failure.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.General;
using PelneRex.Resonance.Process.General.ProcessBlock;
using PelneRex.Resonance.Process.General.ProcessInstance;
using PelneRex.Resonance.Process.ProcessManager;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class SelectionRuleExportJob : ClientJobBase
    {
        public SelectionRuleExportDefinition Definition { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // Checked before the try, so this refusal skips the logging in the catch below.
            if (this.IsDemoLicense)
            {
                throw new UserException("The current license does not permit file exports");
            }

            // Declared outside the try so the catch can still copy the log of a process that was
            // created before the failure.
            IProcessInstance processInst = null;
            try
            {
                if (connectionDetails.DatabaseObjects.IsAnonymousDB)
                {
                    // When the allowed key list is null the per-column check is skipped, and only
                    // the single-field limit below applies.
                    if (connectionDetails.DatabaseObjects.AnonymousDBExportableKeys != null)
                    {
                        foreach (var item in Definition.ExportTemplate.Attributes)
                        {
                            // Only column and parameter attributes are checked. Each must match an
                            // allowed key by case-insensitive name, and null keys are ignored.
                            // Example: allowed keys {"Age"} accept column "AGE" but reject
                            // "Income".
                            if (item.Attribute != null &&
                                (
                                    (item.Attribute is AttributeColumn || item.Attribute is AttributeParameter) &&
                                    !connectionDetails.DatabaseObjects.AnonymousDBExportableKeys.Where(k => k != null && k.Equals(item.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                )
                            {
                                throw ClientJobsUserException.ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase();
                            }
                        }
                    }
                    // Even permitted fields go out one at a time: a template with two attributes
                    // fails here.
                    if (Definition.ExportTemplate.Attributes.Count > 1)
                    {
                        throw ClientJobsUserException.OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase();
                    }
                }

                if (connectionDetails.DatabaseObjects.IsPIIVault)
                {
                    throw new UserException("Exports cannot be executed directly against a PII Vault");
                }

                SelectionRuleExportResults results = new SelectionRuleExportResults();
                results.Selection = Definition.Selection;
                string fileName = Definition.FileName;
                // Removes every character the platform forbids in file names by placing them,
                // escaped, in one regex character class; e.g. "a:b?.csv" becomes "ab.csv" on
                // Windows.
                fileName = new Regex($"[{Regex.Escape(new string(Path.GetInvalidFileNameChars()))}]").Replace(fileName, "");

                if (connectionDetails.DatabaseObjects.DatabaseAccess != null)
                {
                    // Automatic retries are switched off on this connection's database access for
                    // the export.
                    connectionDetails.DatabaseObjects.DatabaseAccess.IsRetryEnabled = false;
                }

                var instManager = new ProcessManager.ProcessManager(connectionDetails, this.OutputWriter);

                // Each run gets its own new folder. Its name is also used as the block's
                // RelativeFilePath and returned as FolderID.
                Guid folderID = Guid.NewGuid();

                // Create folder
                var folderString = folderID.ToString();
                OutputWriter.CreateRelativeDirectory(folderString);

                // Test overrides are applied to the Selection only when the rule supports
                // placeholder parameters.
                if (Definition.TestMetaitems != null && Definition.Selection.IsPlaceholderParametersSupported)
                {
                    Definition.TestMetaitems.ApplyOverrides(Definition.Selection);
                }

                // Repeats the vault check from the definition's validation, so an unvalidated
                // definition still fails before anything runs.
                if (Definition.ExportTemplate?.Attributes?.Any(a => a.Attribute?.DatabaseTable?.SourceDatabase?.IsPIIVault ?? false) ?? false)
                {
                    throw PelneRexException.WithMessage("The export template contains attributes sourced from a PII Vault");
                }

                // On anonymous databases the rule's match count must reach AnonymousDBCountLimit.
                // The count comes from the document database or a generated count query. Example:
                // with a limit of 10, a count of 9 fails and 10 passes.
                if (connectionDetails.DatabaseObjects.IsAnonymousDB && Definition.Selection != null)
                {
                    long count = 0;
                    if (connectionDetails.DatabaseObjects.IsDocumentDatabaseMode)
                    {
                        // In document mode the selection is cast to DocumentDatabaseDecision,
                        // which throws InvalidCastException for any other rule type.
                        var executionContext = connectionDetails
                           .DatabaseObjects
                           .DocumentDatabaseFactory
                           .GetDatabaseConnector()
                           .GetNewExecutionContext(((DocumentDatabaseDecision)Definition.Selection).DocumentDefinition);
                        executionContext.AddFilterRule((DocumentDatabaseDecision)Definition.Selection);

                        count = executionContext.GetCount();
                    }
                    else
                    {
                        var countQuery = connectionDetails.DatabaseObjects.QueryGenerator.GetCountQueryString(Definition.Selection, true);
                        count = connectionDetails.DatabaseObjects.DatabaseAccess.GetCount(countQuery);
                    }
                    if (count < connectionDetails.DatabaseObjects.AnonymousDBCountLimit)
                    {
                        throw ClientJobsUserException.RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase(
                            connectionDetails.DatabaseObjects.AnonymousDBCountLimit);
                    }
                }

                // A relational template with no resolution that points at the selection's database
                // takes the rule's resolution level. This changes the template object held by the
                // definition.
                if (!Definition.ExportTemplate.IsDocumentDatabase
                    && Definition.ExportTemplate.Resolution == null
                    && Definition.ExportTemplate.DatabaseID != null
                    && Definition.ExportTemplate.DatabaseID == Definition.Selection?.DatabaseID)
                {
                    Definition.ExportTemplate.Resolution = Definition.Selection?.GetSelectionRule().ResolutionLevel;
                }

                // Create a process instance for a file export
                var blockExport = new BlockDataExport(
                    Definition.ExportTemplate,
                    folderString,
                    fileName)
                {
                    RelativeFilePath = folderID.ToString(),
                    SampleMode = Definition.SampleMode,
                    SamplePercentVolume = Definition.SamplePercentVolume,
                    SamplingPriorityAttribute = Definition.SamplingPriorityAttribute,
                    PercentSample = Definition.PercentSample,
                    TotalSample = Definition.TotalSample,
                    DisableCopy = Definition.DisableCopy
                };

                // The selection is the block's only filter, so the export covers exactly the
                // records the rule matches.
                blockExport.Filters.Add(Definition.Selection);

                var newProc = new ProcessGeneral();
                newProc.AddInitialProcesBlock(blockExport);

                processInst = newProc.GetInstance();
                processInst.OutputWriter = this.OutputWriter;
                // Subscribed before the instance is added and triggered, so commands raised during
                // the run reach RequestCommand.
                processInst.OnCommandRequest += processInstance_OnCommandRequest;

                // Add process instance to process collection
                var exportInstID = instManager.AddProcessInstance(processInst);

                // Trigger the process to start
                instManager.TriggerProcessInstance(exportInstID);

                // The state is read right after triggering, so the run is treated as finished at
                // this point.
                var processInstance = instManager.GetProcessInstance(exportInstID);

                // A failed run rethrows the process's own error when it has one, otherwise a
                // generic data-export failure.
                if (processInstance.CurrentState == ProcessState.Failed)
                {
                    if (processInstance.Error != null)
                        throw processInstance.Error;
                    throw ClientJobsUserException.DataExportFailed();
                }

                processInst.OnCommandRequest -= processInstance_OnCommandRequest;

                // The block instance is found by the ID of the block definition built above and
                // cast to read Assets and ExportCount.
                var exportProc = (BlockInstanceDataExport)instManager
                    .GetProcessInstance(exportInstID)
                    .GetProcessBlockInstance(blockExport.ID);

                results.FolderID = folderID;
                results.Assets = exportProc.Assets;
                results.ExportCount = exportProc.ExportCount;

                // E.g. 250 exported records gives "Exported 250 records".
                this.LastStatusMessage = string.Format("Exported {0} records", exportProc.ExportCount.ToString());
                this.Log = processInst.Log.ToString();

                return results;
            }
            catch (Exception e)
            {
                // The log is kept on failure too, but only if the process instance was created.
                if (processInst != null)
                {
                    this.Log = processInst.Log.ToString();
                }
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Forwards the command to the job's RequestCommand and returns its result and error
        /// through args. Exceptions are stored in args.Error instead of propagating into the
        /// running process.
        /// </summary>
        private void processInstance_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            try
            {
                args.Result = this.RequestCommand(args.Command, out Exception e);
                args.Error = e;
            }
            catch (Exception e)
            {
                args.Error = e;
            }
        }

        /// <summary>
        /// Describes the job's file by the selection rule's ID and name, or returns an empty
        /// JobFileDetails without a rule. The connection and objectID are not used.
        /// </summary>
        public override JobFileDetails GetFileDetails(string opsConnection, Guid objectID)
        {
            if (Definition.Selection == null)
            {
                return new JobFileDetails();
            }

            return new JobFileDetails()
            {
                ID = Definition.Selection.ID,
                Name = Definition.Selection.Name
            };
        }
    }
}
