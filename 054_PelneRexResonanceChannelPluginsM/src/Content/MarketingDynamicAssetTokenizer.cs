/*
 * Wraps content in bracketed begin and end markers keyed by a GUID, and later strips those markers
 * back out of a message body. The Create methods build the markers: the operational ones hold an
 * id and raw text, while the marketing one nests one part marker per content item inside an outer
 * dynamic-asset marker. TokenizeContent scans a body and resolves nested markers innermost first,
 * using a stack of start positions. It collects each id's text into a dictionary and returns the
 * body with part markers removed and asset or table markers replaced by their bare GUID.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Content
{
    [Localizable(false)]
    public static class MarketingDynamicAssetTokenizer
    {
        /// <summary>
        /// All three begin tags are 25 characters long. The parser reads one run of
        /// DynamicAssetBeginTag.Length characters and compares it with each tag, so a tag of any
        /// other length would not be recognized.
        /// </summary>
        public const string DynamicAssetBeginTag = "<![DYNAMIC_ASSET_CONTENT[";        
        public const string TableAssetBeginTag = "<![TABLE___ASSET_CONTENT[";
        public const string DynamicContentPartBeginTag = "<![DYNAMIC_CONTENT_PARTS[";
        /// <summary>
        /// One closing marker ends every tag kind, so which tag it closes is known only from the
        /// start position popped off the stack in ParseAssetContent.
        /// </summary>
        public const string AssetEndTag = "]]>";
        /// <summary>
        /// Produces the begin tag, the id, a colon, the raw content and the end tag; if the content
        /// itself contains "]]&gt;", parsing ends the marker at that point.
        /// </summary>
        public static string CreateOperationalDynamicAssetToken(Guid dynamicContentId, string content)
        {
            var dynamicAssetToken = $"{DynamicAssetBeginTag}{dynamicContentId}:{content}{AssetEndTag}";
            return dynamicAssetToken;
        }
        public static string CreateOperationalTableAssetToken(Guid tableContentId, string content)
        {
            var tableAssetToken = $"{TableAssetBeginTag}{tableContentId}:{content}{AssetEndTag}";
            return tableAssetToken;
        }
        /// <summary>
        /// Each non-default item of dynamicContent.ContentList becomes a part marker with its
        /// Content.ID and the text from actionInstance.GenerateContentTag. DefaultContent, when
        /// present, is appended as the last part. All parts are wrapped in one dynamic-asset marker
        /// keyed by dynamicContent.ID. With no non-default items and no default, the marker has an
        /// empty body after the colon.
        /// </summary>
        public static string CreateMarketingDynamicAssetToken(ActionInstanceMarigold actionInstance, Process.Interactions.Offers.DynamicContent dynamicContent, bool isHtml, bool isTest)
        {

            var sb = new StringBuilder(128);
            // store the non-default content parts first
            var nonDefinitionContents = dynamicContent.ContentList.Where(cl => !cl.IsDefault);
            foreach (var cp in nonDefinitionContents)
            {
                sb.Append($"{DynamicContentPartBeginTag}{cp.Content.ID}:{actionInstance.GenerateContentTag(cp.Content, isHtml, isTest, null)}{AssetEndTag}");
            }
            // store the default content in the last part of the content list
            if (dynamicContent.DefaultContent != null)
            {                
                sb.Append($"{DynamicContentPartBeginTag}{dynamicContent.DefaultContent.ID}:{actionInstance.GenerateContentTag(dynamicContent.DefaultContent, isHtml, isTest, null)}{AssetEndTag}");
            }
            var dynamicAssetToken = $"{DynamicAssetBeginTag}{dynamicContent.ID}:{sb}{AssetEndTag}";
            return dynamicAssetToken;
        }

        /// <summary>
        /// finalContent receives the stripped body, and the returned map holds each stored content
        /// id with its extracted text.
        /// </summary>
        public static Dictionary<Guid, string> TokenizeContent(string content, bool isTriggeredCampaign, out string finalContent)        
        {
            return MarketingDynamicAssetTokenizer.ParseAssetContent(content, isTriggeredCampaign, out finalContent);
        }

        /// <summary>
        /// The scan works on a char array that is rebuilt after every removal, so indices in c,
        /// parsedContent and the stack always refer to the same string. Example:
        /// "A&lt;![DYNAMIC_CONTENT_PARTS[g:Hi]]&gt;B", with g a valid GUID, yields {g: "Hi"} and a
        /// parsedContent of "AB".
        /// </summary>
        private static Dictionary<Guid, string> ParseAssetContent(string content, bool isTriggeredCampaign, out string parsedContent)
        {            
            parsedContent = content;

            var tokenizer = new Dictionary<Guid, string>();

            var assetPositions = new Stack<AssetPosition>();

            var c = content.ToCharArray();

            var i = 0;

            // Empty input returns an empty map and leaves parsedContent equal to the input.
            if (!c.Any())
            {
                return tokenizer;
            }

            do
            {
                if (i + 2 < c.Length && c[i] == '<' && c[i + 1] == '!' && c[i + 2] == '[')
                {
                    var sbPend = new StringBuilder(128);
                    // Copies up to 25 characters starting at i, fewer near the end of the text, so
                    // a candidate matches a begin tag only when the whole tag fits.
                    for (int j = 0; j < MarketingDynamicAssetTokenizer.DynamicAssetBeginTag.Length; j++)
                    {
                        if (j + i < c.Length)
                        {
                            sbPend.Append(c[j + i]);                            
                        }
                    }

                    if (MarketingDynamicAssetTokenizer.DynamicAssetBeginTag.Equals(sbPend.ToString().Trim()) ||
                        MarketingDynamicAssetTokenizer.DynamicContentPartBeginTag.Equals(sbPend.ToString().Trim()) ||
                        MarketingDynamicAssetTokenizer.TableAssetBeginTag.Equals(sbPend.ToString().Trim()))
                    {
                        // Only the start index is kept. Nested begin tags are pushed above their
                        // parents, so the next end tag always pairs with the innermost open
                        // marker.
                        var assetPos = new AssetPosition
                        {
                            Position = i,                            
                        };
                        assetPositions.Push(assetPos);
                        // Together with the i++ at the end of the loop, this moves i to the first
                        // character after the begin tag, so the id and body are scanned next.
                        i += (sbPend.Length - 1);
                    }                    
                }
                else if (assetPositions.Count > 0 && i + 2 < c.Length && c[i] == ']' && c[i + 1] == ']' && c[i + 2] == '>')
                {
                    var ap = assetPositions.Pop();
                    var startAt = ap.Position;
                    // The marker spans from its begin tag through the three end-tag characters.
                    // Inner markers were already removed, so it holds only its own id and whatever
                    // text remains.
                    var strAsset = parsedContent.Substring(startAt, i - startAt + MarketingDynamicAssetTokenizer.AssetEndTag.Length);

                    Guid contentId;
                    var tmpContentToParse = strAsset;
                    string? contentPart;
                    bool isDynamicOrTableAsset;
                    MarketingDynamicAssetTokenizer.ParseDynamicContent(tmpContentToParse, out contentId, out contentPart, out isDynamicOrTableAsset);

                    // The first occurrence of an id wins, and an empty or unparsed id is never
                    // stored. Part markers are stored in every case, but asset and table markers
                    // are stored only for triggered campaigns.
                    if (!tokenizer.ContainsKey(contentId) && contentId != Guid.Empty && (!isDynamicOrTableAsset || isTriggeredCampaign))
                    {
                        tokenizer.Add(contentId, contentPart!);
                    }                    
                    
                    // this will remove the whole <![DYNAMIC_CONTENT_PARTS[...]]> that's enclosing the guid of the content
                    parsedContent = parsedContent.Remove(startAt, i - startAt + MarketingDynamicAssetTokenizer.AssetEndTag.Length);

                    // we need to remove and update the content with GUID that represents the content
                    // because we're removing the whole <![DYNAMIC_CONTENT_PARTS[...]]> we need to re-insert it but this time we only need the guid, there's no need to embed the content into the final message
                    if (isDynamicOrTableAsset && contentId != Guid.Empty)
                    {
                        // Part markers vanish entirely, while asset and table markers leave their
                        // 36-character GUID text in their place. Example:
                        // "<![DYNAMIC_ASSET_CONTENT[g0:<![DYNAMIC_CONTENT_PARTS[g1:Hi]]>]]>" first
                        // loses its inner part; the asset marker, whose body is now empty, then
                        // becomes "g0".
                        parsedContent = parsedContent.Insert(startAt, contentId.ToString());
                    }

                    // set it to the current position (which is actually the end position of the <![DYNAMIC_CONTENT_PARTS[] tag) minus 1. 
                    // the i++ below brings it back to the end position of the <![DYNAMIC_CONTENT_PARTS[] string,
                    // then we will be able to find all the remaining consecutive content parts                    
                    i = startAt - 1;
                    // we refresh the contents because we're removing characters, and we need to know how many characters we have
                    c = parsedContent.ToCharArray();
                }

                i++;

            } while (i < c.Length);

            // Begin tags still on the stack when the scan ends have no end tag and stay in
            // parsedContent unchanged.
            return tokenizer;
        }
        /// <summary>
        /// Recorded once per open begin tag; only the index is needed because the end tag has a
        /// fixed length.
        /// </summary>
        private struct AssetPosition
        {
            /// <summary>
            /// Start position of string
            /// </summary>
            public int Position { get; init; }            
        }
        /// <summary>
        /// Splits one complete marker into its id and body. The leading tag decides the kind: part
        /// markers leave isDynamicOrTableAsset false, while asset and table markers set it. After
        /// the tags are cut, the first 37 characters are taken as the GUID plus its colon. If they
        /// do not parse, contentId stays Guid.Empty and the caller skips the entry, although
        /// contentPart is still set.
        /// </summary>
        private static void ParseDynamicContent(string raw, out Guid contentId, out string? contentPart, out bool isDynamicOrTableAsset)
        {
            isDynamicOrTableAsset = false;
            contentId = Guid.Empty;
            contentPart = null;

            if (string.IsNullOrWhiteSpace(raw))
            {
                return;
            }


            // sample format of DC
            //<![DYNAMIC_CONTENT_PARTS[1927481F-95BD-463D-8F95-B0FA4D49E466:Table 2 content]]> 
            //<![DYNAMIC_CONTENT_PARTS[4A12428C-10F3-47FB-B881-A2CD589DF0BF:<![DYNAMIC_ASSET_CONTENT[00000000-0000-0000-0000-000000000000:<![DYNAMIC_CONTENT_PARTS[1927481F-95BD-463D-8F95-B0FA4D49E466:Table 4 content]]>]]>]]>

            // remove the opening tag
            var parseDC = raw.Trim();

            if (parseDC.StartsWith(DynamicContentPartBeginTag))
            {
                parseDC = parseDC.Substring(DynamicContentPartBeginTag.Length);                
            }
            else if (parseDC.StartsWith(DynamicAssetBeginTag))
            {
                parseDC = parseDC.Substring(DynamicAssetBeginTag.Length);
                isDynamicOrTableAsset = true;
            }
            else if (parseDC.StartsWith(TableAssetBeginTag))
            {
                parseDC = parseDC.Substring(TableAssetBeginTag.Length);
                isDynamicOrTableAsset = true;
            }

            // remove the closing tag
            if (parseDC.EndsWith(AssetEndTag) && parseDC.Length > AssetEndTag.Length)
            {
                // The length check leaves a bare "]]>" in place rather than cutting it down to an
                // empty string.
                parseDC = parseDC.Substring(0, parseDC.Length - AssetEndTag.Length);
            }

            // find GUID + ":"
            var guidLength = Guid.Empty.ToString().Length;
            // Guid.Empty in its default format is 36 characters, so this takes 37: the id and its
            // colon.
            var guidString = parseDC.Substring(0, guidLength + 1);
            if (string.IsNullOrWhiteSpace(guidString))
            {
                return;
            }

            // remove the guid:
            parseDC = parseDC.Replace(guidString, string.Empty);

            // remove the ":"
            guidString = guidString.Replace(":", string.Empty);
            // A failed parse leaves contentId as Guid.Empty, which the caller treats as "do not
            // store".
            if (Guid.TryParse(guidString, out var parsedGuid))
            {
                contentId = parsedGuid;                
            }

            contentPart = parseDC;
            return;
        }
    }
}
