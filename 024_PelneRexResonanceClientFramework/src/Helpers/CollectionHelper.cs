/*
 * Makes a name unique within a mixed collection by adding or raising a numeric suffix. The name is
 * read from each item by checking its runtime type in a fixed order. It also checks whether a type
 * derives from an open generic type.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.ContentManagement;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Shared.Lists;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Helpers;

/// <summary>
/// Helper class for common methods used with collections
/// </summary>
public class CollectionHelper
{
    /// <summary>
    /// Takes a prefix and makes it unique within the collection by adding a numeric suffix to the end
    /// </summary>
	/// <param name="addSpaceBetweenName">sets the unique name to be delimited by spaces -- myfolder 1, myfolder 2. .etc</param>
    /// <param name="alwaysAddSuffix"> such as a 1 to the end of the prefix.. this setting makes sure that it always adds the suffix</param>
    public static string GetUniqueName(string prefix, IEnumerable collection, bool addSpaceBetweenName = true, bool alwaysAddSuffix = false)
    {
        // Removes a trailing space and number, so "Folder 3" becomes "Folder". A name that already
        // has a suffix therefore restarts from the bare prefix.
        Regex reg = new Regex("\\s* \\d+$");
        prefix = reg.Replace(prefix, "");
        string prefixSuffix = prefix;

        // The first suffix tried after a collision is 2. With alwaysAddSuffix set, the first
        // candidate is "Folder 1" and collisions then go to "Folder 2", "Folder 3" and so on.
        int i = 2;

        if (alwaysAddSuffix)
        {
            prefixSuffix = (addSpaceBetweenName) ? prefix + " 1" : prefix + "1";
        }
        bool isUnique;

        do
        {
            isUnique = true;
            // Items of unlisted types, or with an empty name, never collide. The first matching
            // type in the chain decides which property is read.
            foreach (var item in collection)
            {
                //just to cover all bases..
                string name = string.Empty;

                if (item is DecisionStringValue)
                {
                    name = (item as DecisionStringValue).Value;
                }
                else if (item is CustomMetaData)
                {
                    name = (item as CustomMetaData).Key;
                }
                else if (item is EngagementGroupAssociation && (item as EngagementGroupAssociation).JourneyGroup != null)
                {
                    name = (item as EngagementGroupAssociation).JourneyGroup.Name;
                }
                else if (item is ListItem)
                {
                    name = (item as ListItem).Label;
                }
                else if (item is ISerializor)
                {
                    name = (item as ISerializor).Name;
                }
                else if (item is ISupportsIDName)
                {
                    name = (item as ISupportsIDName).Name;
                }
                else if (item is TreeViewItemViewModel)
                {
                    name = (item as TreeViewItemViewModel).Name;
                }
                else if (item is Suppression)
                {
                    name = (item as Suppression).DisplayName;
                }
                else if (item is ExtendedListItemViewModel)  // Tree view drop downs
                {
                    name = (item as ExtendedListItemViewModel).Title;
                }
                else if(item is ConfigurationListItem)
                {
                    name = (item as ConfigurationListItem).StringValue;
                }
                else if(item is IBlockOutput)
                {
                    name = (item as IBlockOutput).SampleName;
                }
                else if(item is UserGroup)
                {
                    name = (item as UserGroup).Name;
                }

                // The match ignores case. After each collision the next suffix is tried and the
                // scan starts again from the start. For example, with "Folder" and "folder 2"
                // present, the result is "Folder 3".
                if (!string.IsNullOrEmpty(name) && name.ToLower() == prefixSuffix.ToLower())
                {
                    isUnique = false;
                    prefixSuffix = (addSpaceBetweenName) ? $"{prefix} {i}" : $"{prefix}{i}";
                    i++;
                    break;
                }
            }
        } while (!isUnique);
        return prefixSuffix;
    }

    public static bool IsSubclassOfRawGeneric(Type generic, Type toCheck)
    {
        while (toCheck != null && toCheck != typeof(object))
        {
            // Each level is reduced to its generic definition, so List<int> matches
            // typeof(List<>). The walk stops at object, so the check is false for object itself.
            var cur = toCheck.IsGenericType ? toCheck.GetGenericTypeDefinition() : toCheck;
            if (generic == cur)
            {
                return true;
            }
            toCheck = toCheck.BaseType;
        }
        return false;
    }
}
