/*
 * Checks that a value-list parameter copied with Copy(false) gets its own constrained value list.
 * Adding "Green" to the copy and removing "Red" from the original each leave the other list
 * unchanged.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using Xunit;

namespace PelneRex.Tests.Process;

public class InteractionParameterTests
{
    [Fact]
    public void Copied_value_list_parameter_is_edited_apart_from_its_original()
    {
        var original = new MetaItemBasic("Colour", "Red", ColumnDataType.String);
        original.AddConstrainedItemString("Red");
        original.AddConstrainedItemString("Blue");
        var copy = (MetaItemBasic)original.Copy(false);

        copy.AddConstrainedItemString("Green");
        original.ConstrainedValueList.RemoveAt(0);

        Assert.Equal(new[] { "Blue" }, original.ConstrainedValueList.Select(v => (string)v.Value));
        Assert.Equal(new[] { "Red", "Blue", "Green" }, copy.ConstrainedValueList.Select(v => (string)v.Value));
    }
}
