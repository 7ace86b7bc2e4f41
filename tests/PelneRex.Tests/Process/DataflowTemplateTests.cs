/*
 * Unit tests of the audience data flow model, built in memory with no database. A helper builds a
 * flow whose first block is a filter feeding a split with two percent outputs. The tests then
 * check the flow's end outputs and output summary, and how sample-name uniqueness is judged. They
 * also check percentage validation on splits and cell lists, block lookup through an embedded
 * flow, clipboard paste of a block together with its selected children, and how a data processing
 * block's bands react when its project changes.
 */
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using Xunit;

namespace PelneRex.Tests.Process;

public class DataflowTemplateTests
{
    /// <summary>
    /// Builds one split output in percent mode; a null percent leaves Value unset, which is how
    /// output B stands for the remainder.
    /// </summary>
    private static BlockOutputSplitRule Output(BlockSplitRule split, string name, decimal? percent) =>
        new BlockOutputSplitRule(name, split) { SamplePercentVolume = ePercentVolume.Percent, Value = percent };

    // A filter "All" feeding a split "Split" with outputs A (60 %) and B (the rest).
    private static (DataflowTemplate Flow, BlockFilter All, BlockSplitRule Split) FilterThenSplit(decimal? percentA = 60m, decimal? percentB = null)
    {
        var flow = new DataflowTemplate("Flow", new DataflowTemplateDefinition("Def"));
        var all = new BlockFilter("All");
        // "All" is the flow's only initial block, so every other block hangs below it.
        flow.AddInitialProcesBlock(all);
        var split = new BlockSplitRule("Split");
        split.AddNewSample(Output(split, "A", percentA));
        split.AddNewSample(Output(split, "B", percentB));
        // The split is attached only after both outputs are added, so it joins the flow already
        // carrying A and B.
        all.AddChild(split);
        return (flow, all, split);
    }

    [Fact]
    public void Data_flow_runs_its_blocks_in_order_and_ends_in_the_split_outputs()
    {
        var (flow, _, split) = FilterThenSplit();

        // The filter's single output feeds the split, so only the split's outputs are end outputs.
        Assert.Equal(new[] { "A", "B" }, flow.ProcessOutputs.Select(o => o.SampleName));

        // The summary lists the filter's own output "All" first, then the split's outputs. Each
        // row names its block and the output feeding it. Only A and B are flagged as data flow
        // outputs, because "All" feeds onward.
        var summary = flow.GetOutputSummaryList();
        Assert.Equal(new[] { "All", "A", "B" }, summary.Select(s => s.OutputName));
        Assert.Equal(new[] { false, true, true }, summary.Select(s => s.IsDataflowOutput));
        Assert.Equal(new[] { "All", "Split", "Split" }, summary.Select(s => s.BlockName));
        Assert.Equal(new[] { null, "All", "All" }, summary.Select(s => s.ParentOutputName));

        var samples = split.SampleDefinitions;
        Assert.Equal(new[] { "A", "B" }, samples.Select(s => s.SampleName));
        Assert.Equal(ePercentVolume.Percent, samples[0].SamplePercentVolume);
        // The decimal 60 given in Output is read back as the double 60.0.
        Assert.Equal(60.0, samples[0].Value);
        Assert.Null(samples[0].Filter);
        Assert.Null(samples[1].Value);
        // 60 plus an unset B does not exceed 100, so the capping issue is absent.
        Assert.DoesNotContain((string)ValidationIssue.CappingValuesAreSelectingMoreThan100("Split"), split.ValidationIssues);
    }

    [Fact]
    public void Sample_names_are_unique_without_case_or_spaces_and_a_removed_output_leaves_the_flow()
    {
        var (flow, _, split) = FilterThenSplit();

        // " a " clashes with the existing "A" once spaces are trimmed and case is ignored; "C" is
        // free.
        Assert.False(flow.IsSampleNameUnique(" a "));
        Assert.True(flow.IsSampleNameUnique("C"));

        // Removing by name from the block's outputs also drops it from the flow's end outputs, and
        // frees the name for reuse.
        Assert.True(split.BlockOutputs.Remove("A"));
        Assert.Equal(new[] { "B" }, flow.ProcessOutputs.Select(o => o.SampleName));
        Assert.True(flow.IsSampleNameUnique("A"));
    }

    [Fact]
    public void Split_percentages_over_100_are_reported()
    {
        // 70 + 40 = 110, over 100, so the split reports the capping issue under its own name.
        var (_, _, split) = FilterThenSplit(70m, 40m);

        Assert.Contains((string)ValidationIssue.CappingValuesAreSelectingMoreThan100("Split"), split.ValidationIssues);
    }

    [Fact]
    public void Nested_blocks_include_those_of_an_audience_embedded_below_the_first_block()
    {
        var (flow, all, _) = FilterThenSplit();
        var inner = new DataflowTemplate("Inner", new DataflowTemplateDefinition("Def"));
        inner.AddInitialProcesBlock(new BlockFilter("Nested"));
        // The embedded flow sits below the first block, so its "Nested" filter is reached only
        // through it.
        all.AddChild(new BlockEmbeddedDataflow(inner));

        // Passing true makes GetBlocks descend into embedded flows; the default call stops at the
        // flow's own blocks.
        Assert.Contains("Nested", flow.GetBlocks<IBlock>(true).Select(b => b.Name));
        Assert.DoesNotContain("Nested", flow.GetBlocks<IBlock>().Select(b => b.Name));
    }

    [Fact]
    public void Copied_block_with_two_selected_children_is_pasted_once_holding_both()
    {
        var flow = new DataflowTemplate("Flow", new DataflowTemplateDefinition("Def"));
        var all = new BlockFilter("All");
        flow.AddInitialProcesBlock(all);
        var a = new BlockFilter("A");
        var b = new BlockFilter("B");
        all.AddChild(a);
        all.AddChild(b);

        // The selection lists the children before their parent. The paste still returns a single
        // top block "All" that holds A and B, not three separate blocks.
        var pasted = new AudienceBlockClipboardItem(new List<IBlock> { a, b, all })
            .GetCopiedActivities(new SessionObjects(), new DataflowTemplate("Target", new DataflowTemplateDefinition("Def")));

        var top = Assert.Single(pasted);
        Assert.Equal("All", top.Name);
        Assert.Equal(new[] { "A", "B" }, top.Children.Select(c => c.Name));
    }

    [Fact]
    public void Data_processing_block_drops_the_bands_of_its_previous_project()
    {
        var block = new BlockDataProcessing("Score");
        block.DMProject = new DataManagementProject { ID = Guid.NewGuid() };
        block.Bands.Add(new BlockOutputDataProcessing("High", block));

        // A project with a new ID replaces the first one, and the "High" band made under it is
        // dropped, leaving only "Top".
        block.DMProject = new DataManagementProject { ID = Guid.NewGuid() };
        block.Bands.Add(new BlockOutputDataProcessing("Top", block));

        Assert.Equal(new[] { "Top" }, block.BlockOutputs.Select(o => o.SampleName));
    }

    [Fact]
    public void Cell_list_reports_percentages_over_100_once_a_row_switches_to_percent()
    {
        var cells = new CellListTemplate();
        // The first row starts in percent mode at 70, while the second holds 50 without that rule,
        // so at first the total in percent is 70.
        var first = new CellCodeRow { SamplingRule = eCellCodeSamplingRule.Percent, PercentSample = 70 };
        var second = new CellCodeRow { PercentSample = 50 };
        cells.Cells.Add(first);
        cells.Cells.Add(second);

        // Switching a row that is already in the list to percent makes the total 70 + 50 = 120,
        // and the list must pick up this change to report it.
        second.SamplingRule = eCellCodeSamplingRule.Percent;

        Assert.Contains((string)ValidationIssue.PercentageSamplingExceeds100ForSomeCells(), cells.ValidationIssues);
    }
}
