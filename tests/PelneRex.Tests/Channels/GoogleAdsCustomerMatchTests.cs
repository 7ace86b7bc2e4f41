/*
 * Checks that creating a new Customer Match job session over the same folder queue puts a
 * descriptor file left staged by a stopped run back into pending.
 */
using PelneRex.Google.Shared.GoogleAds;
using Xunit;

namespace PelneRex.Tests.Channels;

public class GoogleAdsCustomerMatchTests
{
    [Fact]
    public void Descriptor_staged_by_a_stopped_run_is_pending_again_in_the_next_session()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var descriptor = Path.Combine(folder, "batch.json");
            File.WriteAllText(descriptor, "[]");
            var queue = new CustomerMatchDescriptorFolder(folder, CustomerMatchType.EmailAddress);
            // Leaves the descriptor staged, as a run that stopped partway would.
            queue.MarkStaged(descriptor);

            // Only the constructor runs, and that alone returns the staged descriptor to pending.
            _ = new CustomerMatchJobSession(null!, null!, queue, "customers/1/userLists/2");

            // Pending, with a limit of 10, lists the descriptor again, and nothing is left staged.
            Assert.Equal(new[] { descriptor }, queue.Pending(10));
            Assert.Empty(queue.Staged());
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
