/*
 * Builds a mail header as a tree of named settings and renders it as JSON. Header turns each call
 * into a path of keys, such as filters, clicktrack, settings, enable, and hands it to
 * HeaderSettingsNode. The node creates one child per key and stores a single value or a list at
 * the end of the path. JsonString then serializes the tree recursively, and gives an empty string
 * when nothing was added.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Models;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Personalization.v2;

public class Header : IHeader
{
    public IEnumerable<string> To
    {
        // Reads back the list stored by SetTo; GetArray throws BadKeyPath if SetTo was never
        // called, since no "to" branch exists then.
        get { return _settings.GetArray("to").Select(t => t.ToString()); }
    }

    private readonly HeaderSettingsNode _settings;

    public Header()
    {
        _settings = new HeaderSettingsNode();
    }
    /// <summary>
    /// Prefixes the path with filters, the filter name and settings, so EnableFilter("x") stores
    /// "1" under filters, x, settings, enable.
    /// </summary>
    public void AddFilterSetting(string filter, IEnumerable<string> settings, string value)
    {
        var keys = (new List<string> { "filters", filter, "settings" })
            .Concat(settings).ToList();

        _settings.AddSetting(keys, value);
    }
    public void AddSection(string tag, string text)
    {
        List<string> keys = new() { "section", tag };
        _settings.AddSetting(keys, text);
    }
    public void AddSubstitution(string tag, IEnumerable<string> substitutions)
    {
        List<string> keys = new() { "sub", tag };
        _settings.AddArray(keys, substitutions);
    }
    public void AddUniqueArgs(IDictionary<string, string> identifiers)
    {
        // Each entry becomes its own leaf under unique_args; a key repeated in a later call
        // replaces the earlier value instead of throwing, because the node only throws when a path
        // passes through a node that already holds a value.
        foreach (var key in identifiers.Keys)
        {
            List<string> keys = new() { "unique_args", key };
            var value = identifiers[key];
            _settings.AddSetting(keys, value);
        }
    }
    public void DisableFilter(string filter)
    {
        AddFilterSetting(filter, new List<string> { "enable" }, "0");
    }
    public void EnableFilter(string filter)
    {
        AddFilterSetting(filter, new List<string> { "enable" }, "1");
    }
    public void EnableClickTracking(bool enableText)
    {
        // With enableText, both enable and enable_text are set under clicktrack; otherwise only
        // enable is.
        if (enableText)
        {
            AddFilterSetting("clicktrack", new List<string> { "enable" }, "1");
            AddFilterSetting("clicktrack", new List<string> { "enable_text" }, "1");
        }
        else
        {
            AddFilterSetting("clicktrack", new List<string> { "enable" }, "1");
        }
    }
    public void EnableOpenTrack()
    {
        AddFilterSetting("opentrack", new List<string> { "replace" }, "%open-track%");
    }
    public string JsonString()
    {
        // IsEmpty looks only at the root's leaf and branches, and every Header method adds at
        // least one key, so any stored setting makes the header non-empty.
        return _settings.IsEmpty() ? string.Empty : _settings.ToJson();
    }
    public void SetCategories(IEnumerable<string> categories)
    {
        // A null list adds nothing, so no category node is created.
        if (categories == null)
        {
            return;
        }

        var keys = new List<string>() { "category" };

        _settings.AddArray(keys, categories);
    }
    public void SetCategory(string category)
    {
        List<string> keys = new() { "category" };
        _settings.AddSetting(keys, category);
    }
    public void SetTo(IEnumerable<string> addresses)
    {
        _settings.AddArray(new List<string>() { "to" }, addresses);
    }
    public void SetAsmGroupId(int id)
    {
        List<string> keys = new() { "asm_group_id" };
        _settings.AddSetting(keys, id);
    }
    public void SetIpPool(string pool)
    {
        List<string> keys = new() { "ip_pool" };
        _settings.AddSetting(keys, pool);
    }
}

/// <summary>
/// One node of the settings tree, holding child nodes by key plus an optional list and an optional
/// single value.
/// </summary>
class HeaderSettingsNode
{

    #region member fields

    private readonly Dictionary<string, HeaderSettingsNode> _branches =
        new();

    private IEnumerable<object> _array;
    private object _leaf;

    #endregion

    #region Constructor

    public HeaderSettingsNode()
    {
    }

    #endregion

    #region Settings

    public void AddArray(List<string> keys, IEnumerable<object> value)
    {
        if (keys.Count == 0)
        {
            _array = value;
            return;
        }

        // A node that holds a value or list cannot lead further down, so a path through it throws;
        // a value set at the end of a path just replaces what was there.
        if (_leaf != null || _array != null)
        {
            throw SendGridPelneRexException.AttemptToOverwriteSetting();
        }

        var key = keys.First();
        if (!_branches.ContainsKey(key))
        {
            _branches[key] = new HeaderSettingsNode();
        }

        // Recurses with the first key removed until the path is used up, creating missing children
        // on the way; for keys sub and name the list lands in the name child of the sub child.
        var childKeys = keys.Skip(1).ToList();
        _branches[key].AddArray(childKeys, value);
    }

    public void AddSetting(List<string> keys, object value)
    {
        if (keys.Count == 0)
        {
            _leaf = value;
            return;
        }

        if (_leaf != null || _array != null)
        {
            throw SendGridPelneRexException.AttemptToOverwriteSetting();
        }

        var key = keys.First();
        if (!_branches.ContainsKey(key))
        {
            _branches[key] = new HeaderSettingsNode();
        }

        var childKeys = keys.Skip(1).ToList();
        _branches[key].AddSetting(childKeys, value);
    }

    public object GetSetting(params string[] keys)
    {
        return GetSetting(keys.ToList());
    }

    public object GetSetting(List<string> keys)
    {
        if (keys.Count == 0)
        {
            return _leaf;
        }

        var key = keys.First();
        if (!_branches.ContainsKey(key))
        {
            // Reading a path that was never written throws, while a node that exists but has no
            // leaf returns null.
            throw SendGridPelneRexException.BadKeyPath();
        }

        var childKeys = keys.Skip(1).ToList();
        return _branches[key].GetSetting(childKeys);
    }

    public IEnumerable<object> GetArray(params string[] keys)
    {
        return GetArray(keys.ToList());
    }

    public IEnumerable<object> GetArray(List<string> keys)
    {
        if (keys.Count == 0)
        {
            return _array;
        }

        var key = keys.First();
        if (!_branches.ContainsKey(key))
        {
            throw SendGridPelneRexException.BadKeyPath();
        }

        var childKeys = keys.Skip(1).ToList();
        return _branches[key].GetArray(childKeys);
    }

    public object GetLeaf()
    {
        return _leaf;
    }
    #endregion


    [Localizable(false)]
    public string ToJson()
    {
        var jsonString = string.Empty;
        if (_branches.Count > 0)
        {
            // Branches render as {key : child, ...}, with each key passed through Utils.Serialize.
            jsonString = "{" +
                string.Join(",", _branches.Keys.Select(k => $"{Utils.Serialize(k)} : {_branches[k].ToJson()}")) +
                "}";
        }
        // Later checks overwrite earlier ones: a list wins over a leaf, a leaf wins over branches,
        // and a node with none of the three gives "{}".
        if (_leaf != null)
        {
            jsonString = Utils.Serialize(_leaf);
        }
        if (_array != null)
        {
            // The enumerable given to AddArray is stored as passed, so a lazy sequence is only
            // enumerated here.
            jsonString = $"[{string.Join(", ", _array.Select(Utils.Serialize))}]";
        }
        return jsonString.Length > 0 ? Utils.EncodeNonAsciiCharacters(jsonString) : "{}";
    }

    public bool IsEmpty()
    {
        if (_leaf != null) return false;
        // A node holding only a list still counts as empty.
        return _branches == null || _branches.Keys.Count == 0;
    }
}
