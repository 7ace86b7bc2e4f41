using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Validation;
using Xunit;

namespace PelneRex.Tests.Plugins;

public class PluginExceptionTests
{
    [Fact]
    public void Plugin_exception_links_its_code_to_its_embedded_resource_text()
    {
        var exception = AWSPelneRexException.FolderPathDoesNotExists("bucket/x");

        Assert.Equal("Plugins-AWS-E927BA23", exception.ExceptionCode);
        Assert.Equal("FolderPathDoesNotExists", exception.ResourceKey);
        Assert.Contains("bucket/x", exception.Message);
    }

    [Fact]
    public void Plugin_validation_issue_formats_its_argument_and_sets_its_code()
    {
        var issue = PluginValidationIssue.NoTipHasBeenProvided("abc");

        Assert.Equal("Plugins-ValidationIssue-5AC1D6AD", issue.ValidationCode);
        Assert.Contains("abc", issue.Message);
    }
}
