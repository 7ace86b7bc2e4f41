namespace PelneRex.Shared.Personalization;

/// <summary>
/// One named item of a page part's configuration.
/// </summary>
public interface IPagePartConfigurationItem
{
    string Name { get; set; }
}
