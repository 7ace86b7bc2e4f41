/*
 * Describes a named image-size search choice by pairing an option type with its search criteria,
 * which start empty.
 */
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Storage;

public class ImageSizeSearchOption
{
    public string? Name { get; set; }

    public string? Description { get; set; }

    public ImageSizeOptionType OptionType { get; set; }

    public List<SearchCriteria> SearchCriteriaList { get; set; } = [];

}
