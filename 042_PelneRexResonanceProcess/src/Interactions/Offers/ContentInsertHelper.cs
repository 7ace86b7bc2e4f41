/*
 * Finds the content inserts that support personalized data inside an email template's HTML
 * content, and derives an attribute name and a matching string database column for each. The
 * public HTMLContent overload walks the embedded objects. It collects personalizable inserts and
 * recurses into nested HTML content, and through the private DynamicContent overload into each
 * HTML content a dynamic content embeds. Results are then deduplicated by generated attribute
 * name, which keeps attribute names and column names one-to-one.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public static class ContentInsertHelper
    {
        /// <summary>
        /// Builds "CI_" plus the first five characters of the ID's string form with hyphens
        /// removed, so an ID rendering as "3f9a-2b7c" gives "CI_3f9a2". A null insert gives an
        /// empty name.
        /// </summary>
        public static string GenerateAttributeName(IContentInsert contentInsertObject)
        {
            if (contentInsertObject == null)
            {
                return "";
            }

            // Substring needs at least five characters left after the hyphens are removed,
            // otherwise it throws.
            return string.Format("CI_{0}", contentInsertObject.ID.ToString().Replace("-", "").Substring(0, 5));
        }

        public static DatabaseColumn GenerateDatabaseColumn(IContentInsert contentInsertObject, IQueryGenerator queryGenerator)
        {
            if (contentInsertObject == null)
            {
                return null;
            }

            // The column name equals the attribute name, so each insert maps to one string column
            // of length 2048.
            return new DatabaseColumn
            {
                ColumnName = GenerateAttributeName(contentInsertObject),
                DataType = ColumnDataType.String,
                DatabaseDataType = queryGenerator.GetDatabaseType(ColumnDataType.String, 2048),
                Length = 2048
            };
        }

        public static List<ContentInsertBase> GetAllPersonalizeContentInsertElements(EmailTemplate template)
        {
            // The template must not be null, because its HTMLContent is read directly.
            return GetAllPersonalizeContentInsertElements(template.HTMLContent);
        }

        public static List<ContentInsertBase> GetAllPersonalizeContentInsertElements(HTMLContent content)
        {
            List<ContentInsertBase> result = new List<ContentInsertBase>();
            if (content == null)
            {
                return result;
            }
            List<EmbeddedObject> embdedObjects = content.GetAllEmbeddedObjects();
            if (embdedObjects != null && embdedObjects.Any())
            {
                foreach (var embededObject in embdedObjects)
                {
                    if (embededObject.LinkedObject != null)
                    {
                        var contentInsert = embededObject.LinkedObject as ContentInsertBase;
                        if (contentInsert != null && contentInsert.IsPersonalizeDataContentSupported)
                        {
                            result.Add(contentInsert);
                            // Once a personalizable insert is collected, skip the container checks
                            // below.
                            continue;
                        }

                        var htmlObj = embededObject.LinkedObject as HTMLContent;
                        if (htmlObj != null)
                        {
                            result.AddRange(GetAllPersonalizeContentInsertElements(htmlObj));
                        }
                        else
                        {
                            var dynamicContent = embededObject.LinkedObject as DynamicContent;
                            if (dynamicContent != null)
                            {
                                result.AddRange(GetAllPersonalizeContentInsertElements(dynamicContent));
                            }
                        }
                    }
                }
            }

            // Deduplicate case-insensitively by generated attribute name, keeping the first
            // occurrence. Two inserts whose IDs share their first five characters collapse into
            // one, since they would map to the same column. Results from nested HTML content are
            // deduplicated again at each level.
            var enumeratedResult = new List<ContentInsertBase>();
            if (result.Any())
            {
                foreach (var item in result)
                {
                    string itemValue = GenerateAttributeName(item);
                    if (!enumeratedResult.Where(c => itemValue.Equals(GenerateAttributeName(c), StringComparison.InvariantCultureIgnoreCase)).Any())
                    {
                        enumeratedResult.Add(item);
                    }
                }
            }

            return enumeratedResult;
        }

        private static List<ContentInsertBase> GetAllPersonalizeContentInsertElements(DynamicContent content)
        {
            List<ContentInsertBase> result = new List<ContentInsertBase>();
            if (content == null)
            {
                return result;
            }

            // Only HTML content embedded in the dynamic content is searched. The calling
            // HTMLContent overload merges and deduplicates what is returned.
            var htmlContents = content.GetEmbeddedObjects<HTMLContent>();
            if (htmlContents != null && htmlContents.Any())
            {
                foreach (var htmlContent in htmlContents)
                {
                    result.AddRange(GetAllPersonalizeContentInsertElements(htmlContent));
                }
            }
            return result;
        }

    }
    
}
