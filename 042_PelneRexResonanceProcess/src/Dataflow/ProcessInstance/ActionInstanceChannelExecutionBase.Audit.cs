using System;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

/// <summary>
/// The audit file step of Play, which no other piece held.
/// </summary>
public abstract partial class ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Writes the audit file of this channel execution: the audience definition's audit export
    /// template, run over the contacts the execution selected (the offer filter), into the
    /// execution's export folder. The definition's AuditExportFileMode says in which runs files are
    /// made (test runs are sandbox runs). A failure is logged and does not fail the send.
    /// </summary>
    protected void GenerateAuditFiles()
    {
        try
        {
            var instance = (IProcessInstanceDataflow)this.ProcessInstance;
            DataflowTemplateDefinition definition = (instance.Audience as DataflowTemplate)?.OutputDefinition;
            if (definition?.AuditExportTemplate == null)
            {
                return;
            }

            bool isRequired = definition.AuditExportFileMode switch
            {
                AuditExportMode.InTestOnly => instance.IsSandBox,
                AuditExportMode.InProdOnly => !instance.IsSandBox,
                AuditExportMode.InTestAndProd => true,
                _ => false,
            };
            if (!isRequired)
            {
                return;
            }

            LogCurrentActivity("Generating audit files");
            var auditTemplate = (ExportTemplate)definition.AuditExportTemplate.CopySerializorObject(false, true, false);
            string extension = auditTemplate.OutputFormat == OutputFormat.JSONFormat ? "json"
                : auditTemplate.OutputFormat == OutputFormat.CommaSeparatedFormat && auditTemplate.ExportSettings.ColumnDelimiter == ColumnDelimiter.Comma ? "csv"
                : "txt";
            string fileName = $"Audit_{this.ChannelExecutionID}_{Guid.NewGuid()}.{extension}";

            if (this.ProcessInstance.OutputWriter.IsDirectoryCreationRequired &&
                !this.ProcessInstance.OutputWriter.RelativeDirectoryExists(this.RelativeExportFilePath))
            {
                this.ProcessInstance.OutputWriter.CreateRelativeDirectory(this.RelativeExportFilePath);
            }

            CommandInvokerContext invoker = instance.GetCommandInvokerContext();
            try
            {
                var audit = new DataExport(auditTemplate, fileName, this.RelativeExportFilePath, invoker);
                audit.Filters.Add(GetOfferFilter());
                audit.Play(this.ProcessInstance.OutputWriter, instance.ConnectionDetails, new DocumentAudienceDefinitionLoader(instance.ConnectionStrings.OperationDatabase));
            }
            finally
            {
                instance.ReleaseCommandInvokerContext(invoker);
            }

            LogCurrentActivity($"Audit file {fileName} generated");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            LogCurrentActivity("The audit file could not be generated");
        }
    }
}
