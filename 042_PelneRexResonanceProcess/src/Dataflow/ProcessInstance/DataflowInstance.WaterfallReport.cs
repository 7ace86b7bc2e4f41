/*
 * Builds a one-sheet Excel waterfall report for a dataflow audience run and registers the workbook
 * as an instance asset. BuildWaterfallReport first writes a summary band about the audience. It
 * then walks BlockInstances in order, carrying each block's output counts forward in a label-keyed
 * dictionary so that later blocks can show their input count and drop-off. Detail rows come from
 * each block's result sets, and rows from the block's waterfall files are pulled in with
 * ImportAllRows. The workbook is written either straight into the waterfall directory or to a
 * local temporary folder and then copied through OutputWriter, and any exception is logged rather
 * than thrown.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared;
using ExcelReporting = PelneRex.Resonance.Shared.ExcelReporting;
using PelneRex.Resonance.Shared.ExcelReporting;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

public partial class DataflowInstance : AudienceInstanceBase
{

	/// <summary>
	/// Does nothing unless selection waterfalls are required and the waterfall directory already
	/// exists. The sheet, the leftover-file cleanup, the workbook write and the asset registration
	/// then run strictly in that order, each depending on the step before it.
	/// </summary>
	private void BuildWaterfallReport()
	{
		// Every failure below is caught at the end and logged, so the caller never sees an
		// exception. If something throws after the workbook is written but before Assets.Add, the
		// file is left in the directory with no asset entry.
		try
		{
			if (!AreSelectionWaterfallsRequired)
				return;
			// The existence check goes through DirectoryInfo, so WaterfallDirectory must resolve
			// on the local file system here, while the workbook itself is written later through
			// OutputWriter.
			var waterfallDirectory = new DirectoryInfo(WaterfallDirectory);
			if (!waterfallDirectory.Exists)
				return;

			// The workbook is built from this list, and the only sheet added to it is sheet1.
			var worksheets = new List<ExcelWorkSheet>();
			// Never assigned, so every row built with it gets null as its width argument; the
			// suppression sub rows pass 1 instead.
			int? defaultColumnWidth = null;

			// set up first sheet page with report name
			var sheet1 = new ExcelWorkSheet("Audience Waterfall", 1, null, GetExcelStylesheetBuilder());
			// Every row is seven columns wide to line up with the seven-column block table below.
			// Each summary row puts a label in column 0 and a value in column 1, and fills columns
			// 2 to 6 with empty dark cells so the band spans the full width.
			var row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Audience Name:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, Process.Name, ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);

			// The resolution row is written only when the template, its output definition and its
			// resolution level are all present; otherwise the row is omitted rather than left
			// blank.
			if (DataflowTemplate != null && DataflowTemplate.OutputDefinition != null && DataflowTemplate.OutputDefinition.ResolutionLevel != null)
			{
				row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Resolution Name:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, DataflowTemplate.OutputDefinition.ResolutionLevel.Name, ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			}

			row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Mode:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
			// A sandbox run is labelled "Test" and any other run "Production".
			if (IsSandBox)
			{
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, "Test", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, true);
			}
			else
			{
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, "Production", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, true);
			}
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);

			// Skipped when the interaction name is blank or equals the process name, so the
			// Audience Name line is not repeated.
			if (string.IsNullOrWhiteSpace(InteractionName) == false && InteractionName != Process.Name)
			{
				row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Interaction Name:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, InteractionName, ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, true);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			}

			row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Audience ID:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
			sheet1.BuildExcelWorksheet_AddCellValue(row, 1, InstanceID.ToString(), ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);

			row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Workflow ID:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
			sheet1.BuildExcelWorksheet_AddCellValue(row, 1, WorkflowAssociationInstanceID.ToString(), ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);

			// Written only when the universe size is known. The same value is the input count for
			// any block with no BlockInput, so a missing universe also leaves those blocks with a
			// blank drop-off.
			if (_contactUniverse.HasValue)
			{
				row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Universe Count:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
				sheet1.BuildExcelWorksheet_AddCellValue(row, 1, _contactUniverse.Value.ToString(), ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			}

			row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Audience Count:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
			// The audience count comes from GetOutputCount, which is given two new, empty
			// collections as its inputs.
			sheet1.BuildExcelWorksheet_AddCellValue(row, 1, GetOutputCount(new ObservableCollection<DataflowInput>(), new ObservableCollection<MetadataInput>()).ToString(), ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);

			var outputDef = DataflowTemplate?.OutputDefinition;
			// Control group lines appear only when the output definition has a global method other
			// than None and the template has not switched control groups off. Both checks must
			// pass.
			if (outputDef != null && outputDef.GlobalControlGroupMethod != eControlGroupMethod.None && DataflowTemplate.DisableControlGroups == false)
			{
				row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Global control group:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, outputDef.GlobalControlGroupMethod.ToString(), ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);

				// The rule row needs both the Rule method and a non-null rule; a rule whose name
				// is null is shown as an empty cell.
				if (outputDef.GlobalControlGroupMethod == eControlGroupMethod.Rule && outputDef.GlobalControlGroupRule != null)
				{
					row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Control group rule:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, outputDef.GlobalControlGroupRule.Name ?? string.Empty, ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, false);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				}
				else if (outputDef.GlobalControlGroupMethod == eControlGroupMethod.Volume)
				{
					// Without a value, no volume row is written at all, not even an empty one.
					if (outputDef.GlobalControlGroupVolumeValue.HasValue)
					{
						// "0.##" keeps at most two decimals and drops trailing zeros, so under
						// Percent a value of 12.5 shows as "12.5%" and 10 as "10%". Under any
						// other method, 500 shows as "500".
						string volText = outputDef.GlobalControlGroupVolumeMethod == DataSampler.ePercentVolume.Percent
							? $"{(outputDef.GlobalControlGroupVolumeValue.Value.ToString("0.##"))}%"
							: outputDef.GlobalControlGroupVolumeValue.Value.ToString("0.##");
						row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Control group volume:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, volText, ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
					}
				}

				// A null or empty suffix is reported as "_CTRL".
				string controlSuffix = string.IsNullOrEmpty(outputDef.ControlGroupSuffix) ? "_CTRL" : outputDef.ControlGroupSuffix!;
				row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Control group suffix:", ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, controlSuffix, ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
				sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "", ExcelReporting.ExcelHelper.StyleHeaderDarkBackground, false);
			}

			// Advances CurrentRow without writing any cells, which separates the summary band from
			// the table header.
			sheet1.CurrentRow++;

			row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, "Block Name", ExcelReporting.ExcelHelper.StyleMidBackgroundWhiteBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, "Block Type", ExcelReporting.ExcelHelper.StyleMidBackgroundWhiteBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, "Input Name", ExcelReporting.ExcelHelper.StyleMidBackgroundWhiteBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, "Output Name", ExcelReporting.ExcelHelper.StyleMidBackgroundWhiteBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, "Count", ExcelReporting.ExcelHelper.StyleMidBackgroundWhiteBorderTopRight, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, "Drop Off", ExcelReporting.ExcelHelper.StyleMidBackgroundWhiteBorderTopRight, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "Final Output", ExcelReporting.ExcelHelper.StyleMidBackgroundWhiteBorderTopRight, true);

			// Result labels are compared with these SampleName values to decide the "X" in the
			// Final Output column; the comparison uses plain Equals, so case must match.
			var processOutputs = DataflowTemplate.ProcessOutputs;

			// Maps an output label to its count as blocks are visited. For example, if an earlier
			// block reports "Active" = 1000 and a later block's BlockInput.SampleName is "Active"
			// with a TotalCount of 750, the later block shows 1000 as input and 250 as drop off.
			// This only works when upstream blocks come first in BlockInstances; a later write of
			// the same label replaces the earlier count.
			var outputCounts = new Dictionary<string, long>();
			foreach (IBlockInstance item in BlockInstances)
			{
				// Blocks that fail either type test are skipped entirely: they get no row and
				// record no counts for later blocks.
				if (item is IBlockInstanceDataflow dataflowInstance && item.ProcessBlock is IBlockDataflow processBlock)
				{
					// find input count
					string inputName = string.Empty;
					IBlockOutput? input = processBlock.BlockInput;
					long? inputCount = null;
					// A block with no input is measured against the universe count, which may
					// itself be null.
					if (input == null)
					{
						inputCount = _contactUniverse;
					}
					else
					{
						inputName = input.SampleName;
						// A label no earlier block produced leaves inputCount null. The block then
						// gets a blank drop-off and the "Input count = 0" row below.
						if (outputCounts.ContainsKey(inputName))
						{
							inputCount = outputCounts[inputName];
						}
					}

					// output counts
					var blockResults = dataflowInstance.Results.GetResultSet("Output counts");
					// The input count has already been read above, so a block whose output label
					// matches its own input label still sees the upstream value rather than its
					// own.
					if (blockResults != null)
					{
						foreach (var result in blockResults.Rows)
						{
							outputCounts[result.Label] = result.Value;
						}
					}

					// process block info
					row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, processBlock.Name, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
					// Replace removes every case-sensitive occurrence of " block", so a subtype of
					// "Filter block" is shown as "Filter".
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, processBlock.SubTypeName.Replace(" block", ""), ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
					sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, inputName, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
					// With exactly one result row, that row's label goes in column 3. Any other
					// row count, zero included, leaves column 3 empty and lists each label on its
					// own sub row further down. The Count cell is TotalCount, and a negative
					// TotalCount is written as an empty cell.
					if (blockResults != null && blockResults.Rows.Count == 1)
					{
						if (processOutputs.Where(oput => oput.SampleName != null && oput.SampleName.Equals(blockResults.Rows[0].Label)).Any())
						{
							sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, blockResults.Rows[0].Label, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
							if (dataflowInstance.TotalCount >= 0)
								sheet1.BuildExcelWorksheet_AddCellValue(row, 4, dataflowInstance.TotalCount.ToString(), ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);
							else
								sheet1.BuildExcelWorksheet_AddCellValue(row, 4, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);
						}
						else
						{
							sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, blockResults.Rows[0].Label, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
							if (dataflowInstance.TotalCount >= 0)
								sheet1.BuildExcelWorksheet_AddCellValue(row, 4, dataflowInstance.TotalCount.ToString(), ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);
							else
								sheet1.BuildExcelWorksheet_AddCellValue(row, 4, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);
						}
					}
					else
					{
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
						if (dataflowInstance.TotalCount >= 0)
							sheet1.BuildExcelWorksheet_AddCellValue(row, 4, dataflowInstance.TotalCount.ToString(), ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);
						else
							sheet1.BuildExcelWorksheet_AddCellValue(row, 4, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);
					}

					// drop off
					if (inputCount.HasValue && dataflowInstance.TotalCount >= 0)
						sheet1.BuildExcelWorksheet_AddCellValue(row, 5, (inputCount.Value - dataflowInstance.TotalCount).ToString(), ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);
					else
						sheet1.BuildExcelWorksheet_AddCellValue(row, 5, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);

					// final output
					if (blockResults != null && blockResults.Rows.Count == 1 && processOutputs.Where(oput => oput.SampleName != null && oput.SampleName.Equals(blockResults.Rows[0].Label)).Any())
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "X", ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTopCenter, true);
					else
						sheet1.BuildExcelWorksheet_AddCellValue(row, 6, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop);

					// sub block info
					if (inputCount == null || inputCount == 0)
					{
						// Reached when the input count is null as well as when it is zero, so a
						// block whose input label was never seen is also flagged "Input count =
						// 0". The flag row sits directly under the block row.
						row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, "Input count = 0", ExcelReporting.ExcelHelper.StyleGrayBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, false);
						sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, false);
					}
					// Files are imported here only in two shapes: a single-row block with at least
					// one file, or a multi-row block with exactly one file. A multi-row block with
					// several files skips this step and has its files matched row by row in the
					// loop further down.
					if (blockResults != null && dataflowInstance.WaterfallFiles != null)
					{
						if ((blockResults.Rows.Count == 1 && dataflowInstance.WaterfallFiles.Any()) || (blockResults.Rows.Count > 1 && dataflowInstance.WaterfallFiles.Count == 1))
						{
							// Only suppression blocks that turn on ProvideDropOffCounts get one
							// sub row per suppression; every other block that qualifies imports
							// all of its files in list order.
							if (dataflowInstance is BlockInstanceSuppressions && dataflowInstance.ProcessBlock != null && ((BlockSuppressions)dataflowInstance.ProcessBlock).ProvideDropOffCounts)
							{
								var resultSet = dataflowInstance.Results.GetResultSet("Suppression Counts");
								if (resultSet != null)
								{
									// Add subblock records
									foreach (var res in resultSet.Rows)
									{
										// Only the rows between the first and the last are listed,
										// so a result set of two or fewer rows produces no sub
										// rows, only the closing gray row.
										if (res != resultSet.Rows.First() && res != resultSet.Rows.Last())
										{
											// These rows pass a width of 1 instead of
											// defaultColumnWidth.
											row = sheet1.BuildExcelWorksheet_AddRow(7, 1);
											sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
											sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
											sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
											sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, res.Label, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
											sheet1.BuildExcelWorksheet_AddCellValue(row, 4, res.Value.ToString(), ExcelReporting.ExcelHelper.StyleGrayBackground);
											sheet1.BuildExcelWorksheet_AddCellValue(row, 5, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground);
											sheet1.BuildExcelWorksheet_AddCellValue(row, 6, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground);

											// Matched on Description with exact, case-sensitive
											// equality. The matching file's rows are imported
											// straight after its sub row, so the detail sits under
											// the suppression it belongs to.
											var fileInstance = dataflowInstance.WaterfallFiles.Where(fileInstance => fileInstance.Description == res.Label).FirstOrDefault();
											if (fileInstance != null)
											{
												// A listed file that no longer exists on disk is
												// skipped without any row or message.
												if (File.Exists(fileInstance.FilePath))
												{
													sheet1.ImportAllRows(fileInstance.FilePath);
												}
											}
										}
									}

									// An empty gray row closes the suppression list before the
									// next block.
									row = sheet1.BuildExcelWorksheet_AddRow(7, 1);
									sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
									sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
									sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
									sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
									sheet1.BuildExcelWorksheet_AddCellValue(row, 4, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground);
									sheet1.BuildExcelWorksheet_AddCellValue(row, 5, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground);
									sheet1.BuildExcelWorksheet_AddCellValue(row, 6, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground);
								}
							}
							else
							{
								foreach (var file in dataflowInstance.WaterfallFiles)
								{
									sheet1.ImportAllRows(file.FilePath);
								}
							}
						}
					}

					// add single line subblock info
					if (blockResults != null && blockResults.Rows.Count != 1)
					{
						// Each result row becomes a gray sub row under the block. With zero rows
						// the loop adds nothing, so that block ends up with an empty output column
						// and no sub rows.
						foreach (var row_ in blockResults.Rows)
						{
							// file instance exists if block has waterfall
							WaterfallReportFile? fileInstance = null;
							if (dataflowInstance.WaterfallFiles != null && dataflowInstance.WaterfallFiles.Any())
							{
								// Unlike the suppression match on Description, this lookup uses
								// Name and ignores case with invariant rules; the first match
								// wins.
								fileInstance = dataflowInstance.WaterfallFiles.Where(inst => inst.Name != null && inst.Name.Equals(row_.Label, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
							}

							row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
							sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
							sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
							sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);

							// Include extra info for segments
							var rowLabel = row_.Label;
							// AdditionalInfo is appended with no separator, so any spacing has to
							// be part of the stored text.
							if (fileInstance != null && !string.IsNullOrEmpty(fileInstance.AdditionalInfo))
								rowLabel += fileInstance.AdditionalInfo;

							// Column 3 and column 4 get the same content whichever way this check
							// goes; only column 6 depends on whether the label is a process
							// output.
							if (processOutputs.Where(oput => oput.SampleName != null && oput.SampleName.Equals(row_.Label)).Any())
							{
								sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, rowLabel, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
								sheet1.BuildExcelWorksheet_AddCellValue(row, 4, row_.Value.ToString(), ExcelReporting.ExcelHelper.StyleGrayBackground);
							}
							else
							{
								sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, rowLabel, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
								sheet1.BuildExcelWorksheet_AddCellValue(row, 4, row_.Value.ToString(), ExcelReporting.ExcelHelper.StyleGrayBackground);
							}
							sheet1.BuildExcelWorksheet_AddCellValue(row, 5, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground);
							if (processOutputs.Where(oput => oput.SampleName != null && oput.SampleName.Equals(row_.Label)).Any())
								sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, "X", ExcelReporting.ExcelHelper.StyleGrayBackgroundCentre, true);
							else
								sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, string.Empty, ExcelReporting.ExcelHelper.StyleGrayBackground, true);
							// Stores each labelled count so that a downstream block whose
							// BlockInput.SampleName equals this label finds its input count.
							outputCounts[row_.Label] = row_.Value;

							// add subblock info
							if (fileInstance != null)
							{
								if (File.Exists(fileInstance.FilePath))
								{
									// Imported after the sub row so the file's rows appear beneath
									// the segment they describe.
									sheet1.ImportAllRows(fileInstance.FilePath);
								}
							}
						}
					}
				}
			}

			// An empty pale row with a top border closes the table under the last block.
			row = sheet1.BuildExcelWorksheet_AddRow(7, defaultColumnWidth);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 0, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 1, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 2, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 3, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 4, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 5, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);
			sheet1.BuildExcelWorksheet_AddInlineStr(row, 6, string.Empty, ExcelReporting.ExcelHelper.StylePaleBackgroundBorderTop, true);

			// Called once all rows, including imported ones, are in place; only then is the sheet
			// queued for the workbook.
			sheet1.Finalise();
			worksheets.Add(sheet1);

			// delete any leftover blk*.xml files
			foreach (var file in waterfallDirectory.GetFiles("blk*.xml").OrderBy(f => f.CreationTime))
			{
				// Each delete has its own try, so a locked or missing file is left behind without
				// stopping the other deletes or the report. This cleanup runs only after every
				// ImportAllRows call above has finished.
				try
				{
					file.Delete();
				}
				catch (Exception)
				{ }
			}

			if (!worksheets.Any())
				return;

			// Gives a name such as "Audience Waterfall Spring (…).xlsx", with the template name
			// and then the instance ID in brackets.
			string outputFilename = string.Format("Audience Waterfall {0} ({1}).xlsx", DataflowTemplate.Name, InstanceID.ToString());
			// Removes the characters Windows forbids in file names, so a template named "A/B"
			// yields "Audience Waterfall AB (…).xlsx". Other characters are kept as they are.
			var regex = new Regex(@"[\\/:*?""<>|]");
			outputFilename = regex.Replace(outputFilename, "");
			var outputFilepath = OutputWriter.Combine(WaterfallDirectory, outputFilename);
			// An existing report with the same name is deleted first, so a rerun of the same
			// instance replaces it.
			if (OutputWriter.FileExists(outputFilepath))
			{
				OutputWriter.DeleteFile(outputFilepath);
			}
			var package = new ExcelPackage();
			// A plain file-system manager lets the workbook be written straight into
			// WaterfallDirectory. Any other manager goes through the local copy in the else
			// branch.
			if (OutputWriter.FileManager is PelneRex.Shared.FileSystemFileManager)
			{
				// Perform the operation directly in the file system
				package.CreateExcelReport(WaterfallDirectory, outputFilename, worksheets, GetExcelStylesheetBuilder());
			}
			else if (OutputWriter.FileManager is PelneRex.Shared.FileSystemFileManager)
			{
				// Perform the operation directly in the file system
				package.CreateExcelReport(WaterfallDirectory, outputFilename, worksheets, GetExcelStylesheetBuilder());
			}
			else
			{
				// Write locally and then copy over
				string localPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pelnerex", Guid.NewGuid().ToString());
				package.CreateExcelReport(localPath, outputFilename, worksheets, GetExcelStylesheetBuilder());
				// The read stream opens the locally written workbook, and the write stream targets
				// the same combined path as outputFilepath through OutputWriter.
				using (var readStream = new FileStream(Path.Combine(localPath, outputFilename), FileMode.Open, FileAccess.Read))
				using (var writeStream = OutputWriter.OpenWriteStream(OutputWriter.Combine(WaterfallDirectory, outputFilename)))
				{
					readStream.CopyTo(writeStream);
				}
				try
				{
					// Runs only after both using blocks have disposed their streams; deleting
					// while the local file is still open would fail. The delete is recursive and
					// removes the whole GUID-named folder.
					Directory.Delete(localPath, true);
				}
				catch (Exception)
				{
					// Don't worry about errors here, it's just a local temporary folder.
				}
			}

			// The asset is added only after the workbook has been written. Its description and
			// name both carry the template name, and it points at the sanitised file name in
			// WaterfallDirectory.
			Assets.Add(new InstanceAsset()
			{
				Description = PelneRex.Shared.Globalization.Shared.AudienceWaterfallReportFor + DataflowTemplate.Name,
				FileName = outputFilename,
				FolderPath = WaterfallDirectory,
				LocationType = AssetLocation.ResonanceServer,
				Name = string.Format("{0} Audience Waterfall Report", DataflowTemplate.Name)
			});
		}
		catch (Exception ex)
		{
			// Every failure, from sheet building to file copy, ends up here. It is logged under
			// "Business Error" and not rethrown, so the run carries on with no report asset.
			LoggerHelper.HandleException(ex, "Business Error");
		}
	}
}
