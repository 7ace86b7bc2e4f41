/*
 * Checks the validation issue factories: a named factory fills its resource text with its
 * arguments, while free-text issues all share one dynamic code and resource key.
 */
using PelneRex.Shared.Validation;
using Xunit;

namespace PelneRex.Tests.Shared;

public class ValidationIssueTests
{
    [Fact]
    public void Factory_formats_its_resource_text_with_the_arguments()
    {
        // The one argument is the activity name, placed in the resource text as the expected
        // message shows.
        var issue = ValidationIssue.ControlActivitysChannelHasBeenDeletedWithFormat("Act1");

        Assert.Equal("Shared-ValidationIssue-634A8D4E", issue.ValidationCode);
        Assert.Equal("ControlActivitysChannelHasBeenDeletedWithFormat", issue.ResourceKey);
        Assert.Equal("The activity 'Act1' is missing a database channel. The database channel it used to use has been deleted.", issue.Message);
    }

    [Fact]
    public void Free_text_issue_shares_the_dynamic_code()
    {
        // This WithMessage overload, with arguments, returns the formatted string itself rather
        // than an issue.
        string text = ValidationIssue.WithMessage("x {0}", 5);
        var issue = ValidationIssue.WithMessage("y");

        Assert.Equal("x 5", text);
        Assert.Equal("Shared-0000000", issue.ValidationCode);
        Assert.Equal("DynamicMessage", issue.ResourceKey);
    }
}
