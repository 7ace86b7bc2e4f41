/*
 * Checks that a field collection built from a width array numbers its fields from one, and that
 * default display names use three-digit numbers starting at 001.
 */
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using Xunit;

namespace PelneRex.Tests.Shared;

public class OrderedCollectionTests
{
    [Fact]
    public void Fields_added_one_by_one_are_numbered_from_one_and_default_names_follow_it()
    {
        var fields = new FileFieldCollection();
        // Three widths give three fields, one for each width, in the given order.
        fields.SetAsWidthArray(new[] { 3, 5, 2 });

        fields.SetDefaultFieldNames();

        Assert.Equal(new[] { "Field 001", "Field 002", "Field 003" }, fields.Select(f => f.DisplayName));
    }
}
