/*
 * Runs the server-side visualization widgets of a finished dataflow and records where their
 * results are stored in the "Output counts" result set. It takes the widget container from the
 * template's override, or else from its output definition, and reloads it from the operation
 * database. It then writes each VisualizationMeta entry into that result set. Each
 * server-executable widget runs once over the whole output, and once more for each end output that
 * has a matching row. If the "Output counts" result set is absent, nothing runs.
 */
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Logging;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Data;
using PelneRex.Shared.Serialization;

using PelneRex.Shared.Personalization;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// An instance of a dataflow being executed.
    /// </summary>
    public partial class DataflowInstance : AudienceInstanceBase
    {
        #region VisualizationMeta

        public void ExecuteWidgets()
        {
            try
            {
                // The override wins whenever it is set; the output definition's widget is used
                // only when there is no override.
                var visizualization = DataflowTemplate.VisualizationWidgetOverride ?? DataflowTemplate?.OutputDefinition?.VisualizationWidget;
                if (visizualization == null)
                {
                    return;
                }

                try
                {
                    using (var sdc = new StorageDataContext(this.ConnectionStrings.OperationDatabase))
                    {
                        // Reloads the container with its references so that its configuration is
                        // complete; anything that is not a PagePartContainer leaves the template's
                        // copy in use.
                        var loaded = sdc.GetSerializationObject(visizualization.ID, getReferences: true, sessionObject: null, processCache: false);
                        if (loaded is PelneRex.Shared.Personalization.PagePartContainer)
                        {
                            visizualization = loaded as PelneRex.Shared.Personalization.PagePartContainer;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A load failure is logged and swallowed, and execution continues with the
                    // template's copy of the container.
                    ex.HandleException("Business Error");
                }
                var configuration = visizualization.Configuration;

                ObservableCollection<IBlockOutput> outputEnds = new ObservableCollection<IBlockOutput>();
                var resolvedIntial = (IBlockDataflow)DataflowTemplate.IntialProcessBlock;
                // Fills outputEnds with the end outputs reachable from the initial block; their
                // count later decides between a single row entry and one run per output.
                resolvedIntial.GetEndOutputs(outputEnds);
                // Widget IDs and meta entries need this result set to live in, so its absence
                // stops everything below, meta included.
                var outputCounts = Results.GetResultSet("Output counts");
                if (outputCounts == null)
                {
                    return;
                }
                if (VisualizationMeta?.Any() == true)
                {
                    foreach (var viz in VisualizationMeta)
                    {
                        string resultSetKey = "Visualization Meta";
                        if (viz.IsNonDisplayProperty == true)
                        {
                            resultSetKey = "Hidden Visualization Meta";
                        }
                        // A set GuidValue is stored in place of Value, so an entry with both keeps
                        // only the Guid.
                        if (viz.GuidValue != null)
                        {
                            outputCounts.AddResultSetInformation(viz.Name, viz.GuidValue.Value, resultSetKey);
                        }
                        else
                        {
                            outputCounts.AddResultSetInformation(viz.Name, viz.Value, resultSetKey);
                        }
                    }
                }

                if (configuration.ItemExists("Widgets"))
                {
                    var widgets = configuration.GetItem("Widgets") as PelneRex.Shared.Personalization.PagePartConfigItemSerializorCollection;
                    if (widgets != null)
                    {
                        // Non-widget items are filtered out, and the ToList snapshot keeps the
                        // loop off the live collection.
                        foreach (var widget in widgets.Values.Where(w => w is IWidget).ToList())
                        {
                            if (widget is IServerExecutionWidget)
                            {
                                var executableWidget = widget as IServerExecutionWidget;
                                if (executableWidget.IsServerExecutionSupported(true) == true)
                                {
                                    // Empty input lists give a filter over the whole output rather
                                    // than a single end.
                                    IDatabaseRule outputOverallFilter = GetOutputFilter(new ObservableCollection<DataflowInput>(), new ObservableCollection<MetadataInput>());
                                    // The identifier combines the workflow association, the
                                    // process association and the widget ID, and is stored
                                    // encrypted under the "Widget" key.
                                    var widgetUniqueId = EncryptionHelper.Encrypt($"{WorkflowAssociationInstanceID}_{ProcessAssociationID}_{widget.ID}", "WIDGET_ID_ENCRYPTION_KEY");
                                    executableWidget.ExecuteOnServer(ConnectionDetails, DataflowTemplate.OutputDefinition.ResolutionLevel, outputOverallFilter, widgetUniqueId, false, 120000);
                                    outputCounts.AddResultSetInformation(widget.ID.ToString(), widgetUniqueId, "Widget");

                                    // With zero or one end output, the overall identifier is
                                    // attached to the first row only, and skipped when there are
                                    // no rows.
                                    if (outputEnds.Count <= 1)
                                    {
                                        if (outputCounts.Rows.Count > 0)
                                        {
                                            outputCounts.Rows.First().AddRowInformation(widget.ID.ToString(), widgetUniqueId, "Widget");
                                        }
                                    }
                                    else
                                    {
                                        // Example: with ends "A" and "B" and rows labelled "A" and
                                        // "B", the widget runs three times (overall, A, B), and
                                        // each row gets its own identifier with the sample name
                                        // appended; an end without a matching row is skipped.
                                        foreach (var output in outputEnds)
                                        {
                                            var matchingRow = outputCounts.Rows.FirstOrDefault(r => r.Label == output.SampleName);
                                            if (matchingRow != null)
                                            {
                                                widgetUniqueId = EncryptionHelper.Encrypt($"{WorkflowAssociationInstanceID}_{ProcessAssociationID}_{widget.ID}_{output.SampleName}", "WIDGET_ID_ENCRYPTION_KEY");
                                                outputOverallFilter = GetOutputFilter(new ObservableCollection<DataflowInput>() { new DataflowInput() { InputID = output.OutputID, InputName = output.SampleName } }, new ObservableCollection<MetadataInput>());
                                                executableWidget.ExecuteOnServer(ConnectionDetails, DataflowTemplate.OutputDefinition.ResolutionLevel, outputOverallFilter, widgetUniqueId, false, 120000);
                                                matchingRow.AddRowInformation(widget.ID.ToString(), widgetUniqueId, "Widget");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                // The exception is logged and then rethrown, so callers still see the failure.
                throw;
            }
        }

        #endregion

        /// <summary>
        /// As a struct, a copy duplicates BlockID but shares both list references, so list edits
        /// through a copy reach the original while BlockID changes do not.
        /// </summary>
        private struct InsertIntoContactHistory_Defintion
        {
            public List<string> SampleList;
            public List<string> AdditionalFields;
            public Guid BlockID { get; set; }
        }
    }
}
