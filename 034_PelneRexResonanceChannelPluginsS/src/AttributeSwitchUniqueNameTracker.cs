using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

/// <summary>
/// Tracks attribute switch names within one instance. It maps each attribute static ID to a name
/// and each name to the first content that claimed it, and records nested dynamic content IDs.
/// </summary>
internal class AttributeSwitchUniqueNameTracker
{
    private readonly Dictionary<Guid, string> _dynamicContentAttributeSwitches =
        new();

    private readonly Dictionary<string, Guid> _dynamicContentAttributeSwitcheNames =
        new();

    private readonly List<Guid> _nestedAssets =
        new();

    /// <summary>
    /// Gets the unique attribute switch name. This method keeps track of
    /// attribute switches defined in offer. Gets a unique attribute switch name.
    /// This is different from GetAttributeSwitchName() which should ONLY be called
    /// after this class has finished its job. GetUniqueAttributeSwitchName generates
    /// unique names to ensure two attributes of the same name doesn't exist within
    /// the same organisation
    /// </summary>
    /// <param name="content">Digital content object containing attribute switch</param>
    /// <param name="attrFeformattedName">Reformatted attribute switch name to use.</param>
    /// <returns>Unique name to use. Null if attribute switch not defined.</returns>
    public string GetUniqueAttributeSwitchName(DynamicContent content, string attrFeformattedName)
    {
        var attr = content?.AttributeSwitch;
        if (attr == null || string.IsNullOrWhiteSpace(attrFeformattedName))
            return null;

        // The first content to use a name keeps ownership of it; later contents never overwrite
        // that entry.
        bool nameIsReserved = _dynamicContentAttributeSwitcheNames.ContainsKey(attrFeformattedName);
        if (!nameIsReserved)
        {
            _dynamicContentAttributeSwitcheNames.Add(attrFeformattedName, content.ID);
        }

        bool nameIsMapped = _dynamicContentAttributeSwitches.ContainsValue(attrFeformattedName);
        if (!nameIsMapped)
        {
            // An attribute keeps the first name it was mapped to. A later different name for it is
            // returned but not recorded.
            if (!_dynamicContentAttributeSwitches.ContainsKey(attr.AttributeStaticID))
                _dynamicContentAttributeSwitches.Add(attr.AttributeStaticID, attrFeformattedName);
        }
        else
        {
            if (IsAttributeSwitchReferencedSameContent(content.ID, attrFeformattedName))
            {
                return attrFeformattedName;
            }

            // The original name is already one of the Count mapped values, so at most Count minus
            // 1 suffixed names can be taken. The loop below always finds a free suffix.
            GenerateUniqueAttributeSwitchName(attrFeformattedName, attr.AttributeStaticID, out attrFeformattedName);
        }

        return attrFeformattedName;
    }

    /// <summary>
    /// Gets an attribute switch name.
    /// </summary>
    /// <param name="attr">Attribute switch attribute</param>
    /// <returns>Name of the attribute switch</returns>
    public string GetAttributeSwitchName(IAttribute attr)
    {
        // Returns an empty string when nothing is mapped, unlike GetUniqueAttributeSwitchName,
        // which returns null.
        if (attr == null || !_dynamicContentAttributeSwitches.TryGetValue(attr.AttributeStaticID, out var name))
            return string.Empty;

        return name;
    }

    /// <summary>
    /// Adds the nested asset id if not exists in the nested asset list
    /// </summary>
    /// <param name="content">content to resolve</param>
    public void AddNestedAssetIfNotExists(IDigitalContent content)
    {
        // resolve the nested dc or image from dynamic tables
        if (content is DynamicContent dc && !_nestedAssets.Contains(dc.ID))
        {
            // Only dynamic content IDs are recorded. HTML and text contents are searched
            // recursively for embedded assets but not recorded themselves.
            _nestedAssets.Add(dc.ID);
        }
        // resolve the inline dc or image from htmlcontent
        else if (content is HTMLContent htmlC)
        {
            htmlC.GetAllEmbeddedObjects().ForEach(embeddedObject =>
            {
                if (embeddedObject != null)
                {
                    if (embeddedObject.LinkedObject is IDigitalContent htmlAsset)
                    {
                        AddNestedAssetIfNotExists(htmlAsset);
                    }
                }
            });
        }
        // resolve the inline dc or image from textcontent
        else if (content is TextContent textC)
        {
            textC.GetAllEmbeddedObjects().ForEach(embeddedObject =>
            {
                if (embeddedObject != null)
                {
                    if (embeddedObject.LinkedObject is IDigitalContent textAsset)
                    {
                        AddNestedAssetIfNotExists(textAsset);
                    }
                }
            });
        }
    }

    /// <summary>
    /// Generates a unique attribute name based on reformattedName.
    /// E.g. uniqueName = reformattedName_1
    /// </summary>
    /// <param name="reformattedName">Attribute switch reformatted name</param>
    /// <param name="attrId">Attribute static id</param>
    /// <param name="uniqueName">Generated unique name</param>
    private void GenerateUniqueAttributeSwitchName(string reformattedName, Guid attrId, out string uniqueName)
    {
        uniqueName = reformattedName;
        int index = 1;
        // With "Region" taken and two mapped entries, this tries "Region_1" and then "Region_2".
        // If the attribute is already mapped, the free name is returned without being recorded.
        while (index <= _dynamicContentAttributeSwitches.Count)
        {
            var name = $"{reformattedName}_{index++}";
            if (!_dynamicContentAttributeSwitches.ContainsValue(name))
            {
                uniqueName = name;
                if (_dynamicContentAttributeSwitches.ContainsKey(attrId))
                    break;

                _dynamicContentAttributeSwitches.Add(attrId, name);
                return;
            }
        }
    }

    /// <summary>
    /// Determines whether the same attribute switch is being used in the same content.
    /// </summary>
    /// <param name="contentId">Content Only Id</param>
    /// <param name="attrName">Attribute Switch name</param>
    /// <returns>true if the same content is using the same attribute switch.</returns>
    private bool IsAttributeSwitchReferencedSameContent(Guid contentId, string attrName)
    {
        if (!_dynamicContentAttributeSwitcheNames.TryGetValue(attrName, out var id))
            return false;
        // Any content found among the nested assets counts as a match, whichever content owns the
        // name.
        return id == contentId || _nestedAssets.Contains(contentId);
    }
}
