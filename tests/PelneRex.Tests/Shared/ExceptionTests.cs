/*
 * Unit tests for the shared exception types. They check how a factory method fills an exception's
 * code, resource fields, message and Data entries, and that AddMetadata keeps the first code. They
 * also check that file-conflict flags survive a copy of Details, and which cultures count as
 * invariant for UI text.
 */
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using Xunit;

namespace PelneRex.Tests.Shared;

public class ExceptionTests
{
    [Fact]
    public void Factory_builds_code_and_message_from_its_resource_key_and_arguments()
    {
        // The resource key comes from the factory method's name, and its arguments are formatted
        // into the message.
        var exception = PelneRexException.ArgumentOutOfRangeException("count", 42);

        // The code joins the resource group, the resource file name and a suffix with hyphens.
        Assert.Equal("Shared-PelneRex-B36A7A18", exception.ExceptionCode);
        Assert.Equal("ArgumentOutOfRangeException", exception.ResourceKey);
        Assert.Equal("PelneRex", exception.ResourceFileName);
        Assert.Equal("Shared", exception.ResourceGroupName);
        Assert.Contains("count", exception.Message);
        Assert.Contains("42", exception.Message);
        // CodeSearchText takes the form "Class.Method" of the factory that built the exception.
        Assert.Equal("PelneRexException.ArgumentOutOfRangeException", exception.Data["CodeSearchText"]);
        Assert.Equal("Shared-PelneRex-B36A7A18", exception.Data["ExceptionCode"]);
    }

    [Fact]
    public void Free_text_exception_is_searched_as_WithMessage_and_metadata_keeps_its_first_code()
    {
        var exception = DataManagementException.WithMessage("boom");

        Assert.Equal("boom", exception.Message);
        Assert.Equal("Shared-DataManagement-0000000", exception.ExceptionCode);
        Assert.Equal("DataManagementException.WithMessage", exception.Data["CodeSearchText"]);

        // The code is changed after creation and metadata is added again; the Data entry must
        // still hold the original code.
        exception.ExceptionCode = "Shared-DataManagement-FFFFFFFF";
        exception.AddMetadata();

        Assert.Equal("Shared-DataManagement-0000000", exception.Data["ExceptionCode"]);
    }

    [Fact]
    public void File_name_conflict_stays_a_file_name_conflict_after_a_round_trip_through_its_details()
    {
        var sent = new FileConflictUserException("conflict") { IsFileNameConflict = true };

        // Only Details is copied across, and the flags are read back from it.
        var received = new FileConflictUserException { Details = sent.Details };

        Assert.True(received.IsFileNameConflict);
        Assert.False(received.IsVersionConflict);
        Assert.False(received.IsDatabaseColumnConflict);
    }

    [Fact]
    public void Only_the_language_decides_whether_a_culture_reads_the_invariant_text()
    {
        // A null culture counts as invariant. An English culture with a non-US region does too,
        // while French does not, so only the language decides.
        Assert.True(((CultureInfo?)null).IsInvariantUICulture());
        Assert.True(new CultureInfo("en-GB").IsInvariantUICulture());
        Assert.False(new CultureInfo("fr-FR").IsInvariantUICulture());
    }
}
