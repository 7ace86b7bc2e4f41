/*
 * Checks that BatchFileReader yields lines in batches of at most the given size, that a blank line
 * ends a batch early, that only the first batch is flagged as first, and that a batch size of zero
 * is rejected.
 */
using System.Text;
using PelneRex.Resonance.Process.ClientJobs;
using Xunit;

namespace PelneRex.Tests.Process;

public class BatchFileReaderTests
{
    [Fact]
    public void Reader_splits_lines_into_batches_and_a_blank_line_ends_a_batch()
    {
        // With size two, a and b fill the first batch, the blank line cuts the second batch off
        // after c, and d alone forms the last batch.
        using var reader = new BatchFileReader(new MemoryStream(Encoding.UTF8.GetBytes("a\nb\nc\n\nd\n")), 2);
        var firstFlags = new List<bool>();

        var batches = new List<List<string>>();
        foreach (var batch in reader)
        {
            firstFlags.Add(reader.IsFirstBatch);
            batches.Add(batch);
        }

        Assert.Equal(new[] { new List<string> { "a", "b" }, new List<string> { "c" }, new List<string> { "d" } }, batches);
        Assert.Equal(new[] { true, false, false }, firstFlags);
        Assert.Throws<ArgumentException>(() => new BatchFileReader(new MemoryStream(), 0));
    }
}
