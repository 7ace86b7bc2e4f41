/*
 * Builds every combination of dynamic content instances across a list of groups and collects the
 * embedded objects and page decision rule dynamic content reachable from a content container. The
 * combination method takes one instance from each group, merges asset metadata and attribute
 * constraints, and drops any pairing whose constraints contradict. The two container walks recurse
 * into nested containers and external file references. Each public method logs any exception as a
 * business error and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;
using Newtonsoft.Json;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public static class ContentContainerHelper
    {
        /// <summary>
        /// Passes false for maintainInstanceIDs, so every kept combination is renumbered 1, 2, 3 in
        /// the order it is produced.
        /// </summary>
        internal static List<DynamicContentInstance> GetDynamicContentInstances(List<List<DynamicContentInstance>> combos, int maxNumberOfInstances, out bool isLimitedByMax)
        {
            return GetDynamicContentInstances(combos, maxNumberOfInstances, false, out isLimitedByMax);
        }
        

        /// <summary>
        /// Builds the cross product group by group and keeps only combinations whose attributes
        /// agree. For example, groups [[A,B],[C,D,E]] give A and B with IDs 1 and 2 after the first
        /// group, then A+C, A+D, A+E, B+C, B+D, B+E, less any that conflict. If the kept count
        /// would pass maxNumberOfInstances, the list built so far is returned with isLimitedByMax
        /// set to true. With a maximum of 0, the first instance already trips the limit and an
        /// empty list is returned.
        /// </summary>
        public static List<DynamicContentInstance> GetDynamicContentInstances(List<List<DynamicContentInstance>> combos, int maxNumberOfInstances, bool maintainInstanceIDs, out bool isLimitedByMax)
        {
            try
            {
                isLimitedByMax = false;
                List<DynamicContentInstance> items = new List<DynamicContentInstance>();
                int count = 0;
                for (int j = 0; j < combos.Count; j++)
                {
                    // The list is empty only before the first group with any instances. Leading
                    // empty groups are therefore skipped. The first non-empty group's instances
                    // are used as they are, and their InstanceID is overwritten in place.
                    if (items.Count == 0)
                    {
                        foreach (DynamicContentInstance newContent in combos[j])
                        {
                            count++;
                            if (count > maxNumberOfInstances)
                            {
                                isLimitedByMax = true;
                                return items;
                            }
                            newContent.InstanceID = count;
                            items.Add(newContent);
                        }
                    }
                    else
                    {
                        // Snapshots the combinations from the earlier groups. Count restarts
                        // because the numbering and the limit apply only to the combinations built
                        // in this round.
                        List<DynamicContentInstance> tmp = items.ToList();
                        items = new List<DynamicContentInstance>();
                        count = 0;
                        for (int i = 0; i < tmp.Count; i++)
                        {
                            foreach (DynamicContentInstance newContent in combos[j])
                            {
                                // The clone starts from an earlier combination and keeps its ID.
                                // Metadata is cloned so the assets added below go into the clone.
                                // The same earlier combination is paired again with the next
                                // instance in the group.
                                DynamicContentInstance clone = new DynamicContentInstance()
                                {
                                    InstanceID = tmp[i].InstanceID,
                                    Metadata = tmp[i].Metadata.Clone(),
                                };
                                // Appends each asset of the new instance to the clone. An asset
                                // with no metadata items is still recorded, with only its ID, name
                                // and result index.
                                foreach (ContentInstanceMetaIitem md in newContent.Metadata.Assets)
                                {
                                    if (md.Metadata == null || md.Metadata.Count == 0)
                                    {
                                        clone.Metadata.AddResultIndexOnly(md.AssetID, md.AssetName, md.ResultIndex);
                                    }
                                    else
                                    {
                                        foreach (ContentMetaIitem contentMetaItem in md.Metadata)
                                        {
                                            clone.Metadata.Add(md.AssetID, md.AssetName, contentMetaItem.Name, contentMetaItem.Value, contentMetaItem.IsItemLevel, md.ResultIndex);
                                        }
                                    }
                                }
                                // Copies the attributes before merging, because the merge below
                                // changes the clone's attributes in place. Those changes must not
                                // reach tmp[i], which is reused for the other instances of this
                                // group.
                                foreach (DynamicContentInstanceAttribute daAtt in tmp[i].InstanceAttributes)
                                {
                                    clone.InstanceAttributes.Add(daAtt.Copy());
                                }
                                // Cleared by any contradiction: a different band index for the
                                // same map, or an empty value set after a merge. A cleared flag
                                // throws the clone away.
                                bool add = true;
                                foreach (DynamicContentInstanceAttribute newAtt in newContent.InstanceAttributes)
                                {
                                    // Attributes are matched by Attribute.ID. Only the first clone
                                    // attribute with that ID takes part in the merge.
                                    DynamicContentInstanceAttribute matchingAttribute = clone.InstanceAttributes.Where(cpp => cpp.Attribute.ID == newAtt.Attribute.ID).FirstOrDefault();
                                    if (matchingAttribute == null)
                                    {
                                        //part of new
                                        clone.InstanceAttributes.Add(newAtt.Copy());
                                        continue;
                                    }
                                    // Band details are matched by AttributeMapID. A new map is
                                    // appended, and the same map with the same BandIndex is left
                                    // as it is.
                                    foreach (AttributeBandDetails newAttBD in newAtt.BandDetails)
                                    {
                                        AttributeBandDetails matchingBandDetail = matchingAttribute.BandDetails.Where(b => b.AttributeMapID == newAttBD.AttributeMapID).FirstOrDefault();
                                        if (matchingBandDetail == null)
                                        {
                                            //part of new
                                            matchingAttribute.BandDetails.Add(newAttBD);
                                            continue;
                                        }
                                        else
                                        {
                                            if (matchingBandDetail.BandIndex != newAttBD.BandIndex)
                                            {
                                                add = false;
                                                // This break leaves only the band loop. The value
                                                // merge below still runs for this attribute, but the
                                                // clone is discarded because add is now false.
                                                break;
                                            }
                                        }
                                    }

                                    // Two include lists merge to their intersection. Values
                                    // compare by ToString text, and null matches only null.
                                    // Example: include {1,2,3} and include {2,4} leave include
                                    // {2}. An empty intersection conflicts.
                                    if (newAtt.IsInclude && matchingAttribute.IsInclude)
                                    {
                                        List<AttributeConstant> values = new List<AttributeConstant>();
                                        for (int i2 = 0; i2 < matchingAttribute.AvailableValues.Count; i2++)
                                        {
                                            AttributeConstant currentValue = matchingAttribute.AvailableValues[i2];
                                            if (currentValue.Value == null && newAtt.AvailableValues.Where(recVal => recVal.Value == null).Any())
                                            {
                                                values.Add(currentValue);
                                                continue;
                                            }
                                            if (currentValue.Value != null && newAtt.AvailableValues.Where(recVal => recVal.Value != null && recVal.Value.ToString() == currentValue.Value.ToString()).Any())
                                            {
                                                values.Add(currentValue);
                                            }
                                        }
                                        if (values.Count == 0)
                                        {
                                            add = false;
                                            break;
                                        }
                                        else
                                        {
                                            matchingAttribute.AvailableValues = values;
                                        }
                                    }
                                    else if (!newAtt.IsInclude && !matchingAttribute.IsInclude)
                                    {
                                        // Two exclude lists merge to their union. The list starts
                                        // with the new values and adds each existing value the new
                                        // list lacks. Example: exclude {1} and exclude {2} become
                                        // exclude {1,2}. This case has no empty check.
                                        List<AttributeConstant> values = newAtt.AvailableValues.ToList();
                                        for (int i2 = 0; i2 < matchingAttribute.AvailableValues.Count; i2++)
                                        {
                                            AttributeConstant currentValue = matchingAttribute.AvailableValues[i2];
                                            if (currentValue.Value == null && newAtt.AvailableValues.Where(recVal => recVal.Value == null).Any() == false)
                                            {
                                                values.Add(currentValue);
                                                continue;
                                            }
                                            if (currentValue.Value != null && newAtt.AvailableValues.Where(recVal => recVal.Value != null && recVal.Value.ToString() == currentValue.Value.ToString()).Any() == false)
                                            {
                                                values.Add(currentValue);
                                            }
                                        }
                                        matchingAttribute.AvailableValues = values;
                                    }
                                    else if (!newAtt.IsInclude && matchingAttribute.IsInclude)
                                    {
                                        //subtract
                                        List<AttributeConstant> values = matchingAttribute.AvailableValues.ToList();
                                        // An existing include minus the new exclusions. Only the
                                        // first matching occurrence is removed for each excluded
                                        // value. Example: include {1,2,3} with exclude {2} leaves
                                        // include {1,3}. Removing every value conflicts.
                                        foreach (AttributeConstant valToExclude in newAtt.AvailableValues.ToList())
                                        {
                                            if (valToExclude.Value == null && values.Where(recVal => recVal.Value == null).Any())
                                            {
                                                values.Remove(values.Where(recVal => recVal.Value == null).First());
                                                continue;
                                            }
                                            if (valToExclude.Value != null && values.Where(recVal => recVal.Value != null && recVal.Value.ToString() == valToExclude.Value.ToString()).Any())
                                            {
                                                values.Remove(values.Where(recVal => recVal.Value != null && recVal.Value.ToString() == valToExclude.Value.ToString()).First());
                                            }
                                        }
                                        if (values.Count == 0)
                                        {
                                            add = false;
                                            break;
                                        }
                                        else
                                        {
                                            matchingAttribute.IsInclude = true;
                                            matchingAttribute.AvailableValues = values;
                                        }
                                    }
                                    else if (newAtt.IsInclude && !matchingAttribute.IsInclude)
                                    {
                                        // The new include values minus the existing exclusions.
                                        // The result then replaces the exclude list and flips the
                                        // attribute to include. Example: include {A,B} against
                                        // exclude {B} gives include {A}. An empty result
                                        // conflicts.
                                        List<AttributeConstant> values = newAtt.AvailableValues.ToList();
                                        foreach (AttributeConstant valToExclude in matchingAttribute.AvailableValues.ToList())
                                        {
                                            if (valToExclude.Value == null && values.Where(recVal => recVal.Value == null).Any())
                                            {
                                                values.Remove(values.Where(recVal => recVal.Value == null).First());
                                                continue;
                                            }
                                            if (valToExclude.Value != null && values.Where(recVal => recVal.Value != null && recVal.Value.ToString() == valToExclude.Value.ToString()).Any())
                                            {
                                                values.Remove(values.Where(recVal => recVal.Value != null && recVal.Value.ToString() == valToExclude.Value.ToString()).First());
                                            }
                                        }
                                        if (values.Count == 0)
                                        {
                                            add = false;
                                            break;
                                        }
                                        else
                                        {
                                            matchingAttribute.IsInclude = true;
                                            matchingAttribute.AvailableValues = values;
                                        }
                                    }
                                }
                                // Only surviving clones count toward the limit. With
                                // maintainInstanceIDs true, a clone keeps the ID inherited from
                                // its first-group instance, so several combinations can share one
                                // ID.
                                if (add)
                                {
                                    count++;
                                    if (count > maxNumberOfInstances)
                                    {
                                        isLimitedByMax = true;
                                        return items;
                                    }
                                    if (!maintainInstanceIDs)
                                    {
                                        clone.InstanceID = count;
                                    }
                                    items.Add(clone);
                                }
                            }
                        }
                        // Every pairing with this group conflicted, so no combination can exist.
                        if (items.Count == 0 && combos[j].Count > 0)
                        {
                            return items;
                        }
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                // The bare throw rethrows after logging and keeps the original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Starts the walk with no stop types, so every nested container is expanded.
        /// </summary>
        public static List<ISerializor> GetAllEmbeddedObjects(IContentContainer content)
        {
            return GetAllEmbeddedObjects(content, new List<Type>());
        }

        /// <summary>
        /// Returns the objects embedded in a container, together with those of nested containers,
        /// insert images and external file references, without duplicates. Stop types are checked
        /// against the exact runtime type of the container. A subclass of a listed type is still
        /// searched, and a stopped container yields an empty list.
        /// </summary>
        public static List<ISerializor> GetAllEmbeddedObjects(IContentContainer content, List<Type> stopSearchTypes)
        {
            try
            {
                if (stopSearchTypes.Contains(content.GetType()))
                {
                    return new List<ISerializor>();
                }
                List<ISerializor> items;
                // Text content reads its objects from GetUpdatedEmbeddedObjects. All other
                // containers use GetEmbeddedObjects.
                if (content is ITextContent)
                {
                    items = ((ITextContent)content).GetUpdatedEmbeddedObjects().LinkedObjects.Select(obj => obj.LinkedObject).ToList();
                }
                else
                {
                    items = content.GetEmbeddedObjects<ISerializor>();
                }

                // Iterates a snapshot so items can be appended during the loop. Only the objects
                // found directly are examined here. Objects appended later, such as images or file
                // references, are not expanded further. A nested container stays in the list along
                // with everything its own recursive call returned.
                foreach (ISerializor foundon in items.ToList())
                {
                    if (foundon is IContentContainer)
                    {
                        foreach (ISerializor found in GetAllEmbeddedObjects((IContentContainer)foundon, stopSearchTypes))
                        {
                            if (items.Contains(found) == false)
                            {
                                items.Add(found);
                            }
                        }
                        continue;
                    }
                    // An insert adds its ImageResource when it has one. The insert itself is
                    // already in the list.
                    if (foundon is IContentInsert && ((IContentInsert)foundon).ImageResource != null)
                    {
                        if (items.Contains(((IContentInsert)foundon).ImageResource) == false)
                        {
                            items.Add(((IContentInsert)foundon).ImageResource);
                        }
                        continue;
                    }
                    // An external file adds each of its file references, skipping any already
                    // present. The references are not searched further.
                    if (foundon is ExternalFileObject)
                    {
                        if (((ExternalFileObject)foundon).FileReferences?.Any() == true)
                        {
                            foreach (ISerializor fileReference in ((ExternalFileObject)foundon).FileReferences)
                            {
                                if (items.Contains(fileReference) == false)
                                {
                                    items.Add(fileReference);
                                }
                            }
                        }
                    }
                }

                return items;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends to the caller's list instead of returning one. Recursive calls share that list,
        /// so duplicates are avoided across every nesting level. For non-text containers, objects
        /// are wrapped with no ContentFormat, so a recommendation rank can only come from text
        /// content.
        /// </summary>
        public static void GetPageDecisionRuleDynamicContent(IContentContainer content, List<FormattedDynamicContent> dynamicContent)
        {
            try
            {
                List<EmbeddedObject> ieos;
                if (content is ITextContent)
                {
                    ieos = ((ITextContent)content).GetUpdatedEmbeddedObjects().LinkedObjects.ToList();
                }
                else
                {
                    ieos = content.GetEmbeddedObjects<ISerializor>().Select(o => new EmbeddedObject()
                    {
                        LinkedObject = o
                    }).ToList();
                }
                foreach (EmbeddedObject eo in ieos.ToList())
                {
                    ISerializor ieo = eo.LinkedObject;
                    // Recommender assets are checked before general dynamic content, so an object
                    // that is a RecommenderSmartAsset always takes this rank-aware path. A rank
                    // below 1 counts as no rank.
                    if (ieo is RecommenderSmartAsset recA)
                    {
                        var rank = (int?)null;
                        if (eo.ContentFormat is RecommenderFormatOptions rfo && rfo.RecommendationRank >= 1)
                        {
                            rank = rfo.RecommendationRank;
                        }
                        else if (eo.ContentFormat is ImageContentFormat icf && icf.RecommendationRank >= 1)
                        {
                            rank = icf.RecommendationRank;
                        }

                        // An asset is a duplicate only with the same rank. Example: one asset
                        // placed with ranks 1 and 2 gives two entries. Rank 0 and no format both
                        // mean no rank and give one entry.
                        bool exists = false;
                        foreach (var item in dynamicContent.Where(c => c.SmartAsset == recA))
                        {
                            var itemRank = (int?)null;
                            if (item.FormatOptions != null && item.FormatOptions.RecommendationRank >= 1)
                            {
                                itemRank = item.FormatOptions.RecommendationRank;
                            }

                            if (rank == itemRank)
                            {
                                exists = true;
                                break;
                            }
                        }

                        if (!exists)
                        {
                            // A new entry gets RecommenderFormatOptions whenever a rank was found,
                            // even when the rank came from an ImageContentFormat. Without a rank,
                            // FormatOptions stays unset, matching the null rank used in the
                            // duplicate check.
                            if (rank != null)
                            {
                                dynamicContent.Add(new FormattedDynamicContent()
                                {
                                    SmartAsset = recA,
                                    FormatOptions = new RecommenderFormatOptions()
                                    {
                                        RecommendationRank = rank.Value
                                    }
                                });
                            }
                            else
                            {
                                dynamicContent.Add(new FormattedDynamicContent()
                                {
                                    SmartAsset = recA,
                                });
                            }
                        }
                    }
                    else if (ieo is IWebDynamicContent dc)
                    {
                        // Other dynamic content is listed only when realtime dynamic is enabled,
                        // at most once, and without format options.
                        if (dc.IsRealtimeDynamicEnabled && dynamicContent.Any(c => c.SmartAsset == dc) == false)
                        {
                            dynamicContent.Add(new FormattedDynamicContent()
                            {
                                SmartAsset = dc
                            });
                        }
                    }
                    else if (eo.LinkedObject is IContentContainer subc)
                    {
                        // Nested containers add into the same list, so their entries are
                        // deduplicated against everything found so far.
                        GetPageDecisionRuleDynamicContent(subc, dynamicContent);
                    }
                    else if (eo.LinkedObject is ExternalFileObject ef)
                    {
                        // File references that are realtime dynamic content are added directly.
                        // References that are containers are searched recursively. Any other
                        // reference is ignored.
                        if (ef.FileReferences?.Any() == true)
                        {
                            foreach (ISerializor efr in ef.FileReferences)
                            {
                                IWebDynamicContent dcER = efr as IWebDynamicContent;
                                if (dcER != null)
                                {
                                    if (dcER.IsRealtimeDynamicEnabled && dynamicContent.Any(c => c.SmartAsset == dcER) == false)
                                    {
                                        dynamicContent.Add(new FormattedDynamicContent()
                                        {
                                            SmartAsset = dcER
                                        });
                                    }
                                    // Skips the container check, so a reference that is dynamic
                                    // content is never also searched as a container.
                                    continue;
                                }

                                IContentContainer multiPurposeCC = efr as IContentContainer;
                                if (multiPurposeCC is not null)
                                {
                                    GetPageDecisionRuleDynamicContent(multiPurposeCC, dynamicContent);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows. Entries already added to dynamicContent before the failure
                // stay in the caller's list.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
