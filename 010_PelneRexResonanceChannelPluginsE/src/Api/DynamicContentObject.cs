/*
 * Pairs a Guid-keyed set of dynamic content entries with a folder identifier. Instances come only
 * from the static factory, and the entries are read back as an array of the dictionary's values.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api;
public class DynamicContentObject
{
    private readonly IReadOnlyDictionary<Guid, DynamicContentInfo> _dynamicContents;
    private DynamicContentObject(IReadOnlyDictionary<Guid, DynamicContentInfo> dynamicContents, string folderId)
    {
        _dynamicContents = dynamicContents;
        this.FolderId = folderId;
    }

    public static DynamicContentObject Create(IReadOnlyDictionary<Guid, DynamicContentInfo> dynamicContents, string folderId)
    {
        return new DynamicContentObject(dynamicContents, folderId);
    }

    /// <summary>
    /// Each read builds a new array, so replacing its entries leaves the stored dictionary
    /// unchanged. The Guid keys are not included.
    /// </summary>
    public DynamicContentInfo[] DynamicContentDetails
    {
        get
        {
            var enumerable = _dynamicContents.Values;
            return enumerable?.ToArray();
        }
    }

    public String FolderId { get; }
}
