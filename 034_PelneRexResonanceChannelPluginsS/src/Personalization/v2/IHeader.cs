/*
 * Declares a builder-style interface for a message header. Its methods take filters, sections,
 * substitutions, unique arguments, categories, recipients, a group id and a pool, and JsonString
 * returns a string.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v2;

public interface IHeader
{
    void AddFilterSetting(string filter, IEnumerable<string> settings, string value);

    void AddSection(string tag, string text);

    void AddSubstitution(string tag, IEnumerable<string> substitutions);

    void AddUniqueArgs(IDictionary<string, string> identifiers);

    void DisableFilter(string filter);

    void EnableFilter(string filter);

    string JsonString();

    void SetCategories(IEnumerable<string> categories);

    void SetCategory(string category);

    /// <summary>
    /// To can only be read. Recipients go in through SetTo.
    /// </summary>
    IEnumerable<string> To { get; }

    void SetTo(IEnumerable<string> addresses);

    void SetAsmGroupId(int id);

    void SetIpPool(string pool);
}
