using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.ModelService.Models.InSitu;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.DatabaseTrust;

/// <summary>
/// The result of a database trust scan of a file object: the database objects found with their
/// trust information, the summaries of its dynamic dependencies, and the lowest trust index found
/// anywhere below it (-1 while nothing has been found).
/// </summary>
public class DatabaseTrustIndexSummary
{
    public ISerializor? FileObject { get; set; }

    public int MinimumTrustIndex { get; set; } = -1;

    public TrustIndexLevel MinimumTrustIndexLevel { get; set; }

    public List<IDatabaseTrustItem> DatabaseObjects { get; set; } = [];

    public List<DatabaseTrustIndexSummary> Dependencies { get; set; } = [];
}
