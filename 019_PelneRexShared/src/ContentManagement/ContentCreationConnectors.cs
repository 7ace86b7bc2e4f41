/*
 * A collection of content creation connectors that uses the shared serialization collection base;
 * its validation adds no checks beyond those the base class reports.
 */
using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.ContentManagement;

public class ContentCreationConnectors : BaseSerializationCollection<IContentCreationConnector>
{
    public override List<string> ValidationIssues
    {
        get
        {
            var result = base.ValidationIssues;

            return result;
        }
    }
}
