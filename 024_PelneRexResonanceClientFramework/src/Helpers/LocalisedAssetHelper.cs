/*
 * Manages the region and language variants of text content. It lists which region codes a content
 * item already has and which can still be added, reads, replaces or removes one variant, builds
 * preview parameters, and moves variants to and from comma-separated text. Region code lists come
 * from the content's AvailableRegionCodes, which can be reloaded from the current session's
 * "RegionLanguageCodes" configuration, and are matched against the content's LocalizedAssets by
 * name. The entry named "Default" is handled apart from the rest: it is never offered as a new
 * variant and is always sorted first. Import expects a header row with a key column followed by
 * variant columns, then reads one asset per non-empty row, which is the layout export writes.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PelneRex.Resonance.ClientFramework.Execution;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public static class LocalisedAssetHelper
    {
        /// <summary>
        /// True only when the item's value, as a string, is exactly "Default"; a null item gives
        /// null, which never equals "Default", so the result is false.
        /// </summary>
        public static bool IsDefaultItemSelected(ListItem? selectedItem)
        {
            return selectedItem?.Value.ToString() == "Default";
        }

        /// <summary>
        /// Puts the first entry named "Default" at the front and the rest after it, ordered by
        /// Name. Every entry named "Default" is filtered out of the sorted part, so extra "Default"
        /// entries are dropped. Example: [B, Default, A] becomes [Default, A, B].
        /// </summary>
        private static List<RegionCodeListItem> SortRegionCodesByName(List<RegionCodeListItem> availableRegionCodes)
        {
            RegionCodeListItem? defaultCode = availableRegionCodes.FirstOrDefault(r => r.Name == "Default");
            var regionCodes = availableRegionCodes.Where(r => r.Name != "Default");

            regionCodes = regionCodes.OrderBy(l => l.Name).ToList();

            List<RegionCodeListItem> result = new List<RegionCodeListItem>();
            if (defaultCode != null)
            {
                result.Add(defaultCode);
            }
            result.AddRange(regionCodes);

            return result;
        }

        /// <summary>
        /// Returns false without changing anything when "Default" is selected or the parent is not
        /// text content. Otherwise it removes the localised asset whose Name equals the selected
        /// item's value and returns the result of that removal.
        /// </summary>
        public static bool RemoveLocalisedAsset(IDigitalContent parentItem, ListItem? selectedRegionCode)
        {
            if (!IsDefaultItemSelected(selectedRegionCode))
            {
                if (parentItem is ITextContent parentTextItem)
                {
                    var selectedAsset = parentTextItem.LocalizedAssets.FirstOrDefault(l => l.Name == selectedRegionCode?.Value?.ToString());
                    return parentTextItem.LocalizedAssets.Remove(selectedAsset);
                }
            }
            return false;
        }

        /// <summary>
        /// If the parent has a selected region code, the new content is stored as the variant with
        /// that name and the parent is returned. Otherwise the new content replaces the parent and
        /// keeps the parent's storage item when the parent has one. The parent is returned
        /// unchanged when either argument is not text content.
        /// </summary>
        public static IDigitalContent UpdateCurrentLocalisedAsset(IDigitalContent parentItem, IDigitalContent currentItem)
        {
            if (parentItem is ITextContent textContent)
            {
                if (currentItem is ITextContent newContent)
                {
                    //Update parent reference
                    if (textContent.IsSelectedRegionCodeItemSet)
                    {
                        UpdateLocalisedAssetByName(textContent, newContent, textContent.RegionCodeOverride);
                    }
                    else
                    {
                        if (textContent.StorageItem != null)
                        {
                            newContent.StorageItem = parentItem.StorageItem;
                        }

                        textContent = newContent;
                    }

                    return textContent;
                }
            }
            return parentItem;
        }

        /// <summary>
        /// Does nothing when no localised asset has the given name, so an unknown or null name
        /// leaves the parent as it was.
        /// </summary>
        public static void UpdateLocalisedAssetByName(IDigitalContent parentItem, IDigitalContent currentItem, string? localisedVariantName)
        {
            var localisedVariant = parentItem.LocalizedAssets.FirstOrDefault(l => l.Name == localisedVariantName);
            if (localisedVariant != null)
            {
                localisedVariant.Asset = currentItem;
            }
        }

        /// <summary>
        /// Uses the content's own selected region code. It returns null for non-text content or
        /// when no code is selected. When the code is set, it returns the matching variant cast to
        /// text content, which is null if the variant is not text. When the code is not set, it
        /// returns the parent itself. Any exception becomes a
        /// DigitalAssetManagementPelneRexException without the inner exception.
        /// </summary>
        public static IDigitalContent? GetRegionVariantOrDefaultContent(IDigitalContent parentItem)
        {
            try
            {
                if (parentItem is ITextContent textContent)
                {
                    var selectedRegionCode = textContent.SelectedRegionCodeItem;
                    if (selectedRegionCode != null)
                    {
                        if (textContent.IsSelectedRegionCodeItemSet)
                        {
                            var localisedAsset = textContent.GetRegionLanguageVariant(selectedRegionCode.Value.ToString()!);
                            return localisedAsset as ITextContent;
                        }
                        else
                        {
                            return parentItem;
                        }
                    }
                }
                return null;
            }
            catch
            {
                throw new DigitalAssetManagementPelneRexException("Failed to get variant");
            }
        }

        /// <summary>
        /// Looks up the variant for the given region code instead of the content's selection.
        /// Unlike the other overload, it falls back to the parent when the variant is not text
        /// content, and it returns null only for non-text content or a null code.
        /// </summary>
        public static IDigitalContent? GetRegionVariantOrDefaultContent(IDigitalContent parentItem, ListItem regionCodeItem)
        {
            try
            {
                if (parentItem is ITextContent textContent)
                {
                    if (regionCodeItem != null)
                    {
                        var localisedAsset = textContent.GetRegionLanguageVariant(regionCodeItem.Value.ToString()!);
                        return localisedAsset is ITextContent localisedContent ? localisedContent : parentItem;
                    }
                }
                return null;
            }
            catch
            {
                throw new DigitalAssetManagementPelneRexException("Failed to get variant");
            }
        }

        /// <summary>
        /// Loads the "RegionLanguageCodes" list configuration from the current session. If the
        /// configuration has a list, it is refreshed from the session objects, loaded through
        /// RefreshManagedLists when not yet loaded, and attached to the content; otherwise the
        /// content's configuration is cleared. The same object is returned, or null for non-text
        /// content.
        /// </summary>
        private static IDigitalContent? SetRegionCodeConfig(IDigitalContent sourceContent)
        {
            if (sourceContent is ITextContent textContent)
            {
                var config = ClientSessionHelper.CurrentSession.GetConfigRawValueOrDefault<ListConfigurationItem>("RegionLanguageCodes");

                if (config.List != null)
                {
                    config.UpdateFromSessionObjects(ClientSessionHelper.CurrentSession.SessionObjects);
                    if (config.List.LoadStatus == ListState.NotLoaded)
                        ClientJobHelper.RefreshManagedLists(new List<ICustomList> { config.List }, config.List.ID);

                    textContent.RegionCodeConfigConfig = config;
                }
                else
                {
                    textContent.RegionCodeConfigConfig = null;
                }
                return textContent;
            }

            return null;
        }

        /// <summary>
        /// Builds the codes this content already uses. Each code is flagged when a localised asset
        /// with its name exists, "Default" is added when it is available and not already present,
        /// and the result is sorted with "Default" first. Non-text content gives an empty list.
        /// </summary>
        public static List<RegionCodeListItem> GetExistingRegionLanguageCodes(IDigitalContent sourceContent)
        {
            var regionLanguageCodes = new List<RegionCodeListItem>();
            if (sourceContent is ITextContent textContent)
            {
                var availableRegionCodes = textContent.AvailableRegionCodes ?? new List<RegionCodeListItem>();

                var regions = GetRegionLanguageCodeListItems(textContent.GetRegionLanguageCodes(true), availableRegionCodes, textContent).ToList();

                var defaultCode = GetDefaultListItem(availableRegionCodes);

                if (defaultCode != null && !regions.Any(r => r.Name == defaultCode.Name))
                {
                    regionLanguageCodes.Add(defaultCode);
                }

                regionLanguageCodes.AddRange(regions);
            }

            return SortRegionCodesByName(regionLanguageCodes);
        }

        /// <summary>
        /// Codes with no available list item of the same value are dropped. New items are built so
        /// that setting IsLocalisedAsset leaves the shared available list unchanged.
        /// </summary>
        private static IEnumerable<RegionCodeListItem> GetRegionLanguageCodeListItems(List<string> regionCodes, List<RegionCodeListItem> availableRegionCodes, ITextContent textContent)
        {
            List<RegionCodeListItem> regionLanguageCodes = [];

            foreach (var regionCode in regionCodes)
            {
                var listItem = availableRegionCodes.FirstOrDefault(r => r.Value?.ToString() == regionCode);

                if (listItem != null)
                {
                    var region = new RegionCodeListItem
                    {
                        Name = listItem.Name,
                        Value = listItem.Value,
                        IsLocalisedAsset = textContent.LocalizedAssets.Any(l => l.Name == listItem.Name)
                    };
                    regionLanguageCodes.Add(region);
                }
            }
            return regionLanguageCodes;
        }

        /// <summary>
        /// Returns null both for a null list and for a list with no "Default" entry.
        /// </summary>
        private static RegionCodeListItem? GetDefaultListItem(List<RegionCodeListItem>? availableRegionCodes)
        {
            if (availableRegionCodes == null)
            {
                return null;
            }

            return availableRegionCodes.FirstOrDefault(r => r.Name == "Default");
        }

        /// <summary>
        /// Returns the codes that can still be added as new variants, sorted by name. The content's
        /// code list is reloaded first if it looks unpopulated.
        /// </summary>
        public static List<RegionCodeListItem> GetAvailableRegionCodes(IDigitalContent sourceContent)
        {
            var availableRegionCodes = new List<RegionCodeListItem>();

            if(sourceContent is ITextContent textContent)
            {
                textContent = EnsureAvailableRegionCodesPopulated(textContent);
                availableRegionCodes = GetLatestAvailableRegionCodes(textContent);
            }

            return SortRegionCodesByName(availableRegionCodes);
        }

        /// <summary>
        /// Reloads when the list is null, empty or holds a single entry, so a list with only one
        /// code triggers a configuration reload.
        /// </summary>
        private static ITextContent EnsureAvailableRegionCodesPopulated(ITextContent textContent)
        {
            //Try reload the config if required
            if (textContent.AvailableRegionCodes == null || !textContent.AvailableRegionCodes.Any() || textContent.AvailableRegionCodes.Count == 1)
            {
                textContent = SetRegionCodeConfig(textContent) as ITextContent;
            }

            return textContent;
        }

        /// <summary>
        /// Keeps codes that are neither "Default" nor already used as a localised asset name.
        /// Example: available [Default, A, B] with localised names [B] gives [A].
        /// </summary>
        private static List<RegionCodeListItem> GetLatestAvailableRegionCodes(ITextContent textContent)
        {
            var availableCodes = new List<RegionCodeListItem>();

            if (textContent.AvailableRegionCodes != null && textContent.AvailableRegionCodes.Any())
            {
                var existingLocalisedNames = textContent.LocalizedAssets.Select(l => l.Name).ToList();

                foreach (var code in textContent.AvailableRegionCodes)
                {
                    if (!existingLocalisedNames.Contains(code.Name) && code.Name != "Default")
                    {
                        availableCodes.Add(code);
                    }
                }
            }
            return availableCodes;
        }

        /// <summary>
        /// Returns null for null content. The preview image folder is created on every call for
        /// non-null content. The region language code is applied only when it is non-empty;
        /// otherwise ApplyRegionLanguageCode keeps the default set by the constructor.
        /// </summary>
        public static TextPreviewParameters? GenerateTextPreviewParameters(ITextContent? content, List<PreviewParameter>? previewParameters = null, string systemDateFormat = "d", string? regionLanguageCode = null, string? folderMappingHostName = null)
        {
            if (content != null)
            {
                var previewImagePaths = DigitalAssetHelper.CreatePreviewImageFolder(ClientSessionHelper.CurrentSession, content, false, false, folderMappingHostName, out var previewDirectory);

                TextPreviewParameters parameters = new TextPreviewParameters(previewParameters, previewImagePaths, systemDateFormat);

                if (!string.IsNullOrEmpty(regionLanguageCode))
                {
                    parameters.ApplyRegionLanguageCode = true;
                    parameters.RegionLanguageCode = regionLanguageCode;
                }

                return parameters;
            }
            return null;
        }

        /// <summary>
        /// The first line is the header, and each later row that has at least one non-empty cell
        /// becomes one asset. Cells are matched to columns by position. If the header is rejected,
        /// an error goes to the status bar and reading stops, so the result is empty. IO exceptions
        /// are rethrown unchanged; any other failure is wrapped.
        /// </summary>
        public static List<LocalisationAsset> ImportAssetsFromFile(string fileName, List<string>? availableVariants)
        {
            try
            {
                List<LocalisationAsset> localisationAssets = new List<LocalisationAsset>();
                List<string> regionCodes = new List<string>();

                int index = 1;

                using (StreamReader readtext = new StreamReader(fileName))
                {
                    while (true)
                    {
                        string? line = readtext.ReadLine();

                        if (line == null)
                        {
                            break;
                        }

                        var splitLine = SplitLine(line);

                        // Counts every cell, including skipped empty ones, so each value stays
                        // lined up with its header column.
                        int assetPosition = 0;

                        if (index == 1)
                        {
                            //The header row on import
                            regionCodes = ExtractRegionLanguageCodes(splitLine, availableVariants);
                            if (regionCodes == null)
                            {
                                UIHelper.SetErrorStatusBarText("File does not contain key and valid language region codes as headers");
                                break;
                            }
                        }
                        else
                        {
                            if (IsLineNotEmpty(splitLine))
                            {
                                //Create a new asset
                                var asset = CreateNewAsset(availableVariants);
                                foreach (var code in splitLine)
                                {
                                    if (!string.IsNullOrEmpty(code))
                                    {
                                        if (assetPosition == 0)
                                        {
                                            //First position reserved for key
                                            asset.Key = code;
                                        }
                                        else
                                        {
                                            // The header name for this column is matched to a
                                            // variant name ignoring case. Values in columns that
                                            // match no variant are ignored.
                                            string localisationName = regionCodes[assetPosition];

                                            //Set variant value for each column
                                            var matchedName = availableVariants.FirstOrDefault(v => v.Equals(localisationName, StringComparison.OrdinalIgnoreCase));
                                            if (matchedName != null)
                                            {
                                                var variant = asset.Variants.FirstOrDefault(v => v.Name == matchedName);
                                                if (variant != null)
                                                {
                                                    var content = variant.Content;
                                                    if (content != null)
                                                    {
                                                        content.Content = code;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    assetPosition++;
                                }
                                localisationAssets.Add(asset);
                            }
                        }
                        index++;
                    }
                }
                return localisationAssets;
            }
            catch (System.IO.IOException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new DigitalAssetManagementPelneRexException("Failed to import assets", ex);
            }
        }

        /// <summary>
        /// Each match starts at the start of the line or at a comma and takes either a quoted value
        /// without inner quotes or everything up to the next comma. Example: k,"a,b",c gives [k,
        /// a,b, c]. A trailing comma, as written by export, adds one last empty cell.
        /// </summary>
        private static List<string> SplitLine(string line)
        {
            List<string> splitCharacters = new List<string>();
            string pattern = "(?:^|,)(?:\"(?<val>[^\"]*)\"|(?<val>[^,]*))";
            
            foreach (Match m in Regex.Matches(line, pattern))
            {
                splitCharacters.Add(m.Groups["val"].Value);
            }
            
            return splitCharacters;
        }

        /// <summary>
        /// True when any cell is non-empty. An empty line splits into one empty cell and so counts
        /// as empty.
        /// </summary>
        private static bool IsLineNotEmpty(List<string> splitLine)
        {
            return splitLine.FirstOrDefault(f => !string.IsNullOrEmpty(f)) != null;
        }

        /// <summary>
        /// Starts one empty, non-dynamic text variant for each variant name, in the order given.
        /// Imported cells then fill in these variants by name.
        /// </summary>
        private static LocalisationAsset CreateNewAsset(List<string>? availableVariantNames)
        {
            var asset = new LocalisationAsset();
            if (availableVariantNames != null && availableVariantNames.Any())
            {
                foreach (var name in availableVariantNames)
                {
                    asset.Variants.Add(new LocalisationVariant
                    {
                        Name = name,
                        Content = new TextContent
                        {
                            Content = string.Empty,
                            IsDynamic = false
                        }
                    });
                }
            }
            return asset;
        }

        /// <summary>
        /// Returns all header cells in order, including the key column at position 0, so that
        /// column indexes in data rows line up. Null means the header was rejected.
        /// </summary>
        private static List<string>? ExtractRegionLanguageCodes(List<string> languageCodes, List<string>? availableVariants)
        {
            if (CheckHeaderRow(languageCodes, availableVariants))
            {
                List<string> regionCodes = new List<string>();

                foreach (var code in languageCodes)
                {
                    regionCodes.Add(code);
                }

                return regionCodes;
            }
            
            return null;
        }

        /// <summary>
        /// Gives true if the first cell is "key" in any case, or if any later cell other than
        /// "Default" matches a variant name ignoring case. The search stops at the first match.
        /// </summary>
        private static bool CheckHeaderRow(List<string> languageCodes, List<string>? availableVariants)
        {
            bool valid = false;

            int index = 0;

            foreach (var code in languageCodes)
            {
                if (index == 0)
                {
                    if (code.ToLower() == "key")
                    {
                        valid = true;
                    }
                }
                else if (code != "Default" && availableVariants!.Any(l => l.Equals(code, StringComparison.OrdinalIgnoreCase)))
                {
                    valid = true;
                    break;
                }
                index++;
            }

            return valid;
        }

        /// <summary>
        /// Column headers come from the first asset's variant names. Each row writes the asset's
        /// own variants in its own order, with no quoting or escaping. Every line ends with a
        /// comma. Example: key k with variants A=x and B=y gives "Key,A,B," and "k,x,y,". A null or
        /// empty list gives null.
        /// </summary>
        public static string? ExportLocalisationAssets(List<LocalisationAsset>? assets)
        {
            if (assets != null && assets.Any())
            {
                System.Text.StringBuilder csvContentBuilder = new System.Text.StringBuilder();


                var localisedNameHeaders = "Key,";

                var variants = assets[0].Variants.Select(v => v.Name).ToList();

                if (variants.Any())
                {
                    foreach (var variant in variants)
                    {
                        localisedNameHeaders = $"{localisedNameHeaders}{variant},";
                    }
                }
                csvContentBuilder.AppendLine(localisedNameHeaders);


                foreach (var asset in assets)
                {
                    var assetRow = $"{asset.Key},";

                    foreach (var variant in asset.Variants)
                    {
                        var variantValue = variant.Content;
                        // A variant without content is written as an empty cell, so later values
                        // stay in their columns.
                        if (variantValue != null)
                        {
                            assetRow = $"{assetRow}{variantValue.Content},";
                        }
                        else
                        {
                            assetRow = $"{assetRow},";
                        }
                    }

                    csvContentBuilder.AppendLine(assetRow);
                }

                return csvContentBuilder.ToString();
            }
            return null;
        }
    }
}
